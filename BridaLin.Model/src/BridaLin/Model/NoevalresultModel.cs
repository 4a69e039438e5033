/*
 * Stores one result row per bid section, step, expert and bidder, with a remark, the usual audit
 * fields and the step type repeated on the row.
 */
using System;

namespace BridaLin.Model
{
    public class NoevalresultModel
    {
        public string ID { get; set; }
        public string BidSectionID { get; set; }
        public string EvalNodeStepId { get; set; }
        public string ExpertId { get; set; }
        public string BidderId { get; set; }
        /// <summary>
        /// A nullable copy of the step type, so a row can exist without one.
        /// </summary>
        public Nullable<int> StepType { get; set; }
        public string Remark { get; set; }
        public string Creator { get; set; }
        public Nullable<System.DateTime> CreateTime { get; set; }
        public string Updator { get; set; }
        public Nullable<System.DateTime> UpdateTime { get; set; }
    }
}
