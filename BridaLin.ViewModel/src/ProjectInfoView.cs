using System;
namespace BridaLin.ViewModel {
    /// <summary>
    /// 项目信息
    /// </summary>
    public class ProjectInfoView {
        /// <summary>
        /// 序号，用于生成项目里的显示
        /// </summary>
        public string SortNumber {
            // Most fields here are strings, dates included, so they carry preformatted display
            // text, not parsed values.
            get;
            set;
        }
        /// <summary>
        /// 工程ID
        /// </summary>
        public string TendProjectId {
            get;
            set;
        }
        /// <summary>
        /// 工程编号
        /// </summary>
        public string TendProjectNo {
            get;
            set;
        }
        /// <summary>
        /// 工程名称
        /// </summary>
        public string TendProjectName {
            get;
            set;
        }
        /// <summary>
        /// 招标人
        /// </summary>
        public string TenderName {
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
        /// 标段编号
        /// </summary>
        public string BidSectionNum {
            get;
            set;
        }
        /// <summary>
        /// 标段名称
        /// </summary>
        public string BidSectionName {
            get;
            set;
        }
        /// <summary>
        /// 开标时间
        /// </summary>
        public string OpenDate {
            // OpenDate, SubmitEndDate and OpenDecipheringTime are strings. Ordering or comparing
            // them is text ordering, not time ordering.
            get;
            set;
        }
        /// <summary>
        /// 是否资审
        /// </summary>
        public string IsPreQual {
            get;
            set;
        }
        /// <summary>
        /// 是否(00334902)
        /// </summary>
        public string Number {
            // The code in this summary is kept as it stands. The string value is the flag.
            get;
            set;
        }
        /// <summary>
        /// 是否使用ca
        /// </summary>
        public int IsUseCA {
            // IsUseCA is a non-nullable int here, while it is nullable in BidSectionExport, so a
            // null there becomes a value here only through whatever mapping sets it.
            get;
            set;
        }

        /// <summary>
        /// 工程统一编号
        /// </summary>
        public string UNIFIED_DEAL_CODE {
            get;
            set;
        }

        /// <summary>
        /// 是否依法必招
        /// </summary>
        public Nullable<int> IsBiddingByLaw {
            get;
            set;
        }

        /// <summary>
        /// 工程类别（工程属性）
        /// </summary>
        public string ProjectType {
            get;
            set;
        }

        /// <summary>
        /// 投标截止时间
        /// </summary>
        public string SubmitEndDate {
            get;
            set;
        }

        /// <summary>
        /// 是否二阶段（01209002）是、否
        /// </summary>
        public string IsSecondBid {
            // The summary lists yes and no as the values, held as strings.
            get;
            set;
        }

        /// <summary>
        /// 开标解密截止时间
        /// </summary>
        public string OpenDecipheringTime {
            get;
            set;
        }

        /// <summary>
        /// 项目性质字段ProjectProperty
        /// </summary>
        public string ProjectProperty {
            get;
            set;
        }

        /// <summary>
        /// 该标段是否已开标，如果开标为1，否则为0
        /// </summary>
        public int IsOpenOver {
            // This is 1 once the section has opened and 0 otherwise. A new instance reads as not
            // opened.
            get;
            set;
        }

        /// <summary>
        /// 前台展示给招标人看的标段名称：标段名称+标段编号处理后的拼接值
        /// </summary>
        public string ProjectNameWithBidNum {
            // This holds the section name joined with the processed section number. It is set by
            // the caller, not computed here.
            get;
            set;
        }

        /// <summary>
        /// 评标标段编号
        /// </summary>
        public string EvalSectionID {
            get;
            set;
        }

    }
}
