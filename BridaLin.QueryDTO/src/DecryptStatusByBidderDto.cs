/*
 * Reports whether a bidder decrypted a file in a section, with the time and the file title.
 */
using System;

namespace BridaLin.QueryDTO
{
    public class DecryptStatusByBidderDto
    {
        public string BidderID { get; set; }
        public string SectionSourceID { get; set; }
        public int IsBidderDecrypt { get; set; }
        /// <summary>
        /// Non-nullable, so an unset time reads as DateTime.MinValue.
        /// </summary>
        public DateTime BidderDecryptTime { get; set; }
        public string FileTitle { get; set; }
    }
}
