using System;
using BridaLin.ViewModel;
namespace BridaLin.ViewModel
{
/// <summary>
/// Serializable and paged through BaseVM. FileCreateTime and UpLoadTime are non-nullable DateTime,
/// so an unset value reads as DateTime.MinValue rather than null. CreateTime, RevertTime and
/// UpdateTime are nullable. ProjectId and TendProjectId are separate properties with the same
/// description; set the one the consumer reads. FileType defaults to 0 when unset.
/// </summary>
[Serializable]
public class BidderAttachVM : BaseVM
{
    #region ...
    /// <summary>
    /// ID
    /// </summary>
    public string ID { get; set; }

    /// <summary>
    /// 记录ID
    /// </summary>
    public string RecordID { get; set; }
    /// <summary>
    /// BidSectionID
    /// </summary>
    public string BidSectionID { get; set; }
    /// <summary>
    /// 投标单位
    /// </summary>
    public string BidderID { get; set; }
    /// <summary>
    /// 附件ID
    /// </summary>
    public string AttachMentID { get; set; }
    /// <summary>
    /// 备注
    /// </summary>
    public string Remark { get; set; }
    /// <summary>
    /// 创建人
    /// </summary>
    public string Creator { get; set; }
    /// <summary>
    /// 创建时间
    /// </summary>
    public DateTime? CreateTime { get; set; }
    /// <summary>
    /// IP
    /// </summary>
    public string IP { get; set; }
    /// <summary>
    /// MAC
    /// </summary>
    public string MAC { get; set; }
    /// <summary>
    /// HD硬盘码
    /// </summary>
    public string HDNumber { get; set; }
    /// <summary>
    /// 文件创建时间
    /// </summary>
    public DateTime FileCreateTime { get; set; }
    /// <summary>
    /// 无响应文件原因
    /// </summary>
    public string NoResReason { get; set; }
    /// <summary>
    /// 附件文件类型(澄清，响应文件，无响应文件）
    /// </summary>
    public int FileType { get; set; }
    /// <summary>
    /// 文件上传时间
    /// </summary>
    public DateTime UpLoadTime { get; set; }
    /// <summary>
    /// 附件文件名称
    /// </summary>
    public string AttFileName { get; set; }
    /// <summary>
    /// 投标单位名称
    /// </summary>
    public string BidderName { get; set; }
    /// <summary>
    /// 文件存储路径
    /// </summary>
    public string AttPath { get; set; }

    /// <summary>
    /// 项目ID
    /// </summary>
    public string ProjectId { get; set; }

    /// <summary>
    /// 是否撤回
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
    /// 更新时间
    /// </summary>
    public DateTime? UpdateTime { get; set; }

    /// <summary>
    /// 上传描述
    /// </summary>
    public string IsSubmitDescription { get; set; }

    /// <summary>
    /// 项目ID
    /// </summary>
    public string TendProjectId { get; set; }

    /// <summary>
    ///  附件和关联关系表主键
    /// </summary>
    public string AttRelaID { get; set; }

    /// <summary>
    /// 企业ID
    /// </summary>
    public string EnterpriseID { get; set; }

    #endregion
}
}
