using System;


namespace BridaLin.ViewModel
{
    /// <summary>
    /// 专家视图
    /// </summary>
    public class ExperterVM : BaseVM
    {
        #region 前端交互属性
        /// <summary>
        /// Public field, not a property, so property-only binders and serializers skip it; may be
        /// null.
        /// </summary>
        public ExperterRecordVM ExperterRecord;
        /// <summary>
        /// 主键
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 公司
        /// </summary>
        public string Company { get; set; }

        /// <summary>
        /// 登录ID
        /// </summary>
        public string LoginID { get; set; }

        /// <summary>
        /// 专家头衔
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 专家专业
        /// </summary>
        public string Major { get; set; }

        /// <summary>
        /// 专家手机号码
        /// </summary>
        public string Phone { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        public string Creator { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateTime { get; set; }

        /// <summary>
        /// 更新人
        /// </summary>
        public string Updator { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        public DateTime? UpdateTime { get; set; }

        /// <summary>
        /// 是否为首席专家显示用
        /// </summary>
        public string IsLeaderText { get; set; }


        /// <summary>
        /// 关联专家企业ID
        /// </summary>
        public string EnterpriseID { get; set; }

        /// <summary>
        /// 是否在线
        /// </summary>
        public string IsOnline { get; set; }

        /// <summary>
        /// 是否签到
        /// </summary>
        public int? IsSign { get; set; }

        /// <summary>
        ///是否首席专家 
        /// </summary>
        public int? IsLeader { get; set; }
        /// <summary>
        ///是否业主代表 
        /// </summary>
        public int? IsCustomer { get; set; }

        /// <summary>
        /// 隐藏名字
        /// </summary>
        public string HideName { get; set; }

        /// <summary>
        /// 投标人报名显示序号
        /// </summary>
        public string Sort { get; set; }

        /// <summary> 
        /// 是否选中
        /// </summary>
        public bool Selected { get; set; }

        /// <summary>
        /// 身份证号码
        /// </summary>
        public string IDCardNum { get; set; }

        /// <summary>
        /// 短信验证码
        /// </summary>
        public string MessageCode { get; set; }

        /// <summary>
        /// 证书编码
        /// </summary>
        public string CertNum { get; set; }


        /// <summary>
        /// 专家类型 1本地专家 2省内专家 3省外专家
        /// </summary>
        public int ExpertType { get; set; }

        /// <summary>
        /// 专家类型文本
        /// </summary>
        public string ExpertTypeText { get; set; }

        /// <summary>
        /// String codes copied from ExperterRecordVM; no checks on their values here.
        /// </summary>
        public string EXPERT_TYPE { get; set; }
        public string ID_CARD { get; set; }
        public string ID_CARD_TYPE { get; set; }
        public string EXPERT_PROFESSION_TYPE { get; set; }
        public string EXPERTEXTRACTAPPLYID { get; set; }


        #region 电子签名
        /// <summary>
        /// Only the account ID is carried; the signing status lives on ExperterRecordVM.
        /// </summary>
        public string ESignAccountId { get; set; }

        #endregion


        #region 实时通讯账户/即时通讯
        /// <summary>
        /// Same names as in ManagerRecordVM, whose comments pair HSTNick with account and HSTName
        /// with password.
        /// </summary>
        public string HSTName { get; set; }
        public string HSTNick { get; set; }
        #endregion

        /// <summary>
        /// 记录表ID
        /// </summary>
        public string ExperterRecordId { get; set; }
        /// <summary>
        /// Kept with ExperterRecordId to name the one section record this view joins.
        /// </summary>
        public string BidSectionID { get; set; }


        /// <summary>
        /// Bank details are plain strings with no format checks here.
        /// </summary>
        public string BankName { get; set; }
        public string BankCard { get; set; }
        public string BankPro { get; set; }
        public string BankCity { get; set; }

        /// <summary>
        /// EvalStepIDList is a packed string; EvalStepIDListStr is kept beside it with no rule
        /// linking the two.
        /// </summary>
        public string EvalStepIDList { get; set; }
        public string EvalStepIDListStr { get; set; }

        /// <summary>
        /// 短信验证码
        /// </summary>
        public string ValidateCode { get; set; }

        #endregion
    }
}
