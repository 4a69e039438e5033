/*
 * Defines one column of an opening list for a bid section, keyed by FieldID and belonging to a
 * list through ListID, with a name, sort order, type, unit and display flag.
 */
using System;

namespace BridaLin.Model
{
    public class OpenListFieldModel
    {
        public string FieldID { get; set; }
        public string ListID { get; set; }
        public string BidSectionID { get; set; }
        public string FieldName { get; set; }
        public Nullable<int> SortNumber { get; set; }
        public Nullable<int> FieldType { get; set; }
        /// <summary>
        /// Defaults to 1, so a new field is displayed unless it is set otherwise, and unlike the
        /// nullable flags beside it, it can never be null.
        /// </summary>
        public int IsDisplay { get; set; } = 1;
        public string Creator { get; set; }
        public Nullable<System.DateTime> CreateTime { get; set; }
        public string Updator { get; set; }
        public Nullable<System.DateTime> UpdateTime { get; set; }
        public Nullable<int> IsBiderField { get; set; }
        public string Remark { get; set; }
        public string Unit { get; set; }
    }
}
