/*
 * An enterprise-level node definition with a name, type and audit fields; SystemNodeModel carries
 * a SysTemplateID for such templates.
 */
using System;

namespace BridaLin.Model
{
    public class SystemNodeTemplateModel
    {
        public string ID { get; set; }
        public string EnterpriseID { get; set; }
        public string SysNodeName { get; set; }
        public Int32 NodeType { get; set; }
        public string Remark { get; set; }
        public string Creator { get; set; }
        public Nullable<System.DateTime> CreateTime { get; set; }
    }
}
