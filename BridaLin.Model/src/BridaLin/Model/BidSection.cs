/*
 * Holds a serializable bid section's id, number and name as plain strings.
 */
using System;

namespace BridaLin.Model
{
    [Serializable]
    public class BidSection
    {
        public string BidSectionId { get; set; }
        public string BidSectionNo { get; set; }
        public string BidSectionName { get; set; }
    }
}
