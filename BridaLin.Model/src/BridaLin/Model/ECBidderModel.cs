using System;

namespace BridaLin.Model
{
    /// <summary>
    /// 投标人列表
    /// </summary>
    public class ECBidderModel
    {
        /// <summary>
        /// 主键ID
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 投标人ID
        /// </summary>
        public string BidderID { get; set; }
        /// <summary>
        /// 投标人名称
        /// </summary>
        public string BidderName { get; set; }
        /// <summary>
        /// 评审标段ID
        /// </summary>
        public string BidSectionID { get; set; }
        /// <summary>
        /// 是否限价响应结果信息
        /// </summary>
        public int IsPrePart { get; set; }
        /// <summary>
        /// 创建人
        /// </summary>
        public string Creator { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// 智能清标是否隐藏投标人
        /// </summary>
        public int IsHide { get; set; }
        /// <summary>
        /// 智能清标 是否隐藏投标人
        /// </summary>
        public bool bHide { get; set; }
        /// <summary>
        /// 序号
        /// </summary>
        public int SortNumber { get; set; }
    }
}
