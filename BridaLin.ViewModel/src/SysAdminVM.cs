using System;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// 系统管理员视图，字段与 SysAdminModel 一致
    /// </summary>
    [Serializable]
    public class SysAdminVM : BaseVM
    {
        public string ID { get; set; }

        public string UserCode { get; set; }

        public string UserName { get; set; }

        public string LoginID { get; set; }

        public string Telephone { get; set; }

        public string Remark { get; set; }

        public string EnterpriseID { get; set; }

        public string Creator { get; set; }

        public DateTime? CreateTime { get; set; }

        public string Updator { get; set; }

        public DateTime? UpdateTime { get; set; }
    }
}
