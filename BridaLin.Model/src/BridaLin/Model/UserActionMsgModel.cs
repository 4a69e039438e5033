/*
 * Log entry for one user action: who acted, from which host, MAC and addresses, when, and the
 * message.
 */
using System;

namespace BridaLin.Model
{
    /// <summary>
    /// 用户操作日志实体
    /// </summary>
    public class UserActionMsgModel
    {
        public string ID { get; set; }

        public string UserName { get; set; }

        public string UserCode { get; set; }

        public string HostName { get; set; }

        public string Mac { get; set; }

        public string IntranetIpAddr { get; set; }

        public string InternetIpAddr { get; set; }

        /// <summary>
        /// Not nullable, so an entry built without it holds DateTime.MinValue.
        /// </summary>
        public DateTime CreateTime { get; set; }

        public string Message { get; set; }

        /// <summary>
        /// 升级2020需求新增
        /// </summary>
        public string EnterpriseID { get; set; }
    }
}
