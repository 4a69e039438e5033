/*
 * An administrator account belonging to an enterprise, with user code, display name, login ID,
 * telephone, remark and audit fields; every property is a string or a nullable time.
 */
using System;

namespace BridaLin.Model
{
    public class SysAdminModel
    {
        public string ID { get; set; }
        public string UserCode { get; set; }
        public string UserName { get; set; }
        public string LoginID { get; set; }
        public string Telephone { get; set; }
        public string Remark { get; set; }
        public string EnterpriseID { get; set; }
        public string Creator { get; set; }
        public Nullable<System.DateTime> CreateTime { get; set; }
        public string Updator { get; set; }
        public Nullable<System.DateTime> UpdateTime { get; set; }
    }
}
