using System;

namespace BridaLin.Model
{
    /// <summary>
    /// ServerLog 服务端日志模块
    /// </summary>
    public class ExceptionLogModel
    {
        /// <summary>
        /// 唯一ID
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 企业ID
        /// </summary>
        public string EnterpriseID { get; set; }

        /// <summary>
        /// 标段ID
        /// </summary>
        public string FormID { get; set; }

        /// <summary>
        /// 异常描述(自定义说明)
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// 异常功能名称(方法名)
        /// </summary>
        public string MethodName { get; set; }

        /// <summary>
        /// 用户的计算机名(非IP)
        /// </summary>
        public string MachineName { get; set; }

        /// <summary>
        /// 用户的计算机IP
        /// </summary>
        public string MachineIP { get; set; }

        /// <summary>
        /// 创建者
        /// </summary>
        public string Creator { get; set; }

        /// <summary>
        /// 创建时间(室内数据库的服务器时间)
        /// </summary>
        public DateTime? CreateTime { get; set; }
    }
}
