using System;
using System.Collections.Generic;

namespace BridaLin.QueryDTO
{
    /// <summary>
    /// 评标-》定标失败原因设置
    /// </summary>
    public class SureBidMeetingDto
    {
        /// <summary>
        /// 定标会议Id
        /// </summary>
        public string MeetingId { get; set; }
        /// <summary>
        /// 开标日期
        /// </summary>
        public DateTime MeetingDate { get; set; }
        /// <summary>
        /// 评标结果类型(0 低于 1430 不合理 2 合理 3 其他)
        /// </summary>
        public int ResultType { get; set; }
        /// <summary>
        /// 处理比例(0 低于30% 不合理 3 其他)
        /// </summary>
        public Nullable<int> PriceType { get; set; }
        /// <summary>
        /// 失败原因
        /// </summary>
        public string FailBidCause { get; set; }
        /// <summary>
        /// 附件Id
        /// </summary>
        public string MeetAttRelaId { get; set; }
        /// <summary>
        /// 文件名称
        /// </summary>
        public string MeetAttFileName { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// 创建人Id
        /// </summary>
        public string CreatorId { get; set; }
        /// <summary>
        /// 创建人
        /// </summary>
        public string Creator { get; set; }
        /// <summary>
        /// 标段
        /// </summary>
        public string BidSectionID { get; set; }
        /// <summary>
        /// 价格单位
        /// </summary>
        public string PriceUnit { get; set; }
        /// <summary>
        /// 是否确认名次
        /// </summary>
        public int MeetNo { get; set; } = 1;
        /// <summary>
        /// 确认名次截至时间
        /// </summary>
        public Nullable<DateTime> ConfirmEndTime { get; set;}
        /// <summary>
        /// 附件Id
        /// </summary>
        public string QuotaAttRelaId { get; set; }
        /// <summary>
        /// 文件名称
        /// </summary>
        public string QuotaAttFileName { get; set; }
        /// <summary>
        /// 竞价开始时间
        /// </summary>
        public Nullable<DateTime> BiddingBeginTime { get; set; }
        /// <summary>
        /// 竞价时长
        /// </summary>
        public Nullable<int> BiddingDuration { get; set; }
        /// <summary>
        /// 参与竞价需提供的最低报价类型
        /// </summary>
        public Nullable<int> BiddingPriceType { get; set; }
        /// <summary>
        /// 参与竞价的最终报价数量
        /// </summary>
        public int BiddingPriceNum { get; set; } = 0;
        /// <summary>
        /// 中标候选人
        /// </summary>
        public List<string> WinnerBidders { get; set; }
    }
}
