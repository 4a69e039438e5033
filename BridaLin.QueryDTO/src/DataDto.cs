using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.QueryDTO
{
    /// <summary>
    /// Holds the current evaluation context in public fields, not properties. The single current
    /// objects and ids start null and must be checked before use, while every list starts empty, so
    /// callers can add to or iterate a list without a null check. LoadingDone starts false and is
    /// the flag for whether the lists have been filled.
    /// </summary>
    public class DataDto
    {
        /// <summary>
        /// 当前用户
        /// </summary>
        public UserInfoVM CurrentUser = null;
        /// <summary>
        /// 当前专家
        /// </summary>
        public ExperterVM CurrentExpert = null;
        /// <summary>
        /// 当前专家ID
        /// </summary>
        public string CurrentExpertID = null;
        /// <summary>
        /// 当前专家记录
        /// </summary>
        public ExperterRecordVM CurrentExpertRecord = null;
        /// <summary>
        /// 当前标段
        /// </summary>
        public BidSectionVM CurrentBidSection = null;
        /// <summary>
        /// 当前标段ID
        /// </summary>
        public string CurrentBidID = null;
        /// <summary>
        /// 当前标段源id
        /// </summary>
        public string CurrentBidSourceID = null;
        /// <summary>
        /// 当前项目
        /// </summary>
        public ProjectVM CurrentProject = null;
        /// <summary>
        /// 否决的投标人步骤
        /// </summary>
        public List<NoevalStepVM> listNoEvalStep = null;
        /// <summary>
        /// 加载完成
        /// </summary>
        public bool LoadingDone = false;
        /// <summary>
        /// 步骤集合
        /// </summary>
        public List<EvalStepVM> LstStep = new List<EvalStepVM>();
        /// <summary>
        /// 投标人集合
        /// </summary>
        public List<BidderVM> LstBidder = new List<BidderVM>();
        /// <summary>
        /// 投标人联系信息集合
        /// </summary>
        public List<BidContactInformationVM> LstBidContactInformation = new List<BidContactInformationVM>();
        /// <summary>
        /// 章节修改信息记录集合
        /// </summary>
        public List<FileChapterRecordVM> LstChapterReocrd = new List<FileChapterRecordVM>();
        /// <summary>
        /// 专家集合
        /// </summary>
        public List<ExperterVM> LstExperter = new List<ExperterVM>();
        /// <summary>
        /// 专家记录集合
        /// </summary>
        public List<ExperterRecordVM> LstExperterRecord = new List<ExperterRecordVM>();
        /// <summary>
        /// 投标人记录集合
        /// </summary>
        public List<BidderRecordVM> LstBidderRecord = new List<BidderRecordVM>();
        /// <summary>
        /// 节点集合
        /// </summary>
        public List<EvalNodeVM> LstNode = new List<EvalNodeVM>();
        /// <summary>
        /// 专家节点集合
        /// </summary>
        public List<ExpertEvalNodeVM> LstExpertNode = new List<ExpertEvalNodeVM>();
        /// <summary>
        /// 符合性审查结果集合
        /// </summary>
        public List<MeetItemResultVM> LstMeetResult = new List<MeetItemResultVM>();
        /// <summary>
        /// 技术评估结果集合
        /// </summary>
        public List<TechnologyResultVM> LstTechnologyResult = new List<TechnologyResultVM>();

    }
}
