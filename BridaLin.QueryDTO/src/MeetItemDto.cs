/*
 * Identifies one conformity-review item result by step, bid, bidder, item and expert IDs, with a
 * creator and a committee type.
 */
namespace BridaLin.QueryDTO
{
    public class MeetItemDto
    {
        public string stepid { get; set; }
        public string bidid { get; set; }

        public string creator { get; set; }
        public string bidderid { get; set; }
        public string itemid { get; set; }

        public string expertid { get; set; }

        public int committeeType { get; set; }

    }
}
