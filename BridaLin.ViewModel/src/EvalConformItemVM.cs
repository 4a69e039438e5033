/*
 * Describes one conformity item of an evaluation step: the step and method it belongs to, a parent
 * item ID, ordering, deviation limits, an embedded DeviationConfigVM, chapter data and grid
 * placement (row, column, index, level).
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.XPath;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// BinaryFormatter copies this type inside EvalMethodVM.Clone, so every field type it holds
    /// must be serializable too; DeviationConfigVM is.
    /// </summary>
    [Serializable]
    public class EvalConformItemVM : BaseVM
    {
        public string ID { get; set; }

        public string StepID { get; set; }

        public string EvalMethodID { get; set; }

        public string ItemName { get; set; }

        public string ItemParentID { get; set; }

        public int? SortNumber { get; set; }

        /// <summary>
        /// Kept alongside the DeviationConfig object; nothing in this class keeps the two in step.
        /// </summary>
        public string DeviationID { get; set; }

        /// <summary>
        /// Unlike most numeric fields here it is not nullable, so a new item starts at level 0, and
        /// so do MaxLevel, IsCatalog and the grid indexes.
        /// </summary>
        public int Level { get; set; }

        public int? DeviationType { get; set; }

        public int? MaxNum { get; set; }

        public string Description { get; set; }

        public string Remark { get; set; }

        public string Creator { get; set; }

        public DateTime? CreateTime { get; set; }

        public string Updator { get; set; }

        public DateTime? UpdateTime { get; set; }

        /// <summary>
        /// 偏离配置实体
        /// </summary>
        public DeviationConfigVM DeviationConfig { get; set; }

        /// <summary>
        /// 谈判结果是否提交
        /// </summary>
        public int? IsSubmit { get; set; }

        /// <summary>
        ///章节ID 
        /// </summary>
        public string ChapterID { get; set; }

        /// <summary>
        /// 章节名称
        /// </summary>
        public string ChapterName { get; set; }

        public int MaxLevel { get; set; }

        public int IsCatalog { get; set; }

        public int ColIndex { get; set; }

        public int RowIndex { get; set; }

        public int Index { get; set; }

        public int ExpertType { get; set; }
    }
}
