/*
 * Holds one bidder's value for one opening-list field in a bid section, stored as text whatever
 * the field's type, with its own submitted flag.
 */
using System;

namespace BridaLin.Model
{
    public class OpenListResultModel
    {
        public string ID { get; set; }
        public string FieldID { get; set; }
        public string BidderID { get; set; }
        public string BidSectionID { get; set; }
        public string Value { get; set; }
        public Nullable<int> IsSubmit { get; set; }
        public string Remark { get; set; }
        public string Creator { get; set; }
        public Nullable<System.DateTime> CreateTime { get; set; }
        public string Updator { get; set; }
        public Nullable<System.DateTime> UpdateTime { get; set; }
    }
}
