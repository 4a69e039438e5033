/*
 * Carries the context of one node operation in the evaluation flow. It holds bid, node, expert and
 * step identifiers, a sort number and a state. It can also hold lists of nodes, expert nodes,
 * conformity items and results, experts, bidders, and technology items and results.
 */
using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.QueryDTO
{
    public class EvalNodeDto
    {
        public string bidid { get; set; }
        public string nodeid { get; set; }
        public string expertid { get; set; }
        public int sortnum { get; set; }
        public string creater { get; set; }

        ///开始单元评审 =1 结束单元评审 =0
        public int processType { get; set; }

        public string stepid { get; set; }

        public int state { get; set; }

        /// <summary>
        /// Each list and view model here defaults to null, so consumers must check it before
        /// iterating.
        /// </summary>
        public List<EvalNodeVM> lstNode { get; set; }

        public ExpertEvalNodeVM experter { get; set; }
        public EvalNodeVM node { get; set; }
        public List<ExpertEvalNodeVM> lstExpertEvalNode { get; set; }
        public List<MeetItemResultVM> lstMeetResult { get; set; }
        public List<EvalConformItemVM> lstMeetItem { get; set; }
        public List<ExperterVM> lstExperter { get; set; }
        public EvalStepVM stepVM { get; set; }
        /// <summary>
        /// 投标人的数据集合
        /// </summary>
        public List<BidderVM> lstBidder { get; set; }


        /// <summary>
        ///  技术评估项集合
        /// </summary>
        public List<TechnologyItemVM> lstTechnologyItem { get; set; }
        /// <summary>
        /// 技术评估结果集合
        /// </summary>
        public List<TechnologyResultVM> lstTechnologyResult { get; set; }

        /// <summary>
        /// 为了政采的问题
        /// </summary>
        public bool IsGovPur { get; set; }

        /// <summary>
        /// Defaults to 0 when the sender omits it, as any unassigned int does.
        /// </summary>
        public int CommitteeType { get; set; }

    }
}
