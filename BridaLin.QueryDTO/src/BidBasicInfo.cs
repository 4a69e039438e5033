/*
 * Carries basic bidding data as plain settable properties: range, tender way and agency, quote
 * type, hosts, supervisors and opening details.
 */
using System;

namespace BridaLin.QueryDTO
{
    /// <summary>
    /// 竞价基础数据
    /// </summary>
    public class BidBasicInfo
    {
        public string BidRange { get; set; }
        public int TenderWay { get; set; }
        public string TenderAgency { get; set; }
        public int QuoteType { get; set; }
        /// <summary>
        /// Nullable, so a missing opening time stays null instead of DateTime.MinValue.
        /// </summary>
        public DateTime? OpenTime { get; set; }
        public string OpenAddress { get; set; }
        public string OpenBidHost { get; set; }
        public string EvalHost { get; set; }
        public string TenderAgencyHost { get; set; }
        public string SuperVisors { get; set; }
        public string TendWaysName { get; set; }

    }
}
