using BridaLin.ViewModel;
namespace BridaLin.ViewModel
{
/// <summary>
/// One bidder's result against one project evaluation rule. ProjectEvalRuleId links it to
/// ProjectEvalRuleVM.Id. OperatorEvalScroe holds the result as a string, so any numeric use must
/// parse it. A null or empty value must be handled before it is summed.
/// </summary>
public class BidderEvalRuleVM : BaseVM
{
    #region ...
    /// <summary>
    /// 主键ID
    /// </summary>
    public string Id { get; set; }
    /// <summary>
    /// 投标人
    /// </summary>
    public string BidderId { get; set; }
    /// <summary>
    /// 投标人
    /// </summary>
    public string BidderName { get; set; }
    /// <summary>
    /// 标段ID
    /// </summary>
    public string sectionId { get; set; }
    /// <summary>
    /// 评分项
    /// </summary>
    public string ProjectEvalRuleId { get; set; }
    /// <summary>
    /// 评分项
    /// </summary>
    public string Title { get; set; }
    /// <summary>
    /// 评审点
    /// </summary>
    public string EvalItem { get; set; }
    /// <summary>
    /// 评审结果描述
    /// </summary>
    public string ResDesc { get; set; }
    /// <summary>
    /// 评审附件关系id
    /// </summary>
    public string ResAttRelaId { get; set; }
    /// <summary>
    /// 评审结果
    /// </summary>
    public string OperatorEvalScroe { get; set; }
    #endregion
}
}
