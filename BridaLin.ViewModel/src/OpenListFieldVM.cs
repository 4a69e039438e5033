/*
 * Defines one column of a bid-opening list: its list, name, type, unit, ordering, visibility and
 * owner. IsDisplay starts at 1, so a new field shows unless it is set to 0.
 */
using System;

namespace BridaLin.ViewModel
{
    public class OpenListFieldVM : BaseVM
    {
        public string FieldID { get; set; }

        public string ListID { get; set; }

        public string FieldName { get; set; }

        public int? SortNumber { get; set; }

        /// <summary>
        /// The numeric type code; FieldTypeName carries its display text, and nothing here keeps
        /// the two in step.
        /// </summary>
        public int? FieldType { get; set; }
        /// <summary>
        /// 字段类型文本
        /// </summary>
        public string FieldTypeName { get; set; }

        /// <summary>
        /// 不显示判断为0不显示，1是显示
        /// </summary>
        public int IsDisplay { get; set; } = 1;
        public string Creator { get; set; }

        public DateTime? CreateTime { get; set; }

        public string Updator { get; set; }

        public DateTime? UpdateTime { get; set; }

        /// <summary>
        /// Kept apart from the string IsBidder below. Both exist and are not linked in this class.
        /// </summary>
        public int? IsBiderField { get; set; }

        public string Remark { get; set; }

        /// <summary>
        /// 35投标人，37投标人（业务服务），1文件编辑人
        /// </summary>
        public string IsBidder { get; set; }

        /// <summary>
        /// 标段ID
        /// </summary>
        public string BidSectionID { get; set; }

        /// <summary>
        /// 旧的字段ID
        /// </summary>
        public string OldFieldID { get; set; }
        /// <summary>
        /// 单位
        /// </summary>
        public string Unit { get; set; }
    }
}
