/*
 * Describes one enterprise's custom workflow template: its audit name and type, business type,
 * creator and a sync flag.
 */
using System;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// 个性化流程模板ViewModel
    /// </summary>
    public class SystemNodeTemplateVM
    {
        public string ID { get; set; }
        /// <summary>
        /// 企业ID
        /// </summary>
        public string EnterpriseID { get; set; }

        /// <summary>
        /// AuditName and AuditType also appear on SystemNodeVM; nothing here copies them onto the
        /// nodes.
        /// </summary>
        public string AuditName { get; set; }

        /// <summary>
        /// 0多步骤 1单步骤
        /// </summary>
        public int AuditType { get; set; }

        public string BusinessType { get; set; }

        public string Remark { get; set; }

        public string Creator { get; set; }

        public DateTime? CreateTime { get; set; }
        /// <summary>
        /// 是否已经转换成TB_TenderFlow数据
        /// </summary>
        public int IsSynchronous { get; set; }
    }
}
