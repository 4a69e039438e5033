using System;
using BridaLin.ViewModel;
namespace BridaLin.ViewModel
{
/// <summary>
/// IsDel, IsPrePart and SortNumber are non-nullable ints defaulting to 0. A new instance therefore
/// has SortNumber 0, which sorts ahead of the listed codes 1, 2, 3 and 99. UploadTime defaults to
/// DateTime.MinValue.
/// </summary>
public class TemplateAttachVM : BaseVM
{
    #region ...
    /// <summary>
    /// ID
    /// </summary>
    public string ID { get; set; }
    /// <summary>
    /// 类型
    /// </summary>
    public string Type { get; set; }
    /// <summary>
    /// 模板ID
    /// </summary>
    public string TemplateLibID { get; set; }
    /// <summary>
    /// 附件ID
    /// </summary>
    public string Attachmentid { get; set; }
    /// <summary>
    /// 备注
    /// </summary>
    public string Remark { get; set; }
    /// <summary>
    /// 存储路径
    /// </summary>
    public string Directory { get; set; }
    /// <summary>
    /// 是否已经有效
    /// </summary>
    public int IsDel { get; set; }
    /// <summary>
    /// These project, tender project and bid section codes, names and IDs are copies carried
    /// alongside the template attachment for display. Nothing here keeps them in step with their
    /// source rows.
    /// </summary>
    public string ProjectCode { get; set; }
    public string ProjectName { get; set; }
    public string TendProjectID { get; set; }
    public string TendProjectCode { get; set; }
    public string TendProjectName { get; set; }
    public string BidSectionCode { get; set; }
    public string BidSectionID { get; set; }
    /// <summary>
    /// Non-nullable, so unset reads as 0.
    /// </summary>
    public int IsPrePart { get; set; }

    /// <summary>
    /// 标段名称
    /// </summary>
    public string BidSectionName { get; set; }

    /// <summary>
    /// 是否两阶段  0 否 1 是
    /// </summary>
    public int? IsTwoStage { get; set; }

    /// <summary>
    /// 排序 logo 1 title 2 echart 3 first 99
    /// </summary>
    public int SortNumber { get; set; }
    /// <summary>
    /// 上传时间
    /// </summary>
    public DateTime UploadTime { get; set; }
    #endregion
}
}
