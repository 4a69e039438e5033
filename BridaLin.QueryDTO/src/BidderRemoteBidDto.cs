/*
 * Request parameters for fetching bidders: a section ID, an IsPrePart integer and an enterprise
 * ID.
 */
namespace BridaLin.QueryDTO
{
    /// <summary>
    /// 获取投标人参数
    /// </summary>
    public class BidderRemoteBidDto
    {
        public string BidSectionID { get; set; }

        public int IsPrePart { get; set; }

        /// <summary>
        /// 企业ID
        /// </summary>
        public string EnterpriseID { get; set; }
    }
}
