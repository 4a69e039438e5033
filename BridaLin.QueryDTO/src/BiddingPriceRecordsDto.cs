/*
 * Holds one timestamped price that a bidder entered during bidding, with its source and its range
 * limit.
 */
using System;

/// <summary>
/// 竞价报价时间记录
/// </summary>
namespace BridaLin.QueryDTO
{
    public class BiddingPriceRecordsDto
    {
        public string PriceRecordsId { get; set; }
        public string BidSectionID { get; set; }
        public string BidderId { get; set; }
        public string BidderName { get; set; }
        public decimal PriceMoney { get; set; }
        public DateTime PriceTime { get; set; }
        /// <summary>
        /// This read-only string is rebuilt from PriceTime on every read. It gives year, month and
        /// day, then 24-hour time to the second. An unset PriceTime formats as DateTime.MinValue.
        /// </summary>
        public string PriceTimeStr { get { return this.PriceTime.ToString("yyyy-MM-dd HH:mm:ss"); } }
        public string CreatorId { get; set; }
        public string Creator { get; set; }
        /// <summary>
        /// 报价来源 1 手动输入 其他来自竞价都是2
        /// </summary>
        public int PriceSource { get; set; }
        /// <summary>
        /// 价格区间限制 不允许为0
        /// </summary>
        public decimal PriceRange { get; set; }
    }
}
