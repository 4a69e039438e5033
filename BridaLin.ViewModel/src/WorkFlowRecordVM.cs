using System;

namespace BridaLin.ViewModel
{
    /// <summary>
    ///WorkFlowRecordVM
    /// </summary>
    public class WorkFlowRecordVM : BaseVM
    {

        public Guid ID
        {
            get;
            set;
        }

        public Guid BidSectionID
        {
            get;
            set;
        }

        public Nullable<Guid> StepID
        {
            get;
            set;
        }

        public string StepName
        {
            get;
            set;
        }

        public Nullable<Guid> BidderID
        {
            get;
            set;
        }

        public string BidderName
        {
            get;
            set;
        }

        public Nullable<Guid> ItemID
        {
            get;
            set;
        }

        public string ItemName
        {
            get;
            set;
        }

        public Nullable<Guid> GroupID
        {
            get;
            set;
        }

        public Nullable<Guid> ApplyID
        {
            get;
            set;
        }

        /// <summary>
        /// 申请人姓名
        /// </summary>
        public string ApplyName { get; set; }

        public Nullable<int> ApplyRole
        {
            get;
            set;
        }
        public string ApplyRoleName { get; set; }

        public Nullable<System.DateTime> ApplyTime
        {
            get;
            set;
        }

        public string ApplyReason
        {
            get;
            set;
        }

        public Nullable<Guid> AuditUserID
        {
            get;
            set;
        }

        /// <summary>
        /// 评审后的申请人姓名
        /// </summary>
        public string AuditUserName { get; set; }


        ///<summary>
        ///  评审时间
        /// </summary>
        public Nullable<System.DateTime> AuditTime { get; set; }

        public string AuditDescription
        {
            get;
            set;
        }

        /// <summary>
        /// 0  待审核，1候选通过，2确定通过，3不通过, 4重新审核，5补充入围
        /// </summary>
        public Nullable<int> AuditStatus
        {
            get;
            set;
        }

        public Nullable<int> SortNum
        {
            get;
            set;
        }

        /// <summary>
        ///  注： 0 表示 ,不是最新， 1表示, 最新。    
        /// 在流程引擎 IsCurrent 大于0 视为 "select_row" 数据
        /// </summary>
        public Nullable<int> IsCurrent
        {
            get;
            set;
        }

        /// <summary>
        ///  工作流流程状态。 init_row 初始数据
        /// </summary>
        public int WorkFlowRecordStatus { get; set; }

        /// <summary>
        /// 父ID
        /// </summary>
        public Nullable<Guid> PreviousId
        {
            get;
            set;
        }

        /// <summary>
        /// 说明上一次 ，相同节点操作时间。
        /// </summary>
        public Nullable<DateTime> PreviousAuditTime
        {
            get;
            set;
        }
        /// <summary>
        /// 说明上一次 ，相同节点意见。
        /// </summary>
        public string PreviousAuditDescription { get; set; }

        /// <summary>
        /// 说明上一次 ，相同节点操作状态。
        /// </summary>
        public Nullable<int> PreviousAuditStatus { get; set; }

        /// <summary>
        /// 是否选中
        /// </summary>
        public bool Selected { get; set; }

        /// <summary>
        /// 项目名称
        /// </summary>
        public string ProjectName { get; set; }

        /// <summary>
        /// 项目编号
        /// </summary>
        public string ProjectNum { get; set; }
        /// <summary>
        /// 标段号
        /// </summary>
        public string BidSectionNum { get; set; }
        /// <summary>
        /// 组长
        /// 姓名+结果
        /// </summary>
        public string Leader { get; set; }
        /// <summary>
        /// 组长审核结果
        /// </summary>
        public string LeaderResult { get; set; }
        /// <summary>
        /// 法务审核人
        /// 姓名+结果
        /// </summary>
        public string LegalProtection { get; set; }
        /// <summary>
        /// 法务审核结果
        /// </summary>
        public string LegalProtectionResult { get; set; }
        /// <summary>
        /// 评委主任
        /// 姓名+结果
        /// </summary>
        public string JuryDirector { get; set; }
        /// <summary>
        /// 评委主任审核结果
        /// </summary>
        public string JuryDirectorResult { get; set; }
        /// <summary>
        /// 项目编号
        /// </summary>
        public string ProjectNameNum { get; set; }
        /// <summary>
        /// 开标时间
        /// </summary>
        public Nullable<DateTime> OpenDate { get; set; }

        /// <summary>
        /// Extra display text; nothing here fills it.
        /// </summary>
        public string txtAuditSubPackAgeContent { get; set; }
        public string txtAuditSubPackAgeNameContent { get; set; }
    }
}
