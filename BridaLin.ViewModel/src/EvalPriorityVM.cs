/*
 * Names one entry in the order that decides winners: the step and method it belongs to, a sort
 * type with its display name, and its rank.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// Needed because EvalMethodVM.PriorityList is copied by the BinaryFormatter round trip in
    /// Clone.
    /// </summary>
    [Serializable]
    public class EvalPriorityVM : BaseVM
    {
        public string ID { get; set; }

        public string StepID { get; set; }

        public string EvalMethodID { get; set; }

        public int? SortType { get; set; }

        public string TypeName { get; set; }

        /// <summary>
        /// Nullable, so an entry may have no rank.
        /// </summary>
        public int? SortNumber { get; set; }

        /// <summary>
        /// 步骤名称
        /// </summary>
        public string StepName { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        public string Creator { get; set; }

        public DateTime? CreateTime { get; set; }

        public string Updator { get; set; }

        public DateTime? UpdateTime { get; set; }
    }
}
