using BridaLin.ViewModel;
namespace BridaLin.ViewModel
{
/// <summary>
/// IsScoreItem is 1 for a scoring item and 0 otherwise. It is nullable, so null is neither. Score
/// is a string and must be parsed before any arithmetic. OrderNo is nullable, so sorting must place
/// null entries explicitly.
/// </summary>
public class ProjectEvalRuleVM : BaseVM
{
    #region ...
    /// <summary>
    /// 主键ID
    /// </summary>
    public string Id { get; set; }
    /// <summary>
    /// 标段ID
    /// </summary>
    public string sectionid { get; set; }
    /// <summary>
    /// 评分标题
    /// </summary>
    public string EvalTitle { get; set; }
    /// <summary>
    /// 是否评分项 1 是评分项 0 否
    /// </summary>
    public int? IsScoreItem { get; set; }
    /// <summary>
    /// 分值
    /// </summary>
    public string Score { get; set; }
    /// <summary>
    /// 评标内容
    /// </summary>
    public string EvalContent { get; set; }
    /// <summary>
    /// 评标标准说明
    /// </summary>
    public string EvalStandard { get; set; }
    /// <summary>
    /// 排序号
    /// </summary>
    public int? OrderNo { get; set; }
    #endregion
}
}
