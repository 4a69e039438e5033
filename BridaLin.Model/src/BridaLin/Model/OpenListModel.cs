/*
 * The header of an opening list for one bid section, with a stage number, a submitted flag and
 * audit fields; field rows point to it through ListID.
 */
using System;

namespace BridaLin.Model
{
    public class OpenListModel
    {
        public string ListID { get; set; }
        public string BidSectionID { get; set; }
        public Nullable<int> StageNum { get; set; }
        public string Remark { get; set; }
        public Nullable<int> IsSubmit { get; set; }
        public string Creator { get; set; }
        public Nullable<System.DateTime> CreateTime { get; set; }
        public string Updator { get; set; }
        public Nullable<System.DateTime> UpdateTime { get; set; }
    }
}
