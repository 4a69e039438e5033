using System;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// 日志记录视图
    /// </summary>
    public class LogVM : BaseVM
    {
        /// <summary>
        /// String key like the other models.
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 日志主题
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// 机器名称
        /// </summary>
        public string MachineName { get; set; }

        /// <summary>
        /// 机器IP
        /// </summary>
        public string MachineIP { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        public string Creator { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateTime { get; set; }

        /// <summary>
        /// 企业id
        /// </summary>
        public string EnterpriseID { get; set; }

        /// <summary>
        /// 应用程序名称
        /// </summary>
        public string AppName { get; set; }
    }
}
