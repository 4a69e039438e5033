/*
 * Holds one bidder's evaluation result for one step of a bid section, combining step, bidder,
 * score, ranking and amount fields for display or reporting. Scores are strings, rankings are
 * plain integers and amounts are nullable decimals, so callers convert where they compute.
 */
using System;

namespace BridaLin.ViewModel
{
    public class EvalBidResultVM : BaseVM
    {
        public string ID
        {
            get;
            set;
        }

        public string BidSectionID
        {
            get;
            set;
        }

        public string StepID
        {
            get;
            set;
        }

        public string StepName
        {
            get;
            set;
        }

        public Nullable<int> StepType
        {
            get;
            set;
        }

        public string BidderID
        {
            get;
            set;
        }

        public string BidderName
        {
            get;
            set;
        }

        /// <summary>
        /// IsPass and IsPassText are separate values; nothing in this class keeps the text in step
        /// with the number.
        /// </summary>
        public Nullable<int> IsPass
        {
            get;
            set;
        }

        public string IsPassText
        {
            get;
            set;
        }

        /// <summary>
        /// Score, SumScore, MaxScore and MinScore are strings, so ordering them as text is not
        /// numeric: "9" sorts after "10". Parse them before comparing or ranking.
        /// </summary>
        public string Score
        {
            get;
            set;
        }

        public string SumScore
        {
            get;
            set;
        }

        public string MaxScore
        {
            get;
            set;
        }

        public string MinScore
        {
            get;
            set;
        }

        public string ZwzValue
        {
            get;
            set;
        }

        public string ZwzPrice
        {
            get;
            set;
        }

        public string CValue
        {
            get;
            set;
        }

        /// <summary>
        /// Ranking and FinalRanking are non-nullable, so an unset rank reads as 0 and cannot be
        /// told apart from an explicit 0.
        /// </summary>
        public int Ranking
        {
            get;
            set;
        }

        public Nullable<decimal> BidAmount
        {
            get;
            set;
        }

        public string Remark
        {
            get;
            set;
        }

        public Nullable<int> StepSortNum
        {
            get;
            set;
        }

        public Nullable<int> StageNum
        {
            get;
            set;
        }

        public int MeetType
        {
            get;
            set;
        }

        public string Creator
        {
            get;
            set;
        }

        public Nullable<System.DateTime> CreateTime
        {
            get;
            set;
        }

        public int FinalRanking
        {
            get;
            set;
        }

        /// <summary>
        /// BidAmount, BidderAmount and DiscountBidderAmount are independent nullable decimals.
        /// DiscountRatio is not applied anywhere in this class, so any discounted amount has to be
        /// filled in by the caller.
        /// </summary>
        public Nullable<decimal> BidderAmount
        {
            get;
            set;
        }


        public Nullable<decimal> DiscountRatio
        {
            get;
            set;
        }

        public Nullable<decimal> DiscountBidderAmount
        {
            get;
            set;
        }
        public string wscore { get; set; }
    }
}
