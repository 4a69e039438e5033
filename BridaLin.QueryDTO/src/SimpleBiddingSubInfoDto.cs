/*
 * Pairs a bidding sub-info Guid identifier with a business license number string.
 */
using System;

namespace BridaLin.QueryDTO
{
    public class SimpleBiddingSubInfoDto
    {
        public Guid BiddingSubInfoId { get; set; }

        public string BusinessLicenseNo { get; set; }
    }
}
