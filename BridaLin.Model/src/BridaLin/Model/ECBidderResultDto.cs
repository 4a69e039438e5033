using System.Collections.Generic;

namespace BridaLin.Model
{
    /// <summary>
    /// 齐标表投标人数据模型
    /// </summary>
    public class ECBidderResultDto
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
        /// 标段ID
        /// </summary>
        public string BidSectionID { get; set; }

        /// <summary>
        /// 投标人附加字段明细值列表
        /// </summary>
        public List<ECFieldResultModel> lstFieldResult = new List<ECFieldResultModel>();
    }
}
