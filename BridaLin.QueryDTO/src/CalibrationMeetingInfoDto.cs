using System;
using System.Collections.Generic;

namespace BridaLin.QueryDTO
{
    /// <summary>
    /// 拟定中标价数据传输类
    /// </summary>
    public class CalibrationMeetingInfoDto
    {
        /// <summary>
        /// 标段Id
        /// </summary>
        public Guid BidSectionId { get; set; }

        /// <summary>
        /// 选定的投标人ID
        /// </summary>
        public List<CalibrationMeetingItem> CalibrationMeetingList { get; set; }

        /// <summary>
        /// 是否成功
        /// </summary>
        public bool Status { get; set; }

        /// <summary>
        /// 错误信息
        /// </summary>
        public string FalseDesc { get; set; }
    }

    /// <summary>
    /// One award meeting row. MeetingResult is 1 to recommend the bidder and 0 to not recommend.
    /// FirstBidPrice and LastBidPrice are nullable decimals in yuan, so a missing round stays null
    /// rather than zero; with one round given and none for the second, LastBidPrice is null. The
    /// Guid ids default to Guid.Empty and the times to DateTime.MinValue when unset. FailureReason
    /// holds text for a failed row.
    /// </summary>
    public class CalibrationMeetingItem
    {
        /// <summary>
        /// 主键
        /// </summary>
        public Guid CalibrationMeetingId { get; set; }

        /// <summary>
        /// 评标报告是否推荐施工单位为中标候选单位。可选值：1表示推荐；0表示不推荐
        /// </summary>
        public int MeetingResult { get; set; }

        /// <summary>
        /// 中标候选人名称
        /// </summary>
        public string BidderName { get; set; }

        /// <summary>
        /// 中标候选人企业ID
        /// </summary>
        public Guid BidCompanyId { get; set; }

        /// <summary>
        /// 会议序号
        /// </summary>
        public int MeetingNumber { get; set; }

        /// <summary>
        /// 一次报价(元)
        /// </summary>
        public decimal? FirstBidPrice { get; set; }

        /// <summary>
        /// 二次报价(元)
        /// </summary>
        public decimal? LastBidPrice { get; set; }

        /// <summary>
        /// 附件ID
        /// </summary>
        public Guid AttRelaId { get; set; }

        /// <summary>
        /// 标段ID
        /// </summary>
        public Guid BidSectionId { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        public Guid Creator { get; set; }

        /// <summary>
        /// 创建人姓名
        /// </summary>
        public string CreateName { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        public DateTime UpdateTime { get; set; }

        /// <summary>
        /// 失败原因
        /// </summary>
        public string FailureReason { get; set; }
    }
}
