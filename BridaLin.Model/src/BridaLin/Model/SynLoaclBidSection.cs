/*
 * Bundles one bid section's record with its result lists: conformity and technical results, bidder
 * and expert records, evaluation results and nodes, non-evaluation results and price config. None
 * of the lists is initialized, so any that are not set stay null.
 */
using System.Collections.Generic;
using BridaLin.Model;

namespace BridaLin.Model
{
    public class SynLoaclBidSection
    {
        /// <summary>
        /// 标段基本信息
        /// </summary>
        public BidSectionModel _BidSectionModel { get; set; }
        public List<MeetItemResultModel> lsMeetResult { get; set; }
        public List<TechnologyResultModel> lsTechnologyResult { get; set; }
        public List<BidderRecordModel> lsBidderRecord { get; set; }
        public List<EvalBidResultModel> lsEvalResult { get; set; }
        public List<EvalNodeModel> lsEvalNode { get; set; }
        public List<ExpertEvalNodeModel> lsExpertEvalNode { get; set; }
        public List<ExperterModel> lsExperter { get; set; }
        public List<ExperterRecordModel> lsExpertRecord { get; set; }
        public List<NoevalresultModel> lsNoevalResult { get; set; }
        public List<EvalPriceConfigModel> lsEvalPriceConfig { get; set; }
    }
}
