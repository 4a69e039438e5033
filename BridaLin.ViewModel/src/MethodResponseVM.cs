using System;
using BridaLin.ViewModel;
namespace BridaLin.ViewModel
{
/// <summary>
/// Serializable. bResponse is a string rather than a bool, so consumers must agree on its text
/// values. Page is nullable and stays null when no locating page was given. FileType is a
/// non-nullable int and defaults to 0.
/// </summary>
[Serializable]
public class MethodResponseVM : BaseVM
{
    #region ...
    /// <summary>
    /// ID
    /// </summary>
    public string ID { get; set; }
    /// <summary>
    /// 评标项目ID
    /// </summary>
    public string ItemID { get; set; }
    /// <summary>
    /// 评标步骤ID
    /// </summary>
    public string StepID { get; set; }
    /// <summary>
    /// 评标单位ID
    /// </summary>
    public string BidderID { get; set; }
    /// <summary>
    /// 标段ID
    /// </summary>
    public string BidSectionID { get; set; }
    /// <summary>
    /// 评标方法响应
    /// </summary>
    public string bResponse { get; set; }
    /// <summary>
    /// 原因
    /// </summary>
    public string Reason { get; set; }
    /// <summary>
    /// 定位页
    /// </summary>
    public int? Page { get; set; }
    /// <summary>
    /// FileName
    /// </summary>
    public string FileName { get; set; }
    /// <summary>
    /// 附件ID
    /// </summary>
    public string AttachMentID { get; set; }
    /// <summary>
    /// 附件文件类型(澄清，响应文件，无响应文件）
    /// </summary>
    public int FileType { get; set; }
    /// <summary>
    /// 文件名称
    /// </summary>
    public string AttFileName { get; set; }
    /// <summary>
    /// 未响应原因
    /// </summary>
    public string NoResReason { get; set; }

    /// <summary>
    /// 投标单位名称
    /// </summary>
    public string BidderName { get; set; }

    /// <summary>
    /// 文件存储路径
    /// </summary>
    public string AttPath { get; set; }

    #endregion
}
}
