/*
 * Pairs a bid section id with a company's id and name, plus an integer IndentType.
 */
namespace BridaLin.Model
{
    public class PlatformFeeModel
    {
        public string BidSectionID { get; set; }
        public string CompanyId { get; set; }
        public string CompanyName { get; set; }
        public int IndentType { get; set; }
    }
}
