/*
 * Describes one section's bidding round: quote type, bidding type, start time, duration in
 * seconds, the confirmation window, the confirmed price and the currency. The read-only string
 * properties format these values for display each time they are read.
 */
using System;

/// <summary>
/// 竞价规则
/// </summary>
namespace BridaLin.QueryDTO
{
    public class BiddingRulesDto
    {
        /// <summary>
        /// QuoteType defaults to 1 and Unit to 元, while the other ints with initialisers start at
        /// 0.
        /// </summary>
        public int QuoteType { get; set; } = 1;
        public string BidSectionID { get; set; }
        public int BiddingType { get; set; }
        public string BiddingTypeStr { get; set; }

        public DateTime BiddingBeginTime { get; set; }
        public string BeginTimeStr { get { return this.BiddingBeginTime.ToString("yyyy-MM-dd HH:mm:ss"); } }
        public int BiddingDuration { get; set; }
        /// <summary>
        /// Splits BiddingDuration into hours, minutes and seconds by integer division. For example,
        /// 3725 gives 1 hour, 2 minutes and 5 seconds, shown as "01时02分05秒".
        /// </summary>
        public string DurationStr
        {
            get
            {
                // Zero or negative durations return all zeros at once, so negative parts never
                // appear.
                if (BiddingDuration <= 0) return "00时00分00秒";
                int hour = BiddingDuration / 3600;
                int minute = (BiddingDuration - (hour * 3600)) / 60;
                int second = (BiddingDuration - (hour * 3600) - (minute * 60));
                char c = '0';
                // Values from 0 to 9 get a leading '0' through char-plus-string concatenation.
                // Hours above 99 print in full, so 360000 seconds gives "100时00分00秒".
                return (hour > 9 ? hour.ToString() : c + hour.ToString()) + "时"
                         + (minute > 9 ? minute.ToString() : c + minute.ToString()) + "分"
                         + (second > 9 ? second.ToString() : c + second.ToString()) + "秒";
            }
        }

        public int IsBidding { get; set; } = 0;
        public int? BiddingPriceType { get; set; }

        public DateTime? Createtime { get; set; }
        public string Creatorid { get; set; }
        public string Creator { get; set; }

        public int IsConfirm { get; set; } = 0;
        public DateTime ConfirmStartTime { get; set; }
        public DateTime ConfirmEndTime { get; set; }
        public string ConfirmEndTimeStr { get { return this.ConfirmEndTime.ToString("yyyy-MM-dd HH:mm:ss"); } }
        /// <summary>
        /// 确认倒计时竞价金额
        /// </summary>
        public decimal? PriceMoney { get; set; }
        /// <summary>
        /// 确认倒计时是否已经完结
        /// </summary>
        public bool IsConfirmDue { get; set; }
        /// <summary>
        /// 币种
        /// </summary>
        public string Unit { get; set; } = "元";

        /// <summary>
        /// 竞价轮数标识
        /// </summary>
        public int BiddingPriceNum { get; set; } = 0;
    }
}
