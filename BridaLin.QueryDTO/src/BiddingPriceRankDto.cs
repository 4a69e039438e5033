/// <summary>
/// 竞标人报价及排名
/// </summary>
namespace BridaLin.QueryDTO
{
    /// <summary>
    /// A bidder's price with its rank and the scores computed from it; Deviation is null when none
    /// was computed.
    /// </summary>
    public class BiddingPriceRankDto
    {
        public string BidSectionID { get; set; }
        public string BidderId { get; set; }
        public decimal Price { get; set; }
        public int Rank { get; set; }
        /// <summary>
        /// 计算后的分数
        /// </summary>
        public decimal PriceScore { get; set; }
        /// <summary>
        /// 计算后的总分数
        /// </summary>
        public decimal TotalScore { get; set; }
        /// <summary>
        /// 偏差
        /// </summary>
        public decimal? Deviation { get; set; }
    }
}
