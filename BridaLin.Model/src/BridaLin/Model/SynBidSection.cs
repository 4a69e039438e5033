/*
 * Bundles the data for one bid section into a single object graph. It holds the section record,
 * its bidders, deposits and attachments, the opening list and settings, node controls, experts and
 * supervision. It also holds the evaluation method with its configs, steps, scores, nodes and
 * processes. Single records sit in properties prefixed with an underscore and collections in lists
 * prefixed ls. None of them has an initializer, so any list left unassigned stays null and
 * consumers must check it before iterating.
 */
using System.Collections.Generic;
using BridaLin.Model;

namespace BridaLin.Model
{
    public class SynBidSection
    {
        /// <summary>
        /// 标段基本信息
        /// </summary>
        public BidSectionModel _BidSectionModel { get; set; }
        public List<BidderModel> lsBidder { get; set; }
        public List<BidderRecordModel> lsBidderRecord { get; set; }
        public List<DepositModel> lsDepositModel { get; set; }
        public List<BidderAttachModel> lsBidderAttach { get; set; }
        public List<AttachmentModel> lsAttachment { get; set; }
        public OpenListModel _OpenListModel { get; set; }
        public List<OpenListFieldModel> lsOpenListField { get; set; }
        public List<OpenListResultModel> lsOpenListResult { get; set; }
        public List<BidOpenSettingModel> lsBidOpenSetting { get; set; }
        public List<BidNodeChildrenModel> lsBidNodeChildren { get; set; }
        public List<BidNodeControlModel> lsBidNodeControl { get; set; }
        public List<ExperterModel> lsExperter { get; set; }
        public List<ExperterRecordModel> lsExperterRecord { get; set; }

        public List<ExpertEvalNodeModel> lsExpertEvalNode { get; set; }
        public List<SupervisionModel> lsSupervision { get; set; }
        public EvalMethodModel _EvalMethodModel { get; set; }
        public List<EvalConformItemModel> lsEvalConformItem { get; set; }
        public List<DeviationConfigModel> lsDeviationConfig { get; set; }
        public List<EvalPriceConfigModel> lsEvalPriceConfig { get; set; }
        public List<EvalPriorityModel> lsEvalPriority { get; set; }
        public List<EvalResultConfigModel> lsEvalResultConfig { get; set; }
        public List<EvalStepModel> lsEvalStep { get; set; }
        public List<StepScoreModel> lsStepScore { get; set; }
        public List<TechnologyItemModel> lsTechnologyItem { get; set; }
        public List<EvalNodeModel> lsEvalNode { get; set; }

        /// <summary>
        /// The evaluation process and process configuration lists close the bundle; like every
        /// other list here they start out null.
        /// </summary>
        public List<EvalProcessModel> lsEvalProcess { get; set; }
        public List<EvalProcessConfigModel> lsEvalProcessConfig { get; set; }


    }
}
