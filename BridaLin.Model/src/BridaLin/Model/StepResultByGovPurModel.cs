using System;

namespace BridaLin.Model
{
    /// <summary>
    /// 政府采购环节汇总结果
    /// </summary>
    public class StepResultByGovPurModel
    {
        /// <summary>
        /// ID
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 评审项ID
        /// </summary>
        public string ItemID { get; set; }

        /// <summary>
        /// 环节ID
        /// </summary>
        public string StepID { get; set; }

        /// <summary>
        /// 环节名称
        /// </summary>
        public string StepName { get; set; }

        /// <summary>
        /// 环节序号
        /// </summary>
        public int? StepSortNum { get; set; }

        /// <summary>
        /// 环节类型
        /// </summary>
        public int StepType { get; set; }

        /// <summary>
        /// 投标人ID
        /// </summary>
        public string BidderID { get; set; }

        /// <summary>
        /// 投标人名称
        /// </summary>
        public string BidderName { get; set; }

        /// <summary>
        /// 标段ID
        /// </summary>
        public string BidSectionID { get; set; }

        /// <summary>
        /// 平均分
        /// </summary>
        public decimal AverageScore { get; set; }
    }
}
