using System;
using BridaLin.ViewModel;
namespace BridaLin.ViewModel
{
/// <summary>
/// One row in the published bidder list. IsSelected is a non-nullable bool and starts false.
/// BidderAmount is a decimal defaulting to 0, so a missing quote cannot be told apart from a zero
/// quote. UpLoadTime and openDateStringFormat are separate values; nothing here derives the string
/// from the date.
/// </summary>
public class PublishBidder
{
    #region ...
    /// <summary>
    /// 序号
    /// </summary>
    public int SortNumber { get; set; }

    /// <summary>
    /// 投标单位
    /// </summary>
    public string BidderName { get; set; }

    /// <summary>
    /// 投标单位ID
    /// </summary>
    public string BidderID { get; set; }

    /// <summary>
    /// 手机号
    /// </summary>
    public string ContactPhone { get; set; }

    /// <summary>
    /// 联系人
    /// </summary>
    public string ContactPerson { get; set; }

    /// <summary>
    /// 附件ID
    /// </summary>
    public string RecordID { get; set; }

    /// <summary>
    /// 提交文件
    /// </summary>
    public int? IsSubmitFile { get; set; }
    /// <summary>
    /// 描述
    /// </summary>
    public string UploadDescription { get; set; }

    /// <summary>
    /// 开标解密 
    /// </summary>
    public int? IsBidderDecrypt { get; set; }

    /// <summary>
    /// 上传时间
    /// </summary>
    public DateTime? UpLoadTime { get; set; }

    /// <summary>
    /// 勾选记录
    /// </summary>
    public bool IsSelected { get; set; }

    /// <summary>
    /// 是否有签章人员
    /// </summary>
    public int? IsSign { get; set; }

    /// <summary>
    /// 文件签章人
    /// </summary>
    public string SignString { get; set; }

    /// <summary>
    /// 解密描述
    /// </summary>
    public string DecryptDescription { get; set; }

    /// <summary>
    /// 签章描述
    /// </summary>
    public string IssignDescription { get; set; }

    /// <summary>
    /// 文件上传时间格式化
    /// </summary>
    public string openDateStringFormat { get; set; }
    /// <summary>
    /// 解密时间
    /// </summary>
    public DateTime? BidderDecryptTime { get; set; }
    /// <summary>
    /// Non-nullable, 0 when unset.
    /// </summary>
    public int AuditType { get; set; }

    /// <summary>
    /// 废标
    /// </summary>
    public int IsRejection { get; set; }

    /// <summary>
    /// 废标时间
    /// </summary>
    public DateTime? RejectionTime { get; set; }

    /// <summary>
    /// 包组签章总数
    /// </summary>
    public int? SignNumber { get; set; }

    /// <summary>
    /// Nullable. Null means no pass result has been recorded.
    /// </summary>
    public int? IsPass { get; set; }

    /// <summary>
    /// Step identifier kept alongside IsPass.
    /// </summary>
    public string PassedStepId { get; set; }

    /// <summary>
    /// 报价
    /// </summary>
    public decimal BidderAmount { get; set; }

    /// <summary>
    /// 不是只会报价数据表的原始标段Id
    /// </summary>
    public string SectionSourceID { get; set; }

    /// <summary>
    /// Non-nullable here, while TemplateAttachVM uses int? for the same name.
    /// </summary>
    public int IsTwoStage { get; set; }

    /// <summary>
    ///  附件类型
    /// </summary>
    public int AttFileType { get; set; }

    /// <summary>
    /// 文件标题名称
    /// </summary>
    public string FileTitle { get; set; }
    #endregion
}
}
