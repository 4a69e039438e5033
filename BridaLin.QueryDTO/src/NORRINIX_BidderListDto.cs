/*
 * Pairs bidders with their sign-in records under one bid section ID; both lists are null until
 * assigned.
 */
using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.QueryDTO
{
    public class NORRINIX_BidderListDto
    {
        public List<BidderVM> lstBidderVM { get; set; }

        public List<BidderRecordVM> lstBidderRecordVM { get; set; }

        public string BidSectionID { get; set; }
    }
}
