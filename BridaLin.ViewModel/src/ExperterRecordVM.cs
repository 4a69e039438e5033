using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;


namespace BridaLin.ViewModel
{
    /// <summary>
    /// 专家记录视图
    /// </summary>
    public class ExperterRecordVM : BaseVM
    {
        /// <summary>
        /// 主键
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 专家ID
        /// </summary>
        public string ExperterID { get; set; }

        /// <summary>
        /// 标段ID
        /// </summary>
        public string BidSectionID { get; set; }

        /// <summary>
        /// 隐藏名字
        /// </summary>
        public string HideName { get; set; }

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
        /// 独立打分日期
        /// </summary>
        public DateTime? EvaluationDate { get; set; }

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
        ///是否提交 0未提交1已提交
        /// </summary>
        public int? IsSubmit { get; set; }

        /// <summary>
        ///是否签署 0未签署1已签署
        /// </summary>
        public int? IsSignture { get; set; }

        /// <summary>
        /// 评标节点步骤ID
        /// </summary>
        public string EvalNodeStepID { get; set; }

        /// <summary>
        /// 评标流程步骤ID
        /// </summary>
        public string EvalStepIDList { get; set; }

        /// <summary>
        /// 评标状态0未开始1进行中2已完成
        /// </summary>
        public int? EvalState { get; set; }

        /// <summary>
        /// 1表示已经签字,0表示没有签字或者不同意
        /// </summary>
        public int? IsClickOver { get; set; }

        /// <summary>
        /// 首席专家文字
        /// </summary>
        public string IsLeaderText { get; set; }

        /// <summary>
        /// Public field, not a property, so property-only binders and serializers skip it; starts
        /// at 0.
        /// </summary>
        public int TotalVotes = 0;

        /// <summary>
        /// 评语
        /// </summary>
        public string RateContent { get; set; }

        /// <summary>
        /// Plain name; HideName holds the form shown when the name must be hidden.
        /// </summary>
        public string Name { get; set; }
        
        /// <summary>
        /// 推荐标识
        /// </summary>
        public string RecommendID { get; set; }

        /// <summary>
        /// 0评审委员会专家 1专家
        /// </summary>
        public int CommitteeType { get; set; }

        /// <summary>
        /// 专家类型 1本地专家 2省内专家 3省外专家
        /// </summary>
        public int ExpertType { get; set; }


        #region 业务服务新增字段
        /// <summary>
        /// 专家类型(1 招标人代表专家 4 评标专家 5 业主 红色0 集体 6 机动专家 红色1集体 7 技术专家 红色0 个人)
        /// </summary>
        public string EXPERT_TYPE { get; set; }

        /// <summary>
        /// 专家的证件号码
        /// </summary>
        public string ID_CARD { get; set; }

        /// <summary>
        /// 0, 未知 ，1内地身份证， 2香港身份证， 3澳门身份证，4台湾身份证 默认0
        /// </summary>
        public string ID_CARD_TYPE { get; set; }

        /// <summary>
        /// 0外聘专家 1 报名专家 2纪委监察 3省会以外外聘专家 4当地远程专家 5进场专家 6合约部造经部专家 ，8场地场外专家，9专家 ，10专家 ，100目录专家
        /// </summary>
        public string EXPERT_PROFESSION_TYPE { get; set; }

        /// <summary>
        /// 专家进场签到的签到时间
        /// </summary>
        public string EXPERT_CHECK_IN_TIME { get; set; }

        /// <summary>
        /// 关联专家随机请求id
        /// </summary>
        public string EXPERTEXTRACTAPPLYID { get; set; }
        #endregion

        #region 电子签章
        /// <summary>
        /// 电子签章关键字
        /// </summary>
        public int ESignSort { get; set; }

        /// <summary>
        /// 电子签章状态(签字状态 0 未签字 1 已签字)
        /// </summary>
        public int ESignStatus { get; set; }

        /// <summary>
        /// 电子签章账号
        /// </summary>
        public string ESignAccountId { get; set; }

        /// <summary>
        /// 电子签章在线签署地址
        /// </summary>
        public string ESignOnlineUrl { get; set; }

        /// <summary>
        /// 电子签章流程编号
        /// </summary>
        public string ESignFlowId { get; set; }

        /// <summary>
        /// 电子签章设置密码
        /// </summary>
        public string ESignPwd { get; set; }
        #endregion


        #region 实时通讯账户/即时通讯
        /// <summary>
        /// No comment or code here says what this holds; see ManagerRecordVM.
        /// </summary>
        public string HSTName { get; set; }

        /// <summary>
        /// 手机
        /// </summary>
        public string Phone { get; set; }
        #endregion
    }

    /// <summary>
    /// Rating row for display; its fields are strings apart from IsContent.
    /// </summary>
    public class ExperterRate
    {
        /// <summary>
        /// 名字
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// 电话
        /// </summary>
        public string Phone { get; set; }

        /// <summary>
        /// 公司
        /// </summary>
        public string Company { get; set; }

        /// <summary>
        /// 是否包含评语
        /// </summary>
        public int IsContent { get; set; }

        /// <summary>
        /// 总评
        /// </summary>
        public string Point { get; set; }

        /// <summary>
        /// 获取打分列表
        /// </summary>
        public List<ItemScore> LstItem = new List<ItemScore>();
    }

    /// <summary>
    /// One scored line; numbers are held as strings and must be parsed before sums.
    /// </summary>
    public class ItemScore
    {
        public string SortNumber { get; set; }

        public string ItemContent { get; set; }

        public string MaxScore { get; set; }

        /// <summary>
        /// 分数
        /// </summary>
        public string Score { get; set; }

        /// <summary>
        /// Type is a bare int with no listed values.
        /// </summary>
        public int Type { get; set; }

    }
}
