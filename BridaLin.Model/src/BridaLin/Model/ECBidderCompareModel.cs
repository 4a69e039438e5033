using System.Collections.Generic;

namespace BridaLin.Model
{
    /// <summary>
    /// One bidder's column in the comparison table: field definitions and their values.
    /// </summary>
    public class ECBidderCompareModel
    {

        /// <summary>
        /// 投标人ID
        /// </summary>
        public string BidderID { get; set; }
        /// <summary>
        /// 投标人名称
        /// </summary>
        public string BidderName { get; set; }
        /// <summary>
        /// 投标人附加字段
        /// </summary>
        public List<ECFieldInfoModel> lstField { get; set; }

        /// <summary>
        /// 投标人附加字段明细值列表
        /// </summary>
        public List<ECFieldResultModel> lstFieldResult { get; set; }
    }
}
