/*
 * Stores one expert's result for one bidder at a user-defined evaluation node of a bid section,
 * with audit fields.
 */
using System;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// UserDefinedResultVM
    /// </summary>
    public class UserDefinedResultVM : BaseVM
    {
        public string ID { get; set; }

        public string BidSectionID { get; set; }

        public string EvalNodeId { get; set; }

        public string ExpertId { get; set; }

        public string BidderId { get; set; }

        /// <summary>
        /// Result is free text; no format is enforced here.
        /// </summary>
        public string Result { get; set; }

        public string Creator { get; set; }

        public Nullable<System.DateTime> CreateTime { get; set; }

        public string Updator { get; set; }

        public Nullable<System.DateTime> UpdateTime { get; set; }
    }
}
