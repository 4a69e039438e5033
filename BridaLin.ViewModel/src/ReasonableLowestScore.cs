/*
 * Pairs a bidder with a total score, a pass flag and an amount; unset decimals read as 0 and
 * isPass as false.
 */
namespace BridaLin.ViewModel
{
    public class ReasonableLowestScore
    {
        public string BidderName { get; set; }
        public string BidderID { get; set; }
        public decimal SumScore { get; set; }
        public bool isPass { get; set; }

        public decimal BidderAmount { get; set; }
    }
}
