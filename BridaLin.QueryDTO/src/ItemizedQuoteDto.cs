/*
 * Holds a bid section's itemised price settings: int flags for sub-item prices, hidden price and
 * price warning, nullable decimal floating and falling values, and optional attachment links with
 * a file name.
 */
using System;

namespace BridaLin.QueryDTO
{
    public class ItemizedQuoteDto
    {
        public Guid BidSectionId { get; set; }

        public int IsHaveSbuItemPrice { get; set; }

        public decimal? PriceFloating { get; set; }

        public decimal? PriceFalling { get; set; }

        public Guid? PriceAttRelaId { get; set; }

        public int PriceIsHidden { get; set; }

        public string AttFileName { get; set; }

        public Guid? NoPriceAttRelaId { get; set; }

        public int IsHavePriceWarning { get; set; }
    }
}
