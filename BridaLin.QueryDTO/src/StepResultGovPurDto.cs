/*
 * Carries one evaluation sub-step's results for a bid section: string section and step IDs, an int
 * step type, and lists of bidders, conformity items, expert sign-ins, opening-meeting results, and
 * technology items and results. Each list has no initialiser, so it is null until assigned and
 * must be checked before iterating.
 */
using System.Collections.Generic;
using BridaLin.ViewModel;
using BridaLin.Model;

namespace BridaLin.QueryDTO
{
    /// <summary>
    /// StepType is a plain int, so an unset value reads as 0.
    /// </summary>
    public class StepResultGovPurDto
    {

        /// <summary>
        /// 标段ID
        /// </summary>
        public string BidSectionID { get; set; }
        /// <summary>
        /// 子步骤ID
        /// </summary>
        public string StepID { get; set; }
        /// <summary>
        /// 子步骤类型 - 456
        /// </summary>
        public int StepType { get; set; }

        /// <summary>
        /// 投标商
        /// </summary>
        public List<BidderVM> lstBidder { get; set; }


        /// <summary>
        /// 通过步骤集合
        /// </summary>
        public List<EvalConformItemVM> lstConformItem { get; set; }
        /// <summary>
        /// 专家签到集合
        /// </summary>
        public List<ExperterRecordVM> lstExpertRecord { get; set; }
        /// <summary>
        /// 开标会步骤集合
        /// </summary>
        public List<MeetItemResultVM> lstMeetResult { get; set; }
        /// <summary>
        /// 商务权重集合
        /// </summary>
        public List<TechnologyItemVM> lstTechItem { get; set; }
        /// <summary>
        /// 商务评分结果集合
        /// </summary>
        public List<TechnologyResultVM> lstTechResult { get; set; }
    }
}
