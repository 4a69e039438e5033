using System;
using BridaLin.ViewModel;
namespace BridaLin.ViewModel
{
/// <summary>
/// Not Serializable and not derived from BaseVM, so it carries no paging fields. The bidder and
/// manager decrypt flags are each nullable and have their own timestamps. A non-null flag therefore
/// says nothing about whether the matching time is set. IsBidderRemoteDecrypt is a plain int and
/// defaults to 0. AttFileType is a string here, while AttachmentVM keeps it as an int, so copying
/// between the two needs a conversion. It holds four key strings, two tender and two bidder, each
/// an encrypt or decrypt key, and each may be null on its own.
/// </summary>
public class BidderAttachmentRelationVM
{
    #region ...
    /// <summary>
    /// ID
    /// </summary>
    public string ID { get; set; }
    /// <summary>
    /// AttID
    /// </summary>
    public string AttID { get; set; }
    /// <summary>
    /// BidFileID
    /// </summary>
    public string BidFileID { get; set; }
    /// <summary>
    /// DecrypIP
    /// </summary>
    public string DecrypIP { get; set; }
    /// <summary>
    /// IsBidderDecrypt
    /// </summary>
    public int? IsBidderDecrypt { get; set; }
    /// <summary>
    /// BidderDecryptTime
    /// </summary>
    public DateTime? BidderDecryptTime { get; set; }
    /// <summary>
    /// IsManagerDecrypt
    /// </summary>
    public int? IsManagerDecrypt { get; set; }
    /// <summary>
    /// ManagerDecryptTime
    /// </summary>
    public DateTime? ManagerDecryptTime { get; set; }
    /// <summary>
    /// IsRevert
    /// </summary>
    public int? IsRevert { get; set; }
    /// <summary>
    /// RevertTime
    /// </summary>
    public DateTime? RevertTime { get; set; }
    /// <summary>
    /// IsImportSuccess
    /// </summary>
    public int? IsImportSuccess { get; set; }
    /// <summary>
    /// Memo
    /// </summary>
    public string Memo { get; set; }
    /// <summary>
    /// MAC
    /// </summary>
    public string MAC { get; set; }

    /// <summary>
    /// HD硬盘码
    /// </summary>
    public string HDNumber { get; set; }

    /// <summary>
    /// FileCreateIP
    /// </summary>
    public string FileCreateIP { get; set; }
    /// <summary>
    /// FileCreateTime
    /// </summary>
    public DateTime? FileCreateTime { get; set; }

    /// <summary>
    /// 开始上传时间
    /// </summary>
    public DateTime? StartUploadTime { get; set; }
    /// <summary>
    /// UploadTime
    /// </summary>
    public DateTime? UploadTime { get; set; }
    /// <summary>
    /// BidderID
    /// </summary>
    public string BidderID { get; set; }
    /// <summary>
    /// TenderEncrypKey
    /// </summary>
    public string TenderEncrypKey { get; set; }
    /// <summary>
    /// TenderDecryptKey
    /// </summary>
    public string TenderDecryptKey { get; set; }
    /// <summary>
    /// BidderEncrypKey
    /// </summary>
    public string BidderEncrypKey { get; set; }
    /// <summary>
    /// BidderDecryptKey
    /// </summary>
    public string BidderDecryptKey { get; set; }
    /// <summary>
    /// SectionSourceID
    /// </summary>
    public string SectionSourceID { get; set; }
    /// <summary>
    /// BidFileMemo
    /// </summary>
    public string BidFileMemo { get; set; }

    /// <summary>
    /// 是否上传描述
    /// </summary>
    public string IsSubmitDescription { get; set; }
    /// <summary>
    /// 文件名
    /// </summary>
    public string AttFileName { get; set; }
    /// <summary>
    /// 文件类型
    /// </summary>
    public string AttFileType { get; set; }

    /// <summary>
    /// 原文件名
    /// </summary>
    public string AttViewName { get; set; }
    /// <summary>
    /// 远程解密权限
    /// </summary>
    public int IsBidderRemoteDecrypt { get; set; }

    /// <summary>
    /// 远程机器信息
    /// </summary>
    public string BidderRemoteMachineInfo { get; set; }

    /// <summary>
    /// 标段Id
    /// </summary>
    public string BidSectionID { get; set; }
    /// <summary>
    /// 文件路径
    /// </summary>
    public string FileFullPath { get; set; }
    #endregion
}
}
