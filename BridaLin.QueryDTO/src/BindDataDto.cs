using System.Collections.Generic;
using BridaLin.Model;
using BridaLin.ViewModel;

namespace BridaLin.QueryDTO
{
    /// <summary>
    /// Everything a page needs to bind one evaluation node: the node, step, method, the expert's
    /// node and the bidder, item and result lists. Nothing is created here, so every member is null
    /// until filled.
    /// </summary>
    public class BindDataDto
    {
        /// <summary>
        /// 节点
        /// </summary>
        public EvalNodeVM nodeVM { get; set; }
        /// <summary>
        /// 步骤
        /// </summary>
        public EvalStepVM StepVM { get; set; }
        /// <summary>
        /// 评标方法
        /// </summary>
        public EvalMethodVM evalMethodVM { get; set; }
        /// <summary>
        /// 专家指定结点
        /// </summary>
        public ExpertEvalNodeVM expertNodeVM { get; set; }

        /// <summary>
        /// 投标人的数据集合
        /// </summary>
        public List<BidderVM> lstBidder { get; set; }

        /// <summary>
        /// 投标人的数据集合
        /// </summary>
        public List<BidderRecordVM> lstBidderRecord { get; set; }
        /// <summary>
        ///  技术评估项集合
        /// </summary>
        public List<TechnologyItemVM> lstItem { get; set; }
        /// <summary>
        /// 技术评估结果集合
        /// </summary>
        public List<TechnologyResultVM> lstResult { get; set; }

        /// <summary>
        /// 符合性审查项
        /// </summary>
        public List<EvalConformItemVM> lstMeetItem { get; set; }
        /// <summary>
        /// 符合性审查结果
        /// </summary>
        public List<MeetItemResultVM> lstMeetResult { set; get; }


        /// <summary>
        /// 页面绑定的模板集合
        /// </summary>
        public List<EvalItemBindModel> lstBindPage { set; get; }
        /// <summary>
        /// Comparison factors for technical items, filled alongside lstItem.
        /// </summary>
        public List<TechItemCompareFactorsVM> lstCompareFactors { get; set; }

        /// <summary>
        /// Error text for the caller; null or empty when binding had no error.
        /// </summary>
        public string ErrorMsg { get; set; }
    }
}
