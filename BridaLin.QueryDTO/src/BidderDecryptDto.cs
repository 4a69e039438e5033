/*
 * Names one bidder's file of a given type in a section.
 */
namespace BridaLin.QueryDTO
{
    public class BidderDecryptDto
    {
        public string SectionSourceID { get; set; }

        public string BidderID { get; set; }

        public int AttFileType { get; set; }

    }
}
