/*
 * Meeting values the workspace reads from SureBidMeetingDto to pick the re-quotation page.
 * The values are inferred from the callers (no caller elsewhere fixes them).
 */
namespace BridaLin.BidMaker.UI.UserControls
{
    /// <summary>
    /// 报价方式（SureBidMeetingDto.PriceType）
    /// </summary>
    public enum TenderMeetingQuotePriceType
    {
        /// <summary>
        /// 竞价
        /// </summary>
        BiddingPrice = 1,

        /// <summary>
        /// 报价
        /// </summary>
        OfferThePrice = 2
    }
}
