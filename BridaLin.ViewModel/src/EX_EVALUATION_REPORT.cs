using System;
namespace BridaLin.ViewModel {
    /// <summary>
    /// 评标报告
    /// </summary>
    public class EX_EVALUATION_REPORT {
        /// <summary>
        /// 招标项目编码
        /// </summary>
        public string TENDER_PROJECT_CODE {
            get;
            set;
        }

        /// <summary>
        /// 标段（包）编码
        /// </summary>
        public string BID_SECTION_CODE {
            get;
            set;
        }

        /// <summary>
        /// 公告ID
        /// </summary>
        public string BID_SECTION_ID {
            get;
            set;
        }

        /// <summary>
        /// 项目统一编号编码
        /// </summary>
        public string UNIFIED_DEAL_CODE {
            get;
            set;
        }

        /// <summary>
        /// 公告名称
        /// </summary>
        public string NOTICE_NAME {
            get;
            set;
        }

        /// <summary>
        /// 评标报告
        /// </summary>
        public string EVALUATION_CONTENT {
            get;
            set;
        }

        /// <summary>
        /// 报告提交时间
        /// </summary>
        public DateTime? SUBMIT_TIME {
            // The submit time and end time are nullable here, unlike the opening record. Null
            // means not set.
            get;
            set;
        }

        /// <summary>
        ///  评标委员会拟定时间限
        /// </summary>
        public DateTime? END_TIME {
            get;
            set;
        }

        /// <summary>
        /// 评标结果
        /// </summary>
        public string EVALUATION_RESULT {
            get;
            set;
        }

        /// <summary>
        /// 平台编码
        /// </summary>
        public string PLATFORM_CODE {
            get;
            set;
        }

        /// <summary>
        /// 交易数据时间戳
        /// </summary>
        public string DATA_TIMESTAMP {
            // DATA_TIMESTAMP is a string in this class but a DateTime in the opening record and
            // tender list.
            get;
            set;
        }
    }
}
