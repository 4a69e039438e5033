/*
 * Describes a reusable step outside the evaluation steps, with its name, review team, image paths,
 * ordering, enterprise and audit fields, plus a link to an evaluation node step.
 */
using System;

namespace BridaLin.ViewModel
{
    /// <summary>
    ///NoevalStepVM 
    /// </summary>
    public class NoevalStepVM : BaseVM
    {

        public string ID
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        public Nullable<int> ReviewTeam
        {
            get;
            set;
        }

        public string PreImagePath
        {
            get;
            set;
        }

        public string OldImagePath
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
        /// SortNum is nullable, so ordering by it must decide where steps without a number go.
        /// </summary>
        public Nullable<int> SortNum
        {
            get;
            set;
        }

        /// <summary>
        /// 0 表示 A，1表示B
        /// </summary>
        public Nullable<int> StepType
        {
            // Nullable; besides the documented 0 and 1, it is null when no type is set.
            get;
            set;
        }

        public string EnterpriseID { get; set; }

        /// <summary>
        ///  对应VM的字段
        /// </summary>
        public string evalNodeStepId { get; set; }
    }

}
