using System;
using BridaLin.ViewModel;

namespace BridaLin.Model
{
    /// <summary>
    /// 投标人的报名信息
    /// </summary>
    public class BidderRegistRecordModel
    {
        /// <summary>
        /// 项目ID
        /// </summary>
        public string ProjectId { get; set; }

        /// <summary>
        /// 报名的投标人Id
        /// </summary>
        public string BidderId { get; set; }

        /// <summary>
        /// 报名投标人名称
        /// </summary>
        public string BidderName { get; set; }

        /// <summary>
        /// 投标保证金金额
        /// </summary>
        public decimal? PriceMoney { get; set; }

        /// <summary>
        /// 报名状态
        /// </summary>
        public int? PreAuditStatus { get; set; }

        /// <summary>
        /// 报名失败原因
        /// </summary>
        public string PreAuditDesc { get; set; }

        /// <summary>
        /// 报名审核时间
        /// </summary>
        public DateTime? PreAuditTime { get; set; }

        /// <summary>
        /// 是否中标候选人
        /// </summary>
        public int? IsWinBid { get; set; }

        /// <summary>
        /// 中标候选人顺序
        /// </summary>
        public int? PreWinnerRank { get; set; }
    }
}
