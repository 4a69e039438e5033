/*
 * Stores one result per bid section, node, expert and bidder, with audit fields. Result is free
 * text, so any pass or score meaning is decided by the code that reads it.
 */
using System;

namespace BridaLin.Model
{
    public class UserDefinedResultModel
    {
        public string ID { get; set; }
        public string BidSectionID { get; set; }
        public string EvalNodeId { get; set; }
        public string ExpertId { get; set; }
        public string BidderId { get; set; }
        public string Result { get; set; }
        public string Creator { get; set; }
        public Nullable<DateTime> CreateTime { get; set; }
        public string Updator { get; set; }
        public Nullable<DateTime> UpdateTime { get; set; }
    }
}
