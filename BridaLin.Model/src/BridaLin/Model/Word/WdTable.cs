using System;
using System.Collections.Generic;

namespace BridaLin.Model.Word
{
    /// <summary>
    /// 从 Word 书签处读出的表格（行、单元格均为纯文字）
    /// </summary>
    [Serializable]
    public class WdTable
    {
        /// <summary>
        /// 表格所在书签名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 表格行
        /// </summary>
        public List<WdTableRow> Rows { get; set; }

        public WdTable()
        {
            Rows = new List<WdTableRow>();
        }
    }

    /// <summary>
    /// Word 表格行
    /// </summary>
    [Serializable]
    public class WdTableRow
    {
        /// <summary>
        /// 行序号（从 0 起）
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// 行内单元格
        /// </summary>
        public List<WdTableCell> Cells { get; set; }

        public WdTableRow()
        {
            Cells = new List<WdTableCell>();
        }
    }

    /// <summary>
    /// Word 表格单元格
    /// </summary>
    [Serializable]
    public class WdTableCell
    {
        /// <summary>
        /// 单元格标识
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 列序号（从 0 起）
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// 单元格文字
        /// </summary>
        public string Value { get; set; }
    }
}
