/// <summary>
/// 竞标人报价
/// </summary>
namespace BridaLin.QueryDTO
{
    /// <summary>
    /// Holds one bidder's price for a section. PriceMoney is non-nullable, so it reads 0 until it
    /// is set.
    /// </summary>
    public class BiddingBidderPriceDto
    {
        public string BidSectionID { get; set; }
        public string BidderId { get; set; }
        public decimal PriceMoney { get; set; }
    }
}
