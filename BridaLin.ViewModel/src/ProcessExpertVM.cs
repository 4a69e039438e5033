/*
 * Links an expert record to an evaluation node step within a bid section, with a step number, an
 * end flag and audit fields.
 */
using System;

namespace BridaLin.ViewModel
{
    /// <summary>
    ///ProcessExpertVM
    /// </summary>
    public class ProcessExpertVM : BaseVM
    {

        public string ID
        {
            get;
            set;
        }

        public string ExperterrecordID
        {
            get;
            set;
        }

        public string EvalNodeStepID
        {
            get;
            set;
        }

        public string Creator
        {
            get;
            set;
        }

        /// <summary>
        /// Spelled CreatTime; code that maps by property name must use this spelling.
        /// </summary>
        public Nullable<System.DateTime> CreatTime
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

        public Nullable<int> Step
        {
            get;
            set;
        }

        /// <summary>
        /// IsEnd is a nullable sbyte: it may be null or any value from -128 to 127, and an int
        /// needs a cast to fit.
        /// </summary>
        public Nullable<sbyte> IsEnd
        {
            get;
            set;
        }

        public string BidSectionID
        {
            get;
            set;
        }
    }
}
