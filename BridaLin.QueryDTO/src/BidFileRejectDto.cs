/*
 * Carries one section's rejection decisions for an approval step. Each RejectionList entry flags
 * one bidder and can carry a nullable time.
 */
using System;
using System.Collections.Generic;

namespace BridaLin.QueryDTO
{
    public class BidFileRejectDto
    {
        /// <summary>
        /// 分段源标识
        /// </summary>
        public string SectionSourceID { get; set; }
        /// <summary>
        /// 是否拒绝
        /// </summary>
        public List<RejectionList> lstRejectionList = new List<RejectionList>();
        /// <summary>
        /// 审批类型（2-唱标确认；3-评率确认；5-送评审确认）
        /// </summary>
        public int AuditType { get; set; }
    }

    public class RejectionList
    {
        public string BidderID { get; set; }
        /// <summary>
        /// This is an int flag, not a bool. Other code here describes it as 0 for not rejected and
        /// 1 for rejected.
        /// </summary>
        public int IsRejection { get; set; }
        public DateTime? RejectionTime { get; set; }
    }
}
