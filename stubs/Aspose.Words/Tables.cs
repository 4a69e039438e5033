// 代用品：Aspose.Words.Tables（表格、行、单元格），包装 DocumentFormat.OpenXml 的 w:tbl / w:tr / w:tc。
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Aspose.Words.Tables
{
    /// <summary>
    /// 表格
    /// </summary>
    public class Table : CompositeNode
    {
        internal Table(Document doc, OpenXmlElement el) : base(doc, el)
        {
        }

        /// <summary>
        /// 行
        /// </summary>
        public RowCollection Rows
        {
            get { return new RowCollection(El.Elements<W.TableRow>().Select(r => new Row(Doc, r)).ToList()); }
        }
    }

    /// <summary>
    /// 行集合
    /// </summary>
    public class RowCollection : IEnumerable<Row>
    {
        private readonly List<Row> items;

        internal RowCollection(List<Row> items)
        {
            this.items = items;
        }

        /// <summary>
        /// 行数
        /// </summary>
        public int Count
        {
            get { return items.Count; }
        }

        /// <summary>
        /// 按序号取行
        /// </summary>
        public Row this[int index]
        {
            get { return items[index]; }
        }

        public IEnumerator<Row> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// 表格行
    /// </summary>
    public class Row : CompositeNode
    {
        internal Row(Document doc, OpenXmlElement el) : base(doc, el)
        {
        }

        /// <summary>
        /// 单元格
        /// </summary>
        public CellCollection Cells
        {
            get { return new CellCollection(El.Elements<W.TableCell>().Select(c => new Cell(Doc, c)).ToList()); }
        }
    }

    /// <summary>
    /// 单元格集合
    /// </summary>
    public class CellCollection : IEnumerable<Cell>
    {
        private readonly List<Cell> items;

        internal CellCollection(List<Cell> items)
        {
            this.items = items;
        }

        /// <summary>
        /// 单元格数
        /// </summary>
        public int Count
        {
            get { return items.Count; }
        }

        /// <summary>
        /// 按序号取单元格
        /// </summary>
        public Cell this[int index]
        {
            get { return items[index]; }
        }

        public IEnumerator<Cell> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// 单元格
    /// </summary>
    public class Cell : CompositeNode
    {
        internal Cell(Document doc, OpenXmlElement el) : base(doc, el)
        {
        }
    }

    /// <summary>
    /// 单元格纵向合并
    /// </summary>
    public enum CellMerge
    {
        None = 0,
        First = 1,
        Previous = 2
    }

    /// <summary>
    /// 单元格纵向对齐
    /// </summary>
    public enum CellVerticalAlignment
    {
        Top = 0,
        Center = 1,
        Bottom = 2
    }
}
