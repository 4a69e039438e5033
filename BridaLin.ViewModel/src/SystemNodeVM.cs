/*
 * Describes one node of a per-section custom workflow: its template, parent, name, type and state
 * codes, sort order, level, linked step and audit settings, with no behaviour.
 */
using System;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// 个性化工程节点
    /// </summary>
    public class SystemNodeVM
    {
        public string ID { get; set; }

        /// <summary>
        /// ParentID and SysTemplateID are plain strings; nothing here checks that they refer to
        /// existing nodes or templates.
        /// </summary>
        public string ParentID { get; set; }

        public string SysTemplateID { get; set; }

        public string BidSectionID { get; set; }

        public string SysNodeName { get; set; }

        public int NodeType { get; set; }

        public string Pre_ID { get; set; }

        public string Pre_Name { get; set; }

        public string StepID { get; set; }

        public int StepType { get; set; }

        public int SysNodeState { get; set; }

        public int SortNum { get; set; }

        public int Level { get; set; }

        public string Remark { get; set; }

        public string Creator { get; set; }

        public DateTime? CreateTime { get; set; }

        public string AuditName { get; set; }

        public int AuditType { get; set; }
        /// <summary>
        /// 企业ID
        /// </summary>
        public string EnterpriseID { get; set; }
    }
}
