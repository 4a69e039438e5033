using System;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// 系统配置视图，字段与 SystemConfigModel 一致
    /// </summary>
    [Serializable]
    public class SystemConfigVM : BaseVM
    {
        public string ID { get; set; }

        public string Value { get; set; }

        public string Parameter { get; set; }

        public string Modular { get; set; }

        public string Remark { get; set; }

        public string EnterpriseID { get; set; }

        public string Creator { get; set; }

        public DateTime? CreateTime { get; set; }

        public string Updator { get; set; }

        public DateTime? UpdateTime { get; set; }
    }
}
