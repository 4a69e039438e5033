using System;

namespace BridaLin.QueryDTO
{
    /// <summary>
    /// 系统日志交换类
    /// </summary>
    public class SystemLogDTO
    {
        /// <summary>
        /// 操作主键ID
        /// </summary>
        public string actionId { get; set; }
        /// <summary>
        /// 操作类型
        /// </summary>
        public int OperType { get; set; }
        /// <summary>
        /// 操作内容
        /// </summary>
        public string OperContent { get; set; }
        /// <summary>
        /// IP
        /// </summary>
        public string IPAddress { get; set; }
        /// <summary>
        /// MAC地址
        /// </summary>
        public string MACAddress { get; set; }
        /// <summary>
        /// 模块名称
        /// </summary>
        public string ModuleName { get; set; }
        /// <summary>
        /// 操作人Id
        /// </summary>
        public string OperUserId { get; set; }
        /// <summary>
        /// 操作人姓名
        /// </summary>
        public string OperUserName { get; set; }
        /// <summary>
        /// 操作时间
        /// </summary>
        public DateTime OperTime { get; set; }
        /// <summary>
        /// 公司Id
        /// </summary>
        public Guid CompanyId { get; set; }
        /// <summary>
        /// 公司名称
        /// </summary>
        public string CompanyName { get; set; }
    }
}
