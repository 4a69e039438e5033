/*
 * Holds the evaluation process for one bid item, identified by BidItemID and ProcessMode, with
 * creator and update audit fields.
 */
using System;

namespace BridaLin.ViewModel
{
    /// <summary>
    ///EvalProcessVM
    /// </summary>
    public class EvalProcessVM : BaseVM
    {


        /// <summary>
        /// Explicit empty constructor; every property starts at its default, so ProcessMode is null
        /// until assigned.
        /// </summary>
        public EvalProcessVM()
        {
        }

        public string ID
        {
            get;
            set;
        }

        public string BidItemID
        {
            get;
            set;
        }

        public Nullable<int> ProcessMode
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
    }
}
