using System;
namespace BridaLin.ViewModel {
    /// <summary>
    /// 中标候选人
    /// </summary>
    public class EX_TENDER_CANDIDATE {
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
        /// 项目统一编号编码
        /// </summary>
        public string UNIFIED_DEAL_CODE {
            get;
            set;
        }

        /// <summary>
        /// 评标报告那里的ID
        /// </summary>
        public string BIDCANDIDATEID {
            // BIDCANDIDATEID is the ID taken from the evaluation report. SECTIONID is the notice
            // ID.
            get;
            set;
        }

        /// <summary>
        /// TENDER_PROJECT_ID has no summary and is separate from TENDER_PROJECT_CODE.
        /// </summary>
        public string TENDER_PROJECT_ID {
            get;
            set;
        }

        /// <summary>
        /// 公告ID
        /// </summary>
        public string SECTIONID {
            get;
            set;
        }

        /// <summary>
        /// 独立母型ID
        /// </summary>
        public string BIDDER_GUID {
            get;
            set;
        }
        /// <summary>
        /// 中标侯选人名称
        /// </summary>
        public string WIN_CANDIDATE_NAME {
            get;
            set;
        }

        /// <summary>
        /// 是否联合体
        /// </summary>
        public string IsLHT {
            // IsLHT is a string flag. LHTDanWeiName lists the member units when the candidate is a
            // consortium.
            get;
            set;
        }

        /// <summary>
        /// 联合体成员单位
        /// </summary>
        public string LHTDanWeiName {
            get;
            set;
        }

        /// <summary>
        ///  投标人编码类型
        /// </summary>
        public string BIDDER_CODE_TYPE {
            get;
            set;
        }
        /// <summary>
        /// 中标候选人统一社会信用代码
        /// </summary>
        public string WIN_CANDIDATE_CODE {
            get;
            set;
        }

        /// <summary>
        /// 投标人类型
        /// </summary>
        public string BIDDER_ROLE {
            get;
            set;
        }

        /// <summary>
        /// 中标候选人排名顺序
        /// </summary>
        public int WIN_CANDIDATE_ORDER {
            // WIN_CANDIDATE_ORDER is a non-nullable int, so an unset rank is 0.
            get;
            set;
        }
        /// <summary>
        /// 是否下浮标
        /// </summary>
        public string IS_FLOAT_RATE {
            get;
            set;
        }

        /// <summary>
        /// 中标候选人评标结果
        /// </summary>
        public string EVALUATION_RESULT {
            get;
            set;
        }

        /// <summary>
        /// 投标价格
        /// </summary>
        public decimal BID_PRICE {
            // The three prices are non-nullable decimals. A missing price is 0, which looks the
            // same as a zero bid.
            get;
            set;
        }

        /// <summary>
        /// 评标价格
        /// </summary>
        public decimal EVALUATION_PRICE {
            get;
            set;
        }

        /// <summary>
        /// 中标价格
        /// </summary>
        public decimal WIN_PRICE {
            get;
            set;
        }

        /// <summary>
        /// 交易币种
        /// </summary>
        public string PRICE_CURRENCY {
            get;
            set;
        }

        /// <summary>
        ///  交易单位
        /// </summary>
        public string PRICE_UINT {
            get;
            set;
        }

        /// <summary>
        /// 工期
        /// </summary>
        public decimal Last_GongQi {
            // Last_GongQi is the work period, held as a decimal. Its unit is not stated here.
            get;
            set;
        }

        /// <summary>
        /// 项目经理姓名
        /// </summary>
        public string MANAGERNAME {
            get;
            set;
        }

        /// <summary>
        /// 项目经理证号
        /// </summary>
        public string MANAGERCERTINUM {
            get;
            set;
        }

        /// <summary>
        /// 执业资质证书编号
        /// </summary>
        public string CERTIFICATENUM {
            get;
            set;
        }

        /// <summary>
        /// 职称名称
        /// </summary>
        public string DUTYNAME {
            get;
            set;
        }

        /// <summary>
        /// 职称证书编号
        /// </summary>
        public string DUTYCERTINUM {
            get;
            set;
        }

        /// <summary>
        ///  平台编码
        /// </summary>
        public string PLATFORM_CODE {
            get;
            set;
        }

        /// <summary>
        /// 交易数据时间戳
        /// </summary>
        public DateTime? DATA_TIMESTAMP {
            // DATA_TIMESTAMP is nullable here, but non-nullable in the tender list.
            get;
            set;
        }
    }
}
