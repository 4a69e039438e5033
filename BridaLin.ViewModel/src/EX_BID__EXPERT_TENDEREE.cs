using System;
namespace BridaLin.ViewModel {
    /// <summary>
    ///  招标人组建的独立评标委员会专家库 组建的独立评标委员会专家库
    /// </summary>
    public class EX_BID__EXPERT_TENDEREE {
        /// <summary>
        /// 唯一标识，取数据的ID
        /// </summary>
        public String TENDEREE_EXPERT_ID {
            // Every field is a String, including DATA_TIMESTAMP, which is passed on as text.
            get;
            set;
        }

        /// <summary>
        /// 统一交易编码
        /// </summary>
        public String UNIFIED_DEAL_CODE {
            get;
            set;
        }

        /// <summary>
        /// 专家抽取申请
        /// </summary>
        public String EXPERTEXTRACTAPPLYID {
            get;
            set;
        }

        /// <summary>
        /// 独立评标委员会专家姓名
        /// </summary>
        public String TENDEREE_EXPERT_NAME {
            get;
            set;
        }

        /// <summary>
        /// 独立评标委员会专家身份证号
        /// </summary>
        public String ID_CARD {
            // ID_CARD and LIANXITEL hold an expert's ID number and phone number.
            get;
            set;
        }

        /// <summary>
        /// 独立评标委员会专家联系电话
        /// </summary>
        public String LIANXITEL {
            get;
            set;
        }

        /// <summary>
        /// 平台编码
        /// </summary>
        public String PLATFORM_CODE {
            get;
            set;
        }

        /// <summary>
        /// 交易数据时间戳
        /// </summary>
        public String DATA_TIMESTAMP {
            get;
            set;
        }
    }
}
