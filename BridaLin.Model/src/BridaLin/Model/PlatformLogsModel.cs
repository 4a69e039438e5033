namespace BridaLin.Model
{
    /// <summary>
    /// 平台日志表
    /// </summary>
    public class PlatformLogsModel
    {
        /// <summary>
        /// 日志地址
        /// </summary>
        public string LoggUrl { get; set; }

        /// <summary>
        /// 企业Id
        /// </summary>
        public string comId { get; set; }

        /// <summary>
        /// 企业名称
        /// </summary>
        public string comName { get; set; }

        /// <summary>
        /// 用户Id
        /// </summary>
        public string userId { get; set; }

        /// <summary>
        /// 用户名称
        /// </summary>
        public string userName { get; set; }

        /// <summary>
        /// 业务类型
        /// </summary>
        public string businessType { get; set; }

        /// <summary>
        /// 请求地址
        /// </summary>
        public string requestUrl { get; set; }

        /// <summary>
        /// 参数
        /// </summary>
        public string parameter { get; set; }

        /// <summary>
        /// 方法
        /// </summary>
        public string method { get; set; }

        /// <summary>
        /// ip
        /// </summary>
        public string ip { get; set; }

        /// <summary>
        /// 响应结果
        /// </summary>
        public string response { get; set; }

        /// <summary>
        /// 请求时间
        /// </summary>
        public string requestTime { get; set; }

        /// <summary>
        /// 预留字段1
        /// </summary>
        public string reserved1 { get; set; }

        /// <summary>
        /// 预留字段2
        /// </summary>
        public string reserved2 { get; set; }

        /// <summary>
        /// 预留字段3
        /// </summary>
        public string reserved3 { get; set; }

        /// <summary>
        /// 预留字段4
        /// </summary>
        public string reserved4 { get; set; }
    }
}
