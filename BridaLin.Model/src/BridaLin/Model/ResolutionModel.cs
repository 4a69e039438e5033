/*
 * Holds a titled resolution for a bid section with its content, promoter and stage, plus a remark
 * and audit fields.
 */
using System;

namespace BridaLin.Model
{
    public class ResolutionModel
    {
        public string ID { get; set; }
        public string BidSectionID { get; set; }
        public string Title { get; set; }
        public string Content { get; set; }
        public string Promoter { get; set; }
        /// <summary>
        /// Stage is a string, not a number, so any comparison of stages is textual.
        /// </summary>
        public string Stage { get; set; }
        public string Creator { get; set; }
        public Nullable<System.DateTime> CreateTime { get; set; }
        public string Updator { get; set; }
        public Nullable<System.DateTime> UpdateTime { get; set; }
        public string Remark { get; set; }
    }
}
