/*
 * Holds the evaluation process configuration of one bid section, chiefly ProcessType, together
 * with creator and update audit fields.
 */
using System;

namespace BridaLin.ViewModel
{
    public class EvalProcessConfigVM : BaseVM
    {
        public string ID
        {
            get;
            set;
        }

        /// <summary>
        /// 投标项ID
        /// </summary>
        public string BidSectionID
        {
            get;
            set;
        }

        /// <summary>
        /// 1,首个响应表。2，第一个响应表、带摘要的投标说明表
        /// </summary>
        public Nullable<int> ProcessType
        {
            // Nullable, so an unconfigured section reads as null rather than 1 or 2.
            get;
            set;
        }

        public string Creator
        {
            get;
            set;
        }

        /// <summary>
        /// The audit timestamps are nullable and stay null until set.
        /// </summary>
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
