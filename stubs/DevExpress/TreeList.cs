// 替身：代替 DevExpress.XtraTreeList（树形列表）：节点按 KeyFieldName/ParentFieldName 组成层级，以 DataGridView 分列显示，
// 首列按层级缩进并可展开/收起；单元格编辑器取自列的 ColumnEdit。
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn
    {
        public TreeListOptionsColumn()
        {
            AllowEdit = true;
            AllowMove = true;
            AllowSort = true;
        }

        public bool AllowEdit { get; set; }
        public bool AllowMove { get; set; }
        public bool AllowSort { get; set; }
    }

    /// <summary>
    /// 树形列表的一列
    /// </summary>
    public class TreeListColumn : Component
    {
        public TreeListColumn()
        {
            Width = 75;
            VisibleIndex = -1;
            AppearanceCell = new AppearanceObject();
            AppearanceHeader = new AppearanceObject();
            OptionsColumn = new TreeListOptionsColumn();
        }

        public string Name { get; set; }
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public int Width { get; set; }
        public int MinWidth { get; set; }
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public AppearanceObject AppearanceCell { get; private set; }
        public AppearanceObject AppearanceHeader { get; private set; }
        public TreeListOptionsColumn OptionsColumn { get; private set; }
    }

    public class TreeListColumnCollection : Collection<TreeListColumn>
    {
        /// <summary>
        /// 按字段名取列
        /// </summary>
        public TreeListColumn this[string fieldName]
        {
            get { return this.FirstOrDefault(c => c.FieldName == fieldName); }
        }

        public void AddRange(TreeListColumn[] columns)
        {
            foreach (TreeListColumn column in columns)
            {
                Add(column);
            }
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>
    /// 树的一个节点，对应数据源的一行
    /// </summary>
    public class TreeListNode
    {
        internal TreeListNode(TreeList owner, int id, object dataItem, TreeListNode parent)
        {
            Owner = owner;
            Id = id;
            DataItem = dataItem;
            ParentNode = parent;
            Nodes = new List<TreeListNode>();
        }

        internal TreeList Owner { get; private set; }
        internal object DataItem { get; private set; }
        public int Id { get; private set; }
        public TreeListNode ParentNode { get; internal set; }
        public List<TreeListNode> Nodes { get; private set; }
        public bool Expanded { get; set; }

        public int Level
        {
            get { return ParentNode == null ? 0 : ParentNode.Level + 1; }
        }

        public object this[object columnOrField]
        {
            get { return GetValue(columnOrField); }
        }

        /// <summary>
        /// 取本节点在某列（或某字段名）上的值
        /// </summary>
        public object GetValue(object columnOrField)
        {
            TreeListColumn column = columnOrField as TreeListColumn;
            string field = column != null ? column.FieldName : columnOrField as string;
            return Owner.GetFieldValue(DataItem, field);
        }
    }
}

namespace DevExpress.XtraTreeList
{
    public enum HitInfoType { None, Cell, Column, RowIndicator, Button, Empty }

    public class TreeListHitInfo
    {
        public HitInfoType HitInfoType { get; internal set; }
        public TreeListNode Node { get; internal set; }
        public TreeListColumn Column { get; internal set; }
    }

    public class CalcNodeHeightEventArgs : EventArgs
    {
        internal CalcNodeHeightEventArgs(TreeListNode node, int height)
        {
            Node = node;
            NodeHeight = height;
        }

        public TreeListNode Node { get; private set; }
        public int NodeHeight { get; set; }
    }

    public delegate void CalcNodeHeightEventHandler(object sender, CalcNodeHeightEventArgs e);

    public class GetCustomNodeCellEditEventArgs : EventArgs
    {
        public GetCustomNodeCellEditEventArgs(TreeListColumn column, TreeListNode node, RepositoryItem item)
        {
            Column = column;
            Node = node;
            RepositoryItem = item;
        }

        public TreeListColumn Column { get; private set; }
        public TreeListNode Node { get; private set; }
        public RepositoryItem RepositoryItem { get; set; }
    }

    public class CustomDrawNodeCellEventArgs : EventArgs
    {
        public CustomDrawNodeCellEventArgs(TreeListColumn column, TreeListNode node, object cellValue)
        {
            Column = column;
            Node = node;
            CellValue = cellValue;
        }

        public TreeListColumn Column { get; private set; }
        public TreeListNode Node { get; private set; }
        public object CellValue { get; private set; }
    }

    public class CustomDrawNodeIndicatorEventArgs : EventArgs
    {
        public CustomDrawNodeIndicatorEventArgs(TreeListNode node, ObjectInfoArgs objectArgs)
        {
            Node = node;
            ObjectArgs = objectArgs;
        }

        public TreeListNode Node { get; private set; }
        public ObjectInfoArgs ObjectArgs { get; private set; }
    }

    public class TreeListAppearanceCollection
    {
        public TreeListAppearanceCollection()
        {
            BandPanel = new AppearanceObject();
            Caption = new AppearanceObject();
            EvenRow = new AppearanceObject();
            OddRow = new AppearanceObject();
            SelectedRow = new AppearanceObject();
        }

        public AppearanceObject BandPanel { get; private set; }
        public AppearanceObject Caption { get; private set; }
        public AppearanceObject EvenRow { get; private set; }
        public AppearanceObject OddRow { get; private set; }
        public AppearanceObject SelectedRow { get; private set; }
    }

    public class TreeListOptionsBehavior
    {
        public TreeListOptionsBehavior()
        {
            Editable = true;
            AllowPixelScrolling = DefaultBoolean.Default;
        }

        public bool Editable { get; set; }
        public bool AutoNodeHeight { get; set; }
        public DefaultBoolean AllowPixelScrolling { get; set; }
    }

    /// <summary>
    /// 树形列表控件
    /// </summary>
    public class TreeList : UserControl, ISupportInitialize
    {
        private const int Indent = 18;
        private readonly GridHost host = new GridHost();
        private readonly List<TreeListNode> roots = new List<TreeListNode>();
        private readonly List<TreeListNode> displayed = new List<TreeListNode>();
        private object dataSource;
        private int unboundLoad;
        private BaseEdit activeEditor;
        private TreeListNode editorNode;
        private TreeListColumn editorColumn;

        public TreeList()
        {
            Columns = new TreeListColumnCollection();
            Appearance = new TreeListAppearanceCollection();
            OptionsBehavior = new TreeListOptionsBehavior();
            KeyFieldName = "ID";
            ParentFieldName = "ParentID";
            host.Dock = DockStyle.Fill;
            host.CellPainting += Host_CellPainting;
            host.CellMouseDown += Host_CellMouseDown;
            host.CurrentCellChanged += (s, e) =>
            {
                if (activeEditor != null && (host.CurrentRow == null || NodeAt(host.CurrentRow.Index) != editorNode))
                {
                    PostEditor();
                    HideEditor();
                }
            };
            host.Scroll += (s, e) => HideEditor();
            Controls.Add(host);
        }

        public event CalcNodeHeightEventHandler CalcNodeHeight;

        public TreeListColumnCollection Columns { get; private set; }
        public TreeListAppearanceCollection Appearance { get; private set; }
        public TreeListOptionsBehavior OptionsBehavior { get; private set; }
        public string KeyFieldName { get; set; }
        public string ParentFieldName { get; set; }
        public int IndicatorWidth { get; set; }
        public int BandPanelRowHeight { get; set; }
        public int CaptionHeight { get; set; }
        public int ColumnPanelRowHeight { get; set; }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                HideEditor();
                dataSource = value;
                if (unboundLoad == 0)
                {
                    RefreshDataSource();
                }
            }
        }

        public TreeListNode FocusedNode
        {
            get { return host.CurrentRow != null ? NodeAt(host.CurrentRow.Index) : null; }
        }

        public TreeListColumn FocusedColumn
        {
            get { return host.CurrentCell != null ? host.Columns[host.CurrentCell.ColumnIndex].Tag as TreeListColumn : null; }
            set
            {
                DataGridViewColumn col = host.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Tag == value);
                if (col != null && host.CurrentRow != null)
                {
                    host.CurrentCell = host.Rows[host.CurrentRow.Index].Cells[col.Index];
                }
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void BeginUnboundLoad()
        {
            unboundLoad++;
        }

        public void EndUnboundLoad()
        {
            if (unboundLoad > 0)
            {
                unboundLoad--;
            }
            if (unboundLoad == 0)
            {
                RefreshDataSource();
            }
        }

        #region 节点

        internal object GetFieldValue(object item, string field)
        {
            if (item == null || string.IsNullOrEmpty(field))
            {
                return null;
            }
            PropertyDescriptor prop = TypeDescriptor.GetProperties(item)[field];
            return prop != null ? prop.GetValue(item) : null;
        }

        /// <summary>
        /// 由数据源重建节点与显示行，保留焦点行与展开状态
        /// </summary>
        public void RefreshDataSource()
        {
            HideEditor();
            int focusedId = FocusedNode != null ? FocusedNode.Id : -1;
            HashSet<int> expanded = new HashSet<int>(GetNodeList().Where(n => n.Expanded).Select(n => n.Id));
            bool first = roots.Count == 0;
            roots.Clear();
            IList list = dataSource == null ? null : ListBindingHelper.GetList(dataSource) as IList;
            if (list != null)
            {
                if (Columns.Count == 0)
                {
                    PopulateColumns();
                }
                Dictionary<string, TreeListNode> byKey = new Dictionary<string, TreeListNode>();
                List<KeyValuePair<TreeListNode, string>> pending = new List<KeyValuePair<TreeListNode, string>>();
                PropertyDescriptorCollection props = ListBindingHelper.GetListItemProperties(dataSource);
                bool hierarchical = props[KeyFieldName ?? string.Empty] != null && props[ParentFieldName ?? string.Empty] != null;
                for (int i = 0; i < list.Count; i++)
                {
                    TreeListNode node = new TreeListNode(this, i, list[i], null);
                    node.Expanded = expanded.Contains(i);
                    if (hierarchical)
                    {
                        object key = GetFieldValue(list[i], KeyFieldName);
                        object parent = GetFieldValue(list[i], ParentFieldName);
                        if (key != null && !byKey.ContainsKey(key.ToString()))
                        {
                            byKey[key.ToString()] = node;
                        }
                        pending.Add(new KeyValuePair<TreeListNode, string>(node, parent == null ? null : parent.ToString()));
                    }
                    else
                    {
                        roots.Add(node);
                    }
                }
                foreach (KeyValuePair<TreeListNode, string> pair in pending)
                {
                    TreeListNode parent;
                    if (pair.Value != null && byKey.TryGetValue(pair.Value, out parent) && !IsInChain(parent, pair.Key))
                    {
                        pair.Key.ParentNode = parent;
                        parent.Nodes.Add(pair.Key);
                    }
                    else
                    {
                        roots.Add(pair.Key);
                    }
                }
            }
            RebuildColumns();
            RebuildRows(focusedId);
        }

        /// <summary>
        /// node 是否已在 parent 的祖先链上（防止成环）
        /// </summary>
        private static bool IsInChain(TreeListNode parent, TreeListNode node)
        {
            for (TreeListNode p = parent; p != null; p = p.ParentNode)
            {
                if (p == node)
                {
                    return true;
                }
            }
            return false;
        }

        private void PopulateColumns()
        {
            int index = 0;
            foreach (PropertyDescriptor prop in ListBindingHelper.GetListItemProperties(dataSource))
            {
                if (prop.Name == KeyFieldName || prop.Name == ParentFieldName)
                {
                    continue;
                }
                TreeListColumn column = new TreeListColumn();
                column.Name = "col" + prop.Name;
                column.FieldName = prop.Name;
                column.Caption = prop.DisplayName;
                column.Visible = true;
                column.VisibleIndex = index++;
                Columns.Add(column);
            }
        }

        /// <summary>
        /// 先序列出全部节点
        /// </summary>
        public List<TreeListNode> GetNodeList()
        {
            List<TreeListNode> result = new List<TreeListNode>();
            Stack<TreeListNode> stack = new Stack<TreeListNode>(Enumerable.Reverse(roots));
            while (stack.Count > 0)
            {
                TreeListNode node = stack.Pop();
                result.Add(node);
                for (int i = node.Nodes.Count - 1; i >= 0; i--)
                {
                    stack.Push(node.Nodes[i]);
                }
            }
            return result;
        }

        public int GetVisibleIndexByNode(TreeListNode node)
        {
            return displayed.IndexOf(node);
        }

        public void ExpandAll()
        {
            foreach (TreeListNode node in GetNodeList())
            {
                node.Expanded = true;
            }
            RebuildRows(FocusedNode != null ? FocusedNode.Id : -1);
        }

        private TreeListNode NodeAt(int rowIndex)
        {
            return rowIndex >= 0 && rowIndex < displayed.Count ? displayed[rowIndex] : null;
        }

        #endregion

        #region 显示

        private List<TreeListColumn> DisplayColumns()
        {
            return Columns.Where(c => c.Visible || c.VisibleIndex >= 0)
                .Select((c, i) => new { c, i })
                .OrderBy(x => x.c.VisibleIndex < 0 ? int.MaxValue : x.c.VisibleIndex)
                .ThenBy(x => x.i)
                .Select(x => x.c)
                .ToList();
        }

        private void RebuildColumns()
        {
            host.Columns.Clear();
            foreach (TreeListColumn column in DisplayColumns())
            {
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.Name = column.Name ?? column.FieldName;
                col.HeaderText = column.Caption ?? column.FieldName;
                col.Tag = column;
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                col.Width = Math.Max(Math.Max(5, column.MinWidth), column.Width);
                col.MinimumWidth = Math.Max(5, column.MinWidth);
                column.AppearanceCell.ApplyTo(col.DefaultCellStyle);
                column.AppearanceHeader.ApplyTo(col.HeaderCell.Style);
                RepositoryItemMemoEdit memo = column.ColumnEdit as RepositoryItemMemoEdit;
                if (memo != null && memo.WordWrap)
                {
                    col.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                }
                host.Columns.Add(col);
            }
            if (host.Columns.Count > 0)
            {
                host.Columns[host.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
            host.RowHeadersVisible = IndicatorWidth > 0;
            if (IndicatorWidth > 0)
            {
                host.RowHeadersWidth = Math.Max(4, IndicatorWidth);
            }
            host.ColumnHeadersHeight = ColumnPanelRowHeight > 0 ? ColumnPanelRowHeight : 24;
            host.Font = Font;
            if (Appearance.SelectedRow.Options.UseBackColor)
            {
                host.DefaultCellStyle.SelectionBackColor = Appearance.SelectedRow.BackColor;
                host.DefaultCellStyle.SelectionForeColor = host.DefaultCellStyle.ForeColor.IsEmpty ? Color.Black : host.DefaultCellStyle.ForeColor;
            }
            bool wraps = host.Columns.Cast<DataGridViewColumn>().Any(c => c.DefaultCellStyle.WrapMode == DataGridViewTriState.True);
            host.AutoSizeRowsMode = wraps && CalcNodeHeight == null ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None;
        }

        private void RebuildRows(int focusedId)
        {
            displayed.Clear();
            foreach (TreeListNode root in roots)
            {
                AddDisplayed(root);
            }
            host.Rows.Clear();
            List<DataGridViewColumn> cols = host.Columns.Cast<DataGridViewColumn>().ToList();
            int focusRow = -1;
            foreach (TreeListNode node in displayed)
            {
                object[] values = cols.Select(c => (object)CellText(node, (TreeListColumn)c.Tag)).ToArray();
                int index = host.Rows.Add(values);
                if (CalcNodeHeight != null)
                {
                    CalcNodeHeightEventArgs args = new CalcNodeHeightEventArgs(node, host.RowTemplate.Height);
                    CalcNodeHeight(this, args);
                    host.Rows[index].Height = Math.Max(4, args.NodeHeight);
                }
                if (node.Id == focusedId)
                {
                    focusRow = index;
                }
            }
            if (focusRow >= 0 && host.Columns.Count > 0)
            {
                host.CurrentCell = host.Rows[focusRow].Cells[host.CurrentCell != null ? host.CurrentCell.ColumnIndex : 0];
            }
        }

        private void AddDisplayed(TreeListNode node)
        {
            displayed.Add(node);
            if (node.Expanded)
            {
                foreach (TreeListNode child in node.Nodes)
                {
                    AddDisplayed(child);
                }
            }
        }

        private static string FormatValue(object value)
        {
            return value == null || value == DBNull.Value ? string.Empty : value.ToString();
        }

        /// <summary>
        /// 单元格文字：列有编辑器时取编辑器的 GetDisplayText
        /// </summary>
        private static string CellText(TreeListNode node, TreeListColumn column)
        {
            object value = node.GetValue(column);
            return column.ColumnEdit != null ? column.ColumnEdit.GetDisplayText(value) : FormatValue(value);
        }

        public void BestFitColumns()
        {
            host.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
        }

        /// <summary>
        /// 首列按层级缩进，有子节点的画展开/收起标记
        /// </summary>
        private void Host_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != 0)
            {
                return;
            }
            TreeListNode node = NodeAt(e.RowIndex);
            if (node == null)
            {
                return;
            }
            e.Paint(e.ClipBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.SelectionBackground);
            int x = e.CellBounds.X + node.Level * Indent;
            if (node.Nodes.Count > 0)
            {
                Rectangle box = new Rectangle(x + 4, e.CellBounds.Y + (e.CellBounds.Height - 9) / 2, 9, 9);
                e.Graphics.FillRectangle(Brushes.White, box);
                e.Graphics.DrawRectangle(Pens.Gray, box);
                e.Graphics.DrawLine(Pens.Black, box.X + 2, box.Y + 4, box.X + 6, box.Y + 4);
                if (!node.Expanded)
                {
                    e.Graphics.DrawLine(Pens.Black, box.X + 4, box.Y + 2, box.X + 4, box.Y + 6);
                }
            }
            Rectangle text = new Rectangle(x + Indent, e.CellBounds.Y, Math.Max(0, e.CellBounds.Right - x - Indent - 2), e.CellBounds.Height);
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis
                | (e.CellStyle.WrapMode == DataGridViewTriState.True ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine);
            TextRenderer.DrawText(e.Graphics, e.FormattedValue as string ?? string.Empty, e.CellStyle.Font, text,
                selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor, flags);
            e.Handled = true;
        }

        private void Host_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            TreeListNode node = NodeAt(e.RowIndex);
            if (node != null && e.ColumnIndex == 0 && node.Nodes.Count > 0 && e.X < (node.Level + 1) * Indent)
            {
                node.Expanded = !node.Expanded;
                RebuildRows(node.Id);
                return;
            }
            host.CurrentCell = host.Rows[e.RowIndex].Cells[e.ColumnIndex];
            ShowEditor();
        }

        #endregion

        #region 编辑

        /// <summary>
        /// 在焦点单元格上打开列的编辑器
        /// </summary>
        public void ShowEditor()
        {
            HideEditor();
            TreeListNode node = FocusedNode;
            TreeListColumn column = FocusedColumn;
            if (node == null || column == null || !OptionsBehavior.Editable || !column.OptionsColumn.AllowEdit
                || column.ColumnEdit == null || column.ColumnEdit.ReadOnly)
            {
                return;
            }
            BaseEdit editor = column.ColumnEdit.CreateEditor();
            editor.SetStartValue(node.GetValue(column));
            editor.Bounds = host.GetCellDisplayRectangle(host.CurrentCell.ColumnIndex, host.CurrentCell.RowIndex, false);
            activeEditor = editor;
            editorNode = node;
            editorColumn = column;
            host.Controls.Add(editor);
            editor.Focus();
        }

        /// <summary>
        /// 把编辑器的值写回节点的数据
        /// </summary>
        public void PostEditor()
        {
            if (activeEditor == null || editorNode == null || editorColumn == null)
            {
                return;
            }
            PropertyDescriptor prop = TypeDescriptor.GetProperties(editorNode.DataItem)[editorColumn.FieldName ?? string.Empty];
            if (prop != null && !prop.IsReadOnly && !Equals(prop.GetValue(editorNode.DataItem), activeEditor.EditValue))
            {
                object value = activeEditor.EditValue;
                Type type = Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType;
                if (value != null && !type.IsInstanceOfType(value) && value is IConvertible)
                {
                    value = Convert.ChangeType(value, type);
                }
                prop.SetValue(editorNode.DataItem, value);
            }
        }

        public void HideEditor()
        {
            BaseEdit editor = activeEditor;
            if (editor == null)
            {
                return;
            }
            activeEditor = null;
            editorNode = null;
            editorColumn = null;
            EditorHost.Release(editor, host);
        }

        #endregion

        public TreeListHitInfo CalcHitInfo(Point point)
        {
            TreeListHitInfo info = new TreeListHitInfo { HitInfoType = HitInfoType.None };
            Point p = host.PointToClient(PointToScreen(point));
            DataGridView.HitTestInfo hit = host.HitTest(p.X, p.Y);
            info.Node = NodeAt(hit.RowIndex);
            info.Column = hit.ColumnIndex >= 0 ? host.Columns[hit.ColumnIndex].Tag as TreeListColumn : null;
            switch (hit.Type)
            {
                case DataGridViewHitTestType.Cell:
                    info.HitInfoType = HitInfoType.Cell;
                    break;
                case DataGridViewHitTestType.ColumnHeader:
                    info.HitInfoType = HitInfoType.Column;
                    break;
                case DataGridViewHitTestType.RowHeader:
                    info.HitInfoType = HitInfoType.RowIndicator;
                    break;
                case DataGridViewHitTestType.None:
                    info.HitInfoType = HitInfoType.Empty;
                    break;
            }
            return info;
        }

        #region 导出与打印

        private List<TreeListColumn> ExportColumns()
        {
            return host.Columns.Cast<DataGridViewColumn>().Select(c => (TreeListColumn)c.Tag).ToList();
        }

        /// <summary>
        /// 把所有节点按列导出为 xlsx 工作簿（首行为列标题）
        /// </summary>
        public void ExportToXlsx(string filePath)
        {
            List<TreeListColumn> columns = ExportColumns();
            List<List<string>> rows = new List<List<string>>();
            rows.Add(columns.Select(c => c.Caption ?? c.FieldName).ToList());
            foreach (TreeListNode node in GetNodeList())
            {
                rows.Add(columns.Select(c => CellText(node, c)).ToList());
            }
            StringBuilder sheet = new StringBuilder();
            sheet.Append("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>");
            for (int r = 0; r < rows.Count; r++)
            {
                sheet.Append("<row r=\"").Append(r + 1).Append("\">");
                for (int c = 0; c < rows[r].Count; c++)
                {
                    sheet.Append("<c r=\"").Append(ColumnLetter(c)).Append(r + 1).Append("\" t=\"inlineStr\"><is><t xml:space=\"preserve\">")
                        .Append(SecurityElement.Escape(rows[r][c])).Append("</t></is></c>");
                }
                sheet.Append("</row>");
            }
            sheet.Append("</sheetData></worksheet>");
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }
            using (ZipArchive zip = ZipFile.Open(filePath, ZipArchiveMode.Create))
            {
                WriteEntry(zip, "[Content_Types].xml", "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>");
                WriteEntry(zip, "_rels/.rels", "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
                WriteEntry(zip, "xl/workbook.xml", "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"><sheets><sheet name=\"Sheet1\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>");
                WriteEntry(zip, "xl/_rels/workbook.xml.rels", "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>");
                WriteEntry(zip, "xl/worksheets/sheet1.xml", sheet.ToString());
            }
        }

        private static string ColumnLetter(int index)
        {
            string letters = string.Empty;
            for (int n = index + 1; n > 0; n = (n - 1) / 26)
            {
                letters = (char)('A' + (n - 1) % 26) + letters;
            }
            return letters;
        }

        private static void WriteEntry(ZipArchive zip, string name, string content)
        {
            using (StreamWriter writer = new StreamWriter(zip.CreateEntry(name).Open(), new UTF8Encoding(false)))
            {
                writer.Write(content);
            }
        }

        /// <summary>
        /// 选打印机后按列打印所有节点，一页放不下时续页
        /// </summary>
        public void PrintDialog()
        {
            List<TreeListColumn> columns = ExportColumns();
            List<TreeListNode> nodes = GetNodeList();
            int next = 0;
            using (PrintDocument document = new PrintDocument())
            using (System.Windows.Forms.PrintDialog dialog = new System.Windows.Forms.PrintDialog())
            {
                dialog.Document = document;
                document.PrintPage += (s, e) =>
                {
                    Rectangle area = e.MarginBounds;
                    float total = Math.Max(1, columns.Sum(c => c.Width));
                    int y = area.Top;
                    int lineHeight = Font.Height + 6;
                    Action<IList<string>> drawRow = cells =>
                    {
                        float x = area.Left;
                        for (int i = 0; i < columns.Count; i++)
                        {
                            float w = area.Width * columns[i].Width / total;
                            RectangleF r = new RectangleF(x, y, w, lineHeight);
                            e.Graphics.DrawRectangle(Pens.Black, r.X, r.Y, r.Width, r.Height);
                            e.Graphics.DrawString(cells[i], Font, Brushes.Black, RectangleF.Inflate(r, -2, -2));
                            x += w;
                        }
                        y += lineHeight;
                    };
                    drawRow(columns.Select(c => c.Caption ?? c.FieldName).ToList());
                    while (next < nodes.Count && y + lineHeight <= area.Bottom)
                    {
                        drawRow(columns.Select(c => CellText(nodes[next], c)).ToList());
                        next++;
                    }
                    e.HasMorePages = next < nodes.Count;
                };
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    document.Print();
                }
            }
        }

        #endregion
    }
}

namespace DevExpress.XtraTreeList.ViewInfo
{
    /// <summary>
    /// 单元格提示的对象
    /// </summary>
    public class TreeListCellToolTipInfo
    {
        public TreeListCellToolTipInfo(TreeListNode node, TreeListColumn column, object info)
        {
            Node = node;
            Column = column;
        }

        public TreeListNode Node { get; private set; }
        public TreeListColumn Column { get; private set; }
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// 单元格编辑器的收回：先移出容器，稍后释放（编辑器可能正处在自己的事件里）
    /// </summary>
    internal static class EditorHost
    {
        public static void Release(Control editor, Control owner)
        {
            if (editor.Parent != null)
            {
                editor.Parent.Controls.Remove(editor);
            }
            if (owner != null && owner.IsHandleCreated)
            {
                owner.BeginInvoke((MethodInvoker)editor.Dispose);
            }
            else
            {
                editor.Dispose();
            }
        }
    }
}
