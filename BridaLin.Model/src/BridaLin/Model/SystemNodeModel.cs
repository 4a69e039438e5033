/*
 * A node in a per-bid-section tree. ParentID links each node to its parent, and SysTemplateID and
 * StepID tie it to a template and a step. NodeType, SysNodeState and Level are non-nullable ints
 * that default to 0.
 */
using System;

namespace BridaLin.Model
{
    public class SystemNodeModel
    {
        public string ID { get; set; }
        public string ParentID { get; set; }
        public string SysTemplateID { get; set; }
        public string BidSectionID { get; set; }
        public string SysNodeName { get; set; }
        public Int32 NodeType { get; set; }
        public string Pre_ID { get; set; }
        public string Pre_Name { get; set; }
        public string StepID { get; set; }
        public Int32 SysNodeState { get; set; }
        public Int32 Level { get; set; }
        public string Remark { get; set; }
        public string Creator { get; set; }
        public Nullable<System.DateTime> CreateTime { get; set; }
    }
}
