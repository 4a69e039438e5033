using System;
namespace BridaLin.ViewModel {
    /// <summary>
    /// 开标记录
    /// </summary>
    public class EX_BID_OPENING_RECORD {

        /// <summary>
        /// 招标项目编码
        /// </summary>
        public string TENDER_PROJECT_CODE {
            get;
            set;
        }
        /// <summary>
        /// 公告ID
        /// </summary>
        public string BID_SECTION_ID {
            // The summary calls this the notice ID, although the name says section ID.
            get;
            set;
        }

        /// <summary>
        /// 标段编码
        /// </summary>
        public string BID_SECTION_CODES {
            // BID_SECTION_CODES is plural. It may carry more than one section code in a single
            // string.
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
        /// 监督人
        /// </summary>
        public string Inspector {
            get;
            set;
        }

        /// <summary>
        /// 业主代表
        /// </summary>
        public string YeZhuRep {
            get;
            set;
        }

        /// <summary>
        ///  唱标人
        /// </summary>
        public string ChangBiaoRen {
            get;
            set;
        }

        /// <summary>
        ///  记标人
        /// </summary>
        public string JiBiaoRen {
            get;
            set;
        }

        /// <summary>
        /// 开标记录
        /// </summary>
        public string BID_OPENING_CONTENT {
            get;
            set;
        }

        /// <summary>
        /// 开标地点
        /// </summary>
        public string BID_OPENING_ADDRESS {
            get;
            set;
        }

        /// <summary>
        /// 开标时间
        /// </summary>
        public DateTime BID_OPENING_TIME {
            // BID_OPENING_TIME and DATA_TIMESTAMP are non-nullable. An unset value is
            // DateTime.MinValue.
            get;
            set;
        }

        /// <summary>
        ///  URL地址
        /// </summary>
        public string URL {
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
        public DateTime DATA_TIMESTAMP {
            get;
            set;
        }
    }
}
