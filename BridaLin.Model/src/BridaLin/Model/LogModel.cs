using System;

namespace BridaLin.Model
{
    /// <summary>
    /// General application log entry. AppName tells apart the programs writing to the same log.
    /// </summary>
    public class LogModel
    {
        /// <summary>
        /// 日志ID
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 日志内容
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// 计算机名
        /// </summary>
        public string MachineName { get; set; }

        /// <summary>
        /// 计算机IP
        /// </summary>
        public string MachineIP { get; set; }
        /// <summary>
        /// 企业ID
        /// </summary>
        public string EnterpriseID { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        public string Creator { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateTime { get; set; }
        
        /// <summary>
        /// 程序名称
        /// </summary>
        public string AppName { get; set; }

    }
}
