using System;
using System.Collections.Generic;

namespace BridaLin.QueryDTO
{
    /// <summary>
    /// Query for configuration values by key and module. EnterpriseID takes one company and
    /// EnterpriseIDList takes many as Guids; the list is null unless set.
    /// </summary>
    public class SystemConfigDto
    {
        /// <summary>
        /// KEY
        /// </summary>
        public string KeyValue { get; set; }
        /// <summary>
        /// 模块
        /// </summary>
        public string Modular { get; set; }
        /// <summary>
        /// EnterpriseID
        /// </summary>
        public string EnterpriseID { get; set; }

        /// <summary>
        /// 企业ID批量
        /// </summary>
        public List<Guid> EnterpriseIDList { get; set; }
        /// <summary>
        /// 系统类型
        /// </summary>
        public string SystemType { get; set; }
    }
}
