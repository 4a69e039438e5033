/*
 * Records one expert's result for one bidder at one evaluation node step, with a remark, audit
 * fields and display names for the expert, node and bidder.
 */
using System;

namespace BridaLin.ViewModel
{
    /// <summary>
    ///NoevalresultVM
    /// </summary>
    public class NoevalresultVM : BaseVM
    {
        /// <summary>
        /// Explicit empty constructor; every property is a reference or nullable type and starts
        /// null.
        /// </summary>
        public NoevalresultVM()
        {
        }

        public string ID
        {
            get;
            set;
        }

        public string BidderId
        {
            get;
            set;
        }

        public string ExpertId
        {
            get;
            set;
        }

        public string EvalNodeStepId
        {
            get;
            set;
        }

        public Nullable<int> StepType
        {
            get;
            set;
        }

        public string Remark
        {
            get;
            set;
        }

        public string Creator
        {
            get;
            set;
        }

        public Nullable<System.DateTime> CreateTime
        {
            get;
            set;
        }

        public string Updator
        {
            get;
            set;
        }

        public Nullable<System.DateTime> UpdateTime
        {
            get;
            set;
        }

        /// <summary>
        /// ExperterName, NodeName and BidderName are display copies; nothing in this class keeps
        /// them consistent with ExpertId, EvalNodeStepId and BidderId.
        /// </summary>
        public string ExperterName { get; set; }

        public string NodeName { get; set; }

        public string BidderName { get; set; }
    }
}
