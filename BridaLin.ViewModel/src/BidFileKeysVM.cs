using System;
using BridaLin.ViewModel;
namespace BridaLin.ViewModel
{
/// <summary>
/// Key record for one bidder's file in one section. IsDecrypt and IsManagerDecrypt are nullable.
/// IsRevert, IsTwoStage, StageType, IsPretrial and StageNum are non-nullable and read 0 when unset.
/// BidSectionID and SectionSourceID are both present and are not derived from each other.
/// </summary>
public class BidFileKeysVM
{
    #region ...
    /// <summary>
    /// ID
    /// </summary>
    public string ID { get; set; }
    /// <summary>
    /// 投标单位
    /// </summary>
    public string BidderID { get; set; }
    /// <summary>
    /// 标段原始Id
    /// </summary>
    public string SectionSourceID { get; set; }
    /// <summary>
    /// 上传时间
    /// </summary>
    public DateTime? UploadTime { get; set; }
    /// <summary>
    /// 解密时间
    /// </summary>
    public DateTime? DecryptTime { get; set; }
    /// <summary>
    /// 招标文件密钥
    /// </summary>
    public string TenderEncrypKey { get; set; }
    /// <summary>
    /// 投标文件密钥
    /// </summary>
    public string BidderEncrypKey { get; set; }
    /// <summary>
    /// 招标文件解密密钥
    /// </summary>
    public string TenderDecryptKey { get; set; }
    /// <summary>
    /// 投标文件解密密钥
    /// </summary>
    public string BidderDecryptKey { get; set; }
    /// <summary>
    /// 解密IP
    /// </summary>
    public string DecrypIP { get; set; }
    /// <summary>
    /// 备注
    /// </summary>
    public string Memo { get; set; }

    /// <summary>
    /// 是否解密 
    /// </summary>
    public int? IsDecrypt { get; set; }
    /// <summary>
    /// 是否管理员解密
    /// </summary>
    public int? IsManagerDecrypt { get; set; }
    /// <summary>
    /// FilePath
    /// </summary>
    public string FilePath { get; set; }
    /// <summary>
    /// 附件id
    /// </summary>
    public string AttachID { get; set; }
    /// <summary>
    /// 投标单位
    /// </summary>
    public string BidderName { get; set; }
    /// <summary>
    /// 项目ID
    /// </summary>
    public string TendProjectID { get; set; }

    /// <summary>
    /// 撤销状态
    /// </summary>
    public int IsRevert { get; set; }
    /// <summary>
    /// 管理员解密时间
    /// </summary>
    public DateTime? ManagerDecryptTime { get; set; }
    /// <summary>
    /// AttRealID
    /// </summary>
    public string AttRealID { get; set; }
    /// <summary>
    /// 是否两阶段
    /// </summary>
    public int IsTwoStage { get; set; }
    /// <summary>
    /// 类型
    /// </summary>
    public int StageType { get; set; }
    /// <summary>
    /// 是否资格预审
    /// </summary>
    public int IsPretrial { get; set; }

    /// <summary>
    /// 标段关系ID
    /// </summary>
    public string RelationID { get; set; }
    /// <summary>
    /// 阶段编号
    /// </summary>
    public int StageNum { get; set; }

    /// <summary>
    /// An int, unlike the string Memo. It defaults to 0.
    /// </summary>
    public int Memo2 { get; set; }

    /// <summary>
    /// 招标人投标人一体文件
    /// </summary>
    public string TendererBidderEncrypt { get; set; }

    /// <summary>
    /// 标段的ID
    /// </summary>
    public string BidSectionID { get; set; }

    /// <summary>
    /// 签章证书
    /// </summary>
    public string SignCert { get; set; }
    #endregion
}
}
