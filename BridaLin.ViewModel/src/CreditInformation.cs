using System;
namespace BridaLin.ViewModel {
    /// <summary>
    /// 信用信息json需要返回对象
    /// </summary>
    public class CreditInformation {
        /// <summary>
        /// One credit-score record for a bidder, returned as JSON.
        /// </summary>
        public string BidderID {
            get;
            set;
        }
        /// <summary>
        /// 单位机构编号组织机构代码或统一社会信用代码
        /// </summary>
        public string UnitOrgNum {
            get;
            set;
        }
        /// <summary>
        /// 单位名称
        /// </summary>
        public string DanWeiName {
            get;
            set;
        }
        /// <summary>
        /// 是否是联合体成员（0为否1为是）
        /// </summary>
        public string IsLD {
            // IsLD is a string flag, "0" or "1", not a bool.
            get;
            set;
        }
        /// <summary>
        /// 扣分
        /// </summary>
        public decimal KouFen {
            // KouFen is a decimal score. It is never null and defaults to 0.
            get;
            set;
        }
        /// <summary>
        /// 具体措施开始时间yyyy-MM-dd HH:mm:ss
        /// </summary>
        public DateTime TZStartDate {
            // The dates are non-nullable DateTime. An unset value is DateTime.MinValue, not null,
            // and the format in the summary applies only when the date is written as text.
            get;
            set;
        }
        /// <summary>
        /// 具体措施结束时间yyyy-MM-dd HH:mm:ss
        /// </summary>
        public DateTime TZEndDate {
            get;
            set;
        }
        /// <summary>
        /// 登记人员姓名
        /// </summary>
        public string DJR_Name {
            get;
            set;
        }
        /// <summary>
        /// 登记日期yyyy-MM-dd HH:mm:ss
        /// </summary>
        public DateTime DJR_Date {
            get;
            set;
        }
        /// <summary>
        /// 记分部门
        /// </summary>
        public string PunishDepartment {
            get;
            set;
        }
        /// <summary>
        /// 记分原因
        /// </summary>
        public string DJR_Reason {
            get;
            set;
        }
    }
}
