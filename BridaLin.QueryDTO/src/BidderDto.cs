/*
 * Pairs a section source ID with a bidder ID.
 */
namespace BridaLin.QueryDTO
{
    public class BidderDto
    {
        public string sectionsourceid { get; set; }

        public string bidderid { get; set; }
    }
}
