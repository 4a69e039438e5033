using System;
using BridaLin.ViewModel;
namespace BridaLin.ViewModel
{
/// <summary>
/// Serializable, and it inherits the paging fields from BaseVM, so one instance can serve both as a
/// query filter and as a result row. The non-nullable AttFileType, FileSource and FileSize read as
/// 0 when unset, so 0 cannot be told apart from "not given". IsRevert and IsImportSuccess are
/// nullable and stay null until assigned.
/// </summary>
[Serializable]
public class AttachmentVM : BaseVM
{
    #region ...
    /// <summary>
    /// ID
    /// </summary>
    public string ID { get; set; }
    /// <summary>
    /// EnterpriseID
    /// </summary>
    public string EnterpriseID { get; set; }
    /// <summary>
    /// AttRelaID
    /// </summary>
    public string AttRelaID { get; set; }
    /// <summary>
    /// AttPath
    /// </summary>
    public string AttPath { get; set; }
    /// <summary>
    /// AttFileName
    /// </summary>
    public string AttFileName { get; set; }
    /// <summary>
    /// AttViewName
    /// </summary>
    public string AttViewName { get; set; }
    /// <summary>
    /// Creater
    /// </summary>
    public string Creater { get; set; }
    /// <summary>
    /// CreateTime
    /// </summary>
    public DateTime? CreateTime { get; set; }
    /// <summary>
    /// BidderID
    /// </summary>
    public string BidderID { get; set; }
    /// <summary>
    /// BidderName
    /// </summary>
    public string BidderName { get; set; }
    /// <summary>
    /// TendProjectid
    /// </summary>
    public string TendProjectid { get; set; }
    /// <summary>
    /// AttFileType
    /// </summary>
    public int AttFileType { get; set; }

    /// <summary>
    /// 模版ID
    /// </summary>
    public string TemplateID { get; set; }

    /// <summary>
    /// 存储路径
    /// </summary>
    public string Directory { get; set; }

    /// <summary>
    ///  撤回状态 0未撤回 1撤回
    /// </summary>
    public int? IsRevert { get; set; }

    /// <summary>
    /// 撤回时间
    /// </summary>
    public DateTime? RevertTime { get; set; }
    /// <summary>
    /// 更新人
    /// </summary>
    public string Updator { get; set; }

    /// <summary>
    /// 撤回备注
    /// </summary>
    public string IsRevertDescription { get; set; }
    /// <summary>
    /// 不是只会报价数据表的原始标段Id
    /// </summary>
    public string SectionSourceID { get; set; }
    /// <summary>
    /// 标书文件附件主键
    /// </summary>
    public string AttachmentID { get; set; }

    /// <summary>
    ///  投标文件和标书附件关联表主键
    /// </summary>
    public string BidderAttachMentID { get; set; }
    /// <summary>
    /// 投标文件密钥主键
    /// </summary>
    public string bidFileKeysID { get; set; }

    /// <summary>
    /// 上传描述 成功 密钥不一致  密钥丢失
    /// </summary>
    public string IsSubmitDescription { get; set; }

    /// <summary>
    ///  是否上传成功
    /// </summary>
    public int? IsImportSuccess { get; set; }
    ///<summary>
    ///文件版本号
    ///</summary>
    public string FileVersion { get; set; }
    ///<summary>
    ///文件标题
    ///</summary>
    public string FileTitle { get; set; }
    ///<summary>
    ///文件来源
    ///</summary>
    public int FileSource { get; set; }
    ///<summary>
    ///文件MD5编码
    ///</summary>
    public string FileMd5 { get; set; }
    ///<summary>
    ///文件大小
    ///</summary>
    public long FileSize { get; set; }

    /// <summary>
    /// 文件全路径(文件存储路径+名称)
    /// </summary>
    public string FullFilePath { get; set; }

    /// <summary>
    /// FTP文件存储全路径
    /// </summary>
    public string AttFullPath { get; set; }

    /// <summary>
    /// Bid section key for this attachment, kept next to SectionSourceID. Both may be filled
    /// independently, so neither one can be assumed to mirror the other.
    /// </summary>
    public string BidSectionID { get; set; }

    /// <summary>
    /// The name is used as it stands. Callers that bind or map by property name must spell it
    /// exactly this way.
    /// </summary>
    public string BisSectionNum { get; set; }

    /// <summary>
    /// Separate from FileVersion above. Both strings may be set at once and nothing here keeps them
    /// in step.
    /// </summary>
    public string Version { get; set; }

    /// <summary>
    /// Sits beside Creater. Neither field is derived from the other.
    /// </summary>
    public string CreateName { get; set; }
    #endregion
}
}
