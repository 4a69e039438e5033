/*
 * Aggregates the full data set of one evaluation: the project, bid section and evaluation method,
 * plus lists of bidders, experts, managers, nodes, steps, chapters, conformity and technology
 * items with their results, opening lists, signatures, supervision and logins. The three single
 * objects are null until assigned. Each list field starts as an empty list, so consumers can
 * iterate it without a null check unless a sender sets it to null.
 */
using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.QueryDTO
{
    public class SumDataDto
    {
        public ProjectVM project { get; set; } //项目实体
        public BidSectionVM bidsection { get; set; } //标段实体
        public EvalMethodVM evalMethod { get; set; } //评审方法对象
        /// <summary>
        /// The lists are initialised public fields rather than properties, and serializers that
        /// read only properties, such as System.Text.Json by default, skip them.
        /// </summary>
        public List<BidderVM> lstBidder = new List<BidderVM>(); //所有投标人对象集合
        /// <summary>
        /// Each record list sits beside its matching entity list (bidders, experts, managers), and
        /// nothing here links the two, so consumers must pair them.
        /// </summary>
        public List<BidderRecordVM> lstBidderRecord = new List<BidderRecordVM>(); //所有投标人交互表结果集合
        public List<ChapterVM> lstChapter = new List<ChapterVM>(); //所有评标章节结果集合
        public List<EvalBidResultVM> lstEvalBidResult = new List<EvalBidResultVM>(); //所有评标结果
        public List<EvalConformItemVM> lstEvalConformItem = new List<EvalConformItemVM>();//符合性审查项结果集合
        public List<EvalNodeVM> lstEvalNode = new List<EvalNodeVM>(); //结点结果集合
        public List<EvalPriceConfigVM> lstEvalPriceConfig = new List<EvalPriceConfigVM>();//价格配置结果集合
        public List<EvalPriorityVM> lstEvalPriority = new List<EvalPriorityVM>(); //评标优先类型结果集合
        public List<EvalStepVM> lstEvalStep = new List<EvalStepVM>(); //当前步骤结果集合
        public List<ExperterVM> lstExperter = new List<ExperterVM>(); //专家结果集合
        public List<ExpertEvalNodeVM> lstExpertEvalNode = new List<ExpertEvalNodeVM>();//专家结点结果集合
        public List<ExperterRecordVM> lstExperterRecord = new List<ExperterRecordVM>();//专家交互表结果集合
        public List<FileChapterRecordVM> lstFileChapterRecord = new List<FileChapterRecordVM>(); //文件章节修改记录（冻结）结果集合
        public List<ManagerVM> lstManager = new List<ManagerVM>(); //管理者结果集合
        public List<ManagerRecordVM> lstManagerRecord = new List<ManagerRecordVM>(); //管理者交互记录表结果集合
        public List<MeetItemResultVM> lstMeetItemResult = new List<MeetItemResultVM>(); //符合性审查结果集合
        public List<OpenListVM> lstOpenList = new List<OpenListVM>(); //开标唱标结果集合
        public List<OpenListFieldVM> lstOpenListField = new List<OpenListFieldVM>();//开标唱表项结果集合
        public List<OpenListResultVM> lstOpenListResult = new List<OpenListResultVM>(); //唱表项结果集合
        public List<SignatureRecordVM> lstSignatureRecord = new List<SignatureRecordVM>(); //签到记录表结果集合
        public List<StepResultVM> lstStepResult = new List<StepResultVM>(); //步骤结果集合
        public List<SupervisionVM> lstSupervision = new List<SupervisionVM>(); //监督人结果集合
        public List<LoginVM> lstLogin = new List<LoginVM>(); //登录表集合
        public List<SystemNodeVM> lstSystemNode = new List<SystemNodeVM>(); //团队评标中自定义节点集合
        public List<TechnologyItemVM> lstTechnologyItem = new List<TechnologyItemVM>(); //技术评估项集合
        public List<TechnologyResultVM> lstTechnologyResult = new List<TechnologyResultVM>();//技术评估结果集合
    }
}
