using System;

namespace BridaLin.Model
{
    /// <summary>
    /// 专家人员实体类（参评的专家记录）
    /// </summary>
    public class ExperterRecordModel
    {
        #region Model
        /// <summary>
        /// One expert's participation record in a bid section, with anonymous name, sign-in, leader
        /// and submit flags.
        /// </summary>
        private string _id;
        private string _experterid;
        private string _bidsectionid;
        /// <summary>
        /// Anonymous name shown instead of the real one where bidders or experts are hidden.
        /// </summary>
        private string _hidename;
        /// <summary>
        /// 1 means signed in and 0 not signed in. Null means the status was never set.
        /// </summary>
        private int? _issign;
        /// <summary>
        /// 1 marks the panel leader. Only the code that fills this decides how many leaders a panel
        /// has.
        /// </summary>
        private int? _isleader;
        private int? _iscustomer;
        private DateTime? _evaluationdate;
        /// <summary>
        /// Nullable submit flag. It is separate from IsSignture, which tracks signing.
        /// </summary>
        private int? _issubmit;
        /// <summary>
        /// ID
        /// </summary>
        public string ID
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 专家ID
        /// </summary>
        public string ExperterID
        {
            set { _experterid = value; }
            get { return _experterid; }
        }
        /// <summary>
        /// 标段ID
        /// </summary>
        public string BidSectionID
        {
            set { _bidsectionid = value; }
            get { return _bidsectionid; }
        }
        /// <summary>
        /// 匿名名称
        /// </summary>
        public string HideName
        {
            set { _hidename = value; }
            get { return _hidename; }
        }
        /// <summary>
        /// 是否签到(1：已签到；0：未签到)
        /// </summary>
        public int? IsSign
        {
            set { _issign = value; }
            get { return _issign; }
        }
        /// <summary>
        /// 是否组长(1：是;0不是)
        /// </summary>
        public int? IsLeader
        {
            set { _isleader = value; }
            get { return _isleader; }
        }
        /// <summary>
        /// 是否是招标人代表(1：是;0不是)
        /// </summary>
        public int? IsCustomer
        {
            set { _iscustomer = value; }
            get { return _iscustomer; }
        }
        /// <summary>
        /// 评审日期
        /// </summary>
        public DateTime? EvaluationDate
        {
            set { _evaluationdate = value; }
            get { return _evaluationdate; }
        }
        /// <summary>
        /// 是否提交
        /// </summary>
        public int? IsSubmit
        {
            set { _issubmit = value; }
            get { return _issubmit; }
        }
        /// <summary>
        /// 创建人
        /// </summary>
        public string Creator { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateTime { get; set; }
        /// <summary>
        /// 修改人
        /// </summary>
        public string Updator { get; set; }
        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime? UpdateTime { get; set; }
        /// <summary>
        /// 环节ID
        /// </summary>
        public string EvalNodeStepID { get; set; }
        /// <summary>
        /// 环节列表
        /// </summary>
        public string EvalStepIDList { get; set; }
        /// <summary>
        /// 专家评标状态
        /// </summary>
        public int? EvalState { get; set; }
        
        /// <summary>
        /// 客户端专家画签到标记的判断
        /// </summary>
        public int? IsClickOver { get; set; }

        /// <summary>
        /// 0未签署 1已签署
        /// </summary>
        public int? IsSignture { get; set; }

        /// <summary>
        /// 推荐排名 专家独立推荐排名
        /// </summary>
        public string RecommendID { get; set; }
     
        /// <summary>
        /// 1.1.0 Add
        /// 标段类型
        /// </summary>
        public int CommitteeType
        {
            // A plain int, so an unset committee type reads as 0.
            set;
            get;
        }


        /// <summary>
        /// Expert type, a plain int defaulting to 0. EvalConformItemModel.ExpertType uses the same
        /// name.
        /// </summary>
        public int ExpertType { get; set; }

        #region 专家电子合同签名相关属性
		/// <summary>
        /// 签章顺序
        /// </summary>
        public int ESignSort { get; set; }

        /// <summary>
        /// 签章状态
        /// </summary>
        public int ESignStatus { get; set; }

        /// <summary>
        /// 签章账户
        /// </summary>
        public string ESignAccountId { get; set; }

        /// <summary>
        /// 签章链接
        /// </summary>
        public string ESignOnlineUrl { get; set; }

        /// <summary>
        /// 签章流水
        /// </summary>
        public string ESignFlowId { get; set; }

        /// <summary>
        /// 互生卡持有人
        /// </summary>
        public string HSTName { get; set; }
        #endregion
		#endregion Model
    }
}
