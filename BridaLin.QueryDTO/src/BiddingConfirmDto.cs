/*
 * Records one bidder's confirmation of a bidding result: the price and its unit, an explanation,
 * two attachment relation IDs with their names, and who created the record and when.
 */
using System;

/// <summary>
/// 竞价确认相关
/// </summary>
namespace BridaLin.QueryDTO
{
    public class BiddingConfirmDto
    {
        public string RecordId { get; set; }
        public string BidSectionID { get; set; }
        public string BidderId { get; set; }
        public string BidderName { get; set; }
        public decimal? PriceMoney { get; set; }
        public string PriceUnit { get; set; }
        public string Explain { get; set; }
        public string PriceAttRelaId { get; set; }
        public string PriceAttFileName { get; set; }
        public string QuoteAttRelaId { get; set; }
        public string QuoteAttRelaName { get; set; }
        public DateTime? ConfirmDate { get; set; }
        /// <summary>
        /// IsConfirm starts at 0. ConfirmDate is nullable and stays null until it is assigned.
        /// </summary>
        public int IsConfirm { get; set; } = 0;
        public DateTime CreateTime { get; set; }
        public string CreatorId { get; set; }
        public string Creator { get; set; }
    }
}
