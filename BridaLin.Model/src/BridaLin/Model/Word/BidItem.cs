using System;

namespace BridaLin.Model.Word
{
    /// <summary>
    /// 开标一览表数据项
    /// </summary>
    [Serializable]
    public class BidItem
    {
        /// <summary>
        /// 数据项标识
        /// </summary>
        public string FieldID { get; set; }

        /// <summary>
        /// 开标数据项名称
        /// </summary>
        public string FieldName { get; set; }

        /// <summary>
        /// 数据项类型
        /// </summary>
        public FieldType FieldType { get; set; }

        /// <summary>
        /// 数据项类型名称
        /// </summary>
        public string FieldTypeName { get; set; }

        /// <summary>
        /// 单位
        /// </summary>
        public string Unit { get; set; }

        /// <summary>
        /// 排序号
        /// </summary>
        public int SortNum { get; set; }

        /// <summary>
        /// 唱标类别（技术标、商务标…）
        /// </summary>
        public AnnounceType AnnounceType { get; set; }

        /// <summary>
        /// 唱标类别名称
        /// </summary>
        public string AnnounceName { get; set; }

        /// <summary>
        /// 是否选中
        /// </summary>
        public bool IsCheck { get; set; }
    }
}
