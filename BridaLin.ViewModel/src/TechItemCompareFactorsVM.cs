namespace BridaLin.ViewModel
{
    /// <summary>
    /// One expert's comparison notes for one bidder on one scoring item.
    /// </summary>
    public class TechItemCompareFactorsVM
    {
        /// <summary>
        /// 投标ID
        /// </summary>
        public string BidderID { get; set; }

        /// <summary>
        /// 投标名称
        /// </summary>
        public string BidderName { get; set; }

        /// <summary>
        /// 评分项ID
        /// </summary>
        public string ItemID { get; set; }

        /// <summary>
        /// 评分项名称
        /// </summary>
        public string ItemName { get; set; }

        /// <summary>
        /// 专家ID
        /// </summary>
        public string ExpertID { get; set; }

        /// <summary>
        /// 专家名称
        /// </summary>
        public string ExpertName { get; set; }

        /// <summary>
        /// 专家对比要素
        /// </summary>
        public string FactorsCompare { get; set; }
    }
}
