/*
 * Carries one bidder's id, name, final score and attachment references as a plain settable record;
 * the final score is kept as a string, not a number.
 */
namespace BridaLin.Model
{
    public class BidderEvalResultNORRINIX
    {
        public string BidderId { get; set; }

        public string BidderName { get; set; }

        public string SWB_Final_Score { get; set; }
        //附件
        public string AttPath { get; set; }
        public string AttViewName { get; set; }
        public string GCLQD_AttRelaId { get; set; }

        public int IsFeiBiao { get; set; }
    }
}
