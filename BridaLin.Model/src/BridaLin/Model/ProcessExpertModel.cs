/*
 * Tracks an expert record's progress at one step node of a bid section, with a step number, an end
 * flag and audit fields.
 */
using System;

namespace BridaLin.Model
{
    /// <summary>
    /// 流程过程表
    /// </summary>
    public class ProcessExpertModel
    {
        public string ID { get; set; }
        /// <summary>
        /// 专家记录表ID
        /// </summary>
        public string ExperterrecordID { get; set; }
        /// <summary>
        /// 环节步骤节点ID
        /// </summary>
        public string EvalNodeStepID { get; set; }
        public string Creator { get; set; }
        /// <summary>
        /// The creation time property is spelt CreatTime, so any mapping by name must use that
        /// spelling.
        /// </summary>
        public Nullable<System.DateTime> CreatTime { get; set; }
        public string Updator { get; set; }
        public Nullable<System.DateTime> UpdateTime { get; set; }
        /// <summary>
        /// IsEnd is a nullable sbyte rather than a bool, so callers compare it as a number and must
        /// allow for null.
        /// </summary>
        public Nullable<sbyte> IsEnd { get; set; }
        public Nullable<int> Step { get; set; }

        public string BidSectionID { get; set; }
    }
}
