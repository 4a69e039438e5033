/*
 * Bundles expert, bid section and bidder IDs as strings with a string array arr.
 */
namespace BridaLin.QueryDTO
{
    public class RecordDto
    {
        public string experterid { get; set; }
        public string[] arr { get; set; }
        public string bidsectionid { get; set; }
        public string bidderid { get; set; }
    }
}
