using System;
namespace BridaLin.ViewModel {
    /// <summary>
    /// Holds one stored report entry for a bid section and step. Data carries the report body as a
    /// string.
    /// </summary>
    public class DataReportVM {
        /// <summary>
        /// 唯一ID
        /// </summary>
        public string ID {
            get;
            set;
        }
        /// <summary>
        /// 标段ID
        /// </summary>
        public string BidSectionID {
            get;
            set;
        }
        /// <summary>
        /// 步骤
        /// </summary>
        public string StepID {
            // StepID is a string, not a number, so matching on it is an exact text comparison.
            get;
            set;
        }
        /// <summary>
        /// 文件名
        /// </summary>
        public string FileName {
            get;
            set;
        }
        /// <summary>
        /// 报表数据
        /// </summary>
        public string Data {
            // The whole report payload is held in one string. The format is chosen by whoever
            // writes it.
            get;
            set;
        }
        /// <summary>
        /// 企业会员编号
        /// </summary>
        public string EnterpriseID {
            // EnterpriseID ties the report to an enterprise member number, in addition to the
            // section.
            get;
            set;
        }
        /// <summary>
        /// 创建人
        /// </summary>
        public string Creator {
            get;
            set;
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public Nullable<DateTime> CreateTime {
            get;
            set;
        }
    }
}
