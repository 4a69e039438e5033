/*
 * Describes one step within an evaluation process node: its process and step IDs, open and
 * evaluation flags, image paths, ordering and audit fields, plus display data such as the node
 * name and expert list.
 */
using System;

namespace BridaLin.ViewModel
{
    /// <summary>
    ///EvalNodeStepVM
    /// </summary>
    public class EvalNodeStepVM : BaseVM
    {

        public string ID
        {
            get;
            set;
        }

        public string EvalProcessID
        {
            get;
            set;
        }

        public Nullable<bool> IsOpen
        {
            get;
            set;
        }

        public string EvalStepID
        {
            get;
            set;
        }

        /// <summary>
        /// IsEvalStep is a nullable sbyte rather than an int, so assigning an int needs a cast and
        /// the value must stay within -128 to 127.
        /// </summary>
        public Nullable<sbyte> IsEvalStep
        {
            get;
            set;
        }

        public string NoEvalStepID
        {
            get;
            set;
        }

        public string PreImagePath
        {
            get;
            set;
        }

        public Nullable<int> ReviewEnum
        {
            get;
            set;
        }

        public string OldImagePath
        {
            get;
            set;
        }

        public Nullable<int> SortNum
        {
            get;
            set;
        }

        public string Creator
        {
            get;
            set;
        }

        public Nullable<System.DateTime> CreateTime
        {
            get;
            set;
        }

        public string Updator
        {
            get;
            set;
        }

        public Nullable<System.DateTime> UpdateTime
        {
            get;
            set;
        }

        /// <summary>
        /// ExpertList packs several experts into one string; its separator or format is set by the
        /// code that writes it.
        /// </summary>
        public string ExpertList { get; set; }
        public string NodeName { get; set; }

        public Nullable<int> StepType { get; set; }

        public Nullable<int> ReviewModeType { get; set; }
        /// <summary>
        /// Non-nullable, so it reads as 0 when not set.
        /// </summary>
        public int ExpertOrderNum { get; set; }
    }
}
