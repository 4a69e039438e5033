/*
 * One configuration entry scoped to an enterprise and a module. It holds a Parameter string and a
 * Value string, plus a remark and audit fields.
 */
using System;

namespace BridaLin.Model
{
    public class SystemConfigModel
    {
        public string ID { get; set; }
        public string Value { get; set; }
        public string Parameter { get; set; }
        public string Modular { get; set; }
        public string Remark { get; set; }
        public string EnterpriseID { get; set; }
        public string Creator { get; set; }
        public Nullable<System.DateTime> CreateTime { get; set; }
        public string Updator { get; set; }
        public Nullable<System.DateTime> UpdateTime { get; set; }
    }
}
