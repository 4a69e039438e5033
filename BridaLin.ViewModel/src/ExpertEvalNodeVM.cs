/*
 * Tracks one expert's evaluation state at one evaluation node of a bid section, together with
 * step, committee, ordering and node-name data for display.
 */
using System;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// ExpertEvalNodeVM
    /// </summary>
    public class ExpertEvalNodeVM : BaseVM
    {
        public string ID { get; set; }

        public string ExperterID { get; set; }

        public Nullable<int> EvalState { get; set; }

        public string BidSectionID { get; set; }

        public string EvalNodeID { get; set; }

        public string Creator { get; set; }

        /// <summary>
        /// Spelled CreatTime, not CreateTime; code that maps by property name must use this
        /// spelling.
        /// </summary>
        public Nullable<System.DateTime> CreatTime { get; set; }

        public string Updator { get; set; }

        public Nullable<System.DateTime> UpdateTime { get; set; }

        /// <summary>
        /// StepID
        /// </summary>
        public string StepID { get; set; }
        /// <summary>
        ///  1符合性评审，2技术标，3商务标，4报价标，5自定义评标",
        /// </summary>
        public int StepType { get; set; }

        /// <summary>
        /// CommitteeType,
        /// </summary>
        public int CommitteeType { get; set; }

        /// <summary>
        /// SortNum, StepType and CommitteeType are non-nullable, so unset values read as 0; for
        /// StepType, 0 lies outside the documented codes 1 to 5.
        /// </summary>
        public int SortNum { get; set; }

        public string NodeName { get; set; }
    }

}
