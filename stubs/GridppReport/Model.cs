// 代用品：Grid++Report 6（gregn6Lib）的报表对象模型：明细网格、列、分组、记录集、字段、部件、参数、报表头、导出选项与枚举。
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace gregn6Lib
{
    /// <summary>
    /// 明细网格
    /// </summary>
    public class IGRDetailGrid
    {
        private readonly List<IGRColumn> columns = new List<IGRColumn>();

        internal IGRDetailGrid()
        {
            Recordset = new IGRRecordset();
            Groups = new IGRGroups();
        }

        public IGRRecordset Recordset { get; private set; }

        public IGRGroups Groups { get; private set; }

        public IGRColumns Columns
        {
            get { return new IGRColumns(columns); }
        }

        public int FixCols { get; set; }

        public GRColumnPrintAdaptMethod PrintAdaptMethod { get; set; }

        /// <summary>
        /// 添加一列（宽度以厘米计）
        /// </summary>
        public IGRColumn AddColumn(string name, string title, string dataField, double width)
        {
            IGRColumn c = new IGRColumn { Name = name, DataField = dataField, Width = width };
            c.TitleCell.Text = title;
            columns.Add(c);
            return c;
        }

        public void ClearColumns()
        {
            columns.Clear();
        }
    }

    /// <summary>
    /// 列集合（序号从 1 开始，也可按列名取）
    /// </summary>
    public class IGRColumns : IEnumerable<IGRColumn>
    {
        private readonly List<IGRColumn> items;

        internal IGRColumns(List<IGRColumn> items)
        {
            this.items = items;
        }

        public int Count
        {
            get { return items.Count; }
        }

        public IGRColumn this[object index]
        {
            get
            {
                return index is string
                    ? items.FirstOrDefault(c => string.Equals(c.Name, (string)index, StringComparison.OrdinalIgnoreCase))
                    : items[Convert.ToInt32(index) - 1];
            }
        }

        public IEnumerator<IGRColumn> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// 列
    /// </summary>
    public class IGRColumn
    {
        public IGRColumn()
        {
            TitleCell = new IGRColumnCell();
            ContentCell = new IGRColumnCell();
        }

        public string Name { get; set; }

        public string DataField { get; set; }

        public double Width { get; set; }

        public IGRColumnCell TitleCell { get; private set; }

        public IGRColumnCell ContentCell { get; private set; }
    }

    /// <summary>
    /// 列标题格 / 内容格
    /// </summary>
    public class IGRColumnCell
    {
        public IGRColumnCell()
        {
            TextFormat = new IGRTextFormat();
            Visible = true;
        }

        public string Name { get; set; }

        public string Text { get; set; }

        public bool Visible { get; set; }

        public bool WordWrap { get; set; }

        public bool CanGrow { get; set; }

        public IGRTextFormat TextFormat { get; private set; }
    }

    /// <summary>
    /// 文字格式
    /// </summary>
    public class IGRTextFormat
    {
        public GRTextAlign TextAlign { get; set; }

        public bool WordWrap { get; set; }
    }

    /// <summary>
    /// 分组集合
    /// </summary>
    public class IGRGroups : IEnumerable<IGRGroup>
    {
        private readonly List<IGRGroup> items = new List<IGRGroup>();

        public int Count
        {
            get { return items.Count; }
        }

        public IGRGroup Add()
        {
            IGRGroup g = new IGRGroup();
            items.Add(g);
            return g;
        }

        public IEnumerator<IGRGroup> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// 分组
    /// </summary>
    public class IGRGroup
    {
        public IGRGroup()
        {
            Header = new IGRGroupHeader();
            Footer = new IGRGroupFooter();
        }

        public string ByFields { get; set; }

        public IGRGroupHeader Header { get; private set; }

        public IGRGroupFooter Footer { get; private set; }
    }

    /// <summary>
    /// 分组头
    /// </summary>
    public class IGRGroupHeader
    {
        public bool OccupyColumn { get; set; }

        public bool SameAsColumn { get; set; }

        public bool IncludeFooter { get; set; }

        public bool KeepTogether { get; set; }

        public string OccupiedColumns { get; set; }

        public GROCGroupHeaderVAlign VAlign { get; set; }
    }

    /// <summary>
    /// 分组尾
    /// </summary>
    public class IGRGroupFooter
    {
        public bool Visible { get; set; } = true;
    }

    /// <summary>
    /// 记录集：Append 新建记录，给字段赋值，Post 提交
    /// </summary>
    public class IGRRecordset
    {
        private readonly List<IGRField> fields = new List<IGRField>();
        private object[] editing;

        internal List<object[]> Records { get; } = new List<object[]>();

        public IGRFields Fields
        {
            get { return new IGRFields(fields); }
        }

        public IGRField AddField(string name, GRFieldType fieldType)
        {
            IGRField f = new IGRField(this, fields.Count) { Name = name, RunningDBField = name, FieldType = fieldType };
            fields.Add(f);
            return f;
        }

        public void Append()
        {
            editing = new object[fields.Count];
        }

        public void Post()
        {
            if (editing != null)
            {
                Records.Add(editing);
                editing = null;
            }
        }

        internal void Clear()
        {
            Records.Clear();
            editing = null;
        }

        internal int IndexOf(string name)
        {
            return fields.FindIndex(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        internal void Set(int index, object value)
        {
            if (editing == null)
            {
                throw new InvalidOperationException("Recordset.Append must be called before a field value is set");
            }
            if (index >= editing.Length)
            {
                Array.Resize(ref editing, index + 1);
            }
            editing[index] = value;
        }

        internal object Get(int index)
        {
            object[] rec = editing ?? Records.LastOrDefault();
            return rec == null || index >= rec.Length ? null : rec[index];
        }
    }

    /// <summary>
    /// 字段集合
    /// </summary>
    public class IGRFields : IEnumerable<IGRField>
    {
        private readonly List<IGRField> items;

        internal IGRFields(List<IGRField> items)
        {
            this.items = items;
        }

        public int Count
        {
            get { return items.Count; }
        }

        public IEnumerator<IGRField> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// 字段
    /// </summary>
    public class IGRField
    {
        private readonly IGRRecordset owner;
        private readonly int index;

        internal IGRField(IGRRecordset owner, int index)
        {
            this.owner = owner;
            this.index = index;
        }

        public string Name { get; set; }

        public string RunningDBField { get; set; }

        public GRFieldType FieldType { get; set; }

        /// <summary>
        /// 当前记录中本字段的值
        /// </summary>
        public object Value
        {
            get { return owner.Get(index); }
            set { owner.Set(index, value); }
        }
    }

    /// <summary>
    /// 部件（静态框、图片框、综合文字框、子报表共用）
    /// </summary>
    public class IGRControl
    {
        private IGRSubReport subReport;

        internal IGRControl(string name)
        {
            Name = name;
            Visible = true;
            Font = new IGRFont();
        }

        public string Name { get; private set; }

        public bool Visible { get; set; }

        public string Text { get; set; }

        public double Height { get; set; }

        public bool WordWrap { get; set; }

        public IGRFont Font { get; private set; }

        public string AlignColumn { get; set; }

        public string AlignColumnEx { get; set; }

        public IGRControl AsStaticBox
        {
            get { return this; }
        }

        public IGRControl AsMemoBox
        {
            get { return this; }
        }

        public IGRControl AsPictureBox
        {
            get { return this; }
        }

        public IGRSubReport AsSubReport
        {
            get { return subReport ?? (subReport = new IGRSubReport()); }
        }

        /// <summary>
        /// 图片长度（图片版式不渲染）
        /// </summary>
        public int ImageLength { get; private set; }

        /// <summary>
        /// 从内存载入图片（data 为首字节的引用）
        /// </summary>
        public void LoadFromMemory(ref byte data, int dataLen)
        {
            ImageLength = dataLen;
        }
    }

    /// <summary>
    /// 字体
    /// </summary>
    public class IGRFont
    {
        public double Point { get; set; }
    }

    /// <summary>
    /// 参数
    /// </summary>
    public class IGRParameter
    {
        public string Name { get; set; }

        public object Value { get; set; }
    }

    /// <summary>
    /// 报表头集合
    /// </summary>
    public class IGRReportHeaders
    {
        public int Count
        {
            get { return 0; }
        }
    }

    /// <summary>
    /// 报表头
    /// </summary>
    public class IGRReportHeader
    {
        private readonly Dictionary<string, IGRControl> controls = new Dictionary<string, IGRControl>();

        public IGRReportHeader()
        {
            Visible = true;
            Controls = new IGRControls(this);
        }

        public double Height { get; set; }

        public bool Visible { get; set; }

        public IGRControls Controls { get; private set; }

        internal IGRControl Get(object index)
        {
            string key = Convert.ToString(index);
            IGRControl c;
            if (!controls.TryGetValue(key, out c))
            {
                c = new IGRControl(key);
                controls[key] = c;
            }
            return c;
        }
    }

    /// <summary>
    /// 报表头中的部件集合
    /// </summary>
    public class IGRControls
    {
        private readonly IGRReportHeader owner;

        internal IGRControls(IGRReportHeader owner)
        {
            this.owner = owner;
        }

        public IGRControl this[object index]
        {
            get { return owner.Get(index); }
        }
    }

    /// <summary>
    /// 子报表
    /// </summary>
    public class IGRSubReport
    {
        public IGRSubReport()
        {
            Report = new GridppReportClass();
        }

        public GridppReport Report { get; private set; }

        public bool ToNewExcelSheet { get; set; }
    }

    /// <summary>
    /// 导出选项
    /// </summary>
    public class IGRExportOption
    {
        public IGRExportOption()
        {
            AsE2XLSOption = new IGRE2XLSOption();
        }

        public string FileName { get; set; }

        public bool AbortOpenFile { get; set; }

        public IGRE2XLSOption AsE2XLSOption { get; private set; }
    }

    /// <summary>
    /// XLS 导出选项
    /// </summary>
    public class IGRE2XLSOption
    {
        public bool SameAsPrint { get; set; }

        public bool ExportPageHeaderFooter { get; set; }

        public bool ExportPageBreak { get; set; }
    }

    public enum GRColumnPrintAdaptMethod
    {
        grcpamResizeToFit = 2,
        grcpamToNewPageRFCEx = 4
    }

    public enum GRTextAlign
    {
        grtaMiddleLeft = 33,
        grtaMiddleCenter = 34
    }

    public enum GRFieldType
    {
        grftString = 1
    }

    public enum GROCGroupHeaderVAlign
    {
        grocghvaMiddle = 2
    }

    public enum GRExportType
    {
        gretXLS = 1
    }

    public enum GRPrintGenerateStyle
    {
        grpgsPreviewAll = 2
    }
}
