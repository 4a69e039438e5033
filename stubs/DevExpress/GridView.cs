// 替身：代替 DevExpress.XtraGrid.Views.Grid.GridView：把列、外观、焦点行、单元格编辑器和事件映射到 DataGridView 上。
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Scrolling;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// 表格视图：每个可见列对应 DataGridView 的一列，行句柄即显示行号
    /// </summary>
    public class GridView : BaseView
    {
        private GridHost host;
        private ScrollInfo scrollInfo;
        private BaseEdit activeEditor;
        private int editorRow = -1;
        private GridColumn editorColumn;
        private bool rebuilding;
        private bool layoutPending;
        private bool painting;
        private readonly HashSet<Point> customForeCells = new HashSet<Point>();

        public GridView()
        {
            Columns = new GridColumnCollection(this);
            Appearance = new GridViewAppearances();
            OptionsView = new GridOptionsView();
            OptionsCustomization = new GridOptionsCustomization();
            OptionsFilter = new GridOptionsFilter();
            OptionsMenu = new GridOptionsMenu();
            OptionsBehavior = new GridOptionsBehavior();
            OptionsSelection = new GridOptionsSelection();
        }

        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event RowCellStyleEventHandler RowCellStyle;
        public event CustomRowCellEditEventHandler CustomRowCellEdit;
        public event CustomRowCellEditEventHandler CustomRowCellEditForEditing;
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
        public event CellValueChangedEventHandler CellValueChanged;
        public event EventHandler ShownEditor;
        public event MouseEventHandler MouseMove;

        public GridColumnCollection Columns { get; private set; }
        public GridViewAppearances Appearance { get; private set; }
        public GridOptionsView OptionsView { get; private set; }
        public GridOptionsCustomization OptionsCustomization { get; private set; }
        public GridOptionsFilter OptionsFilter { get; private set; }
        public GridOptionsMenu OptionsMenu { get; private set; }
        public GridOptionsBehavior OptionsBehavior { get; private set; }
        public GridOptionsSelection OptionsSelection { get; private set; }
        public int RowHeight { get; set; }
        public int ColumnPanelRowHeight { get; set; }
        public int IndicatorWidth { get; set; }
        public int GroupRowHeight { get; set; }
        public int DetailHeight { get; set; }
        public int FixedLineWidth { get; set; }
        public int ViewCaptionHeight { get; set; }
        public string ViewCaption { get; set; }
        public string GroupPanelText { get; set; }
        public bool ActiveFilterEnabled { get; set; }
        public ScrollStyleFlags ScrollStyle { get; set; }
        public BorderStyles BorderStyle { get; set; }

        internal GridHost Host
        {
            get { return host; }
        }

        /// <summary>
        /// 正在使用的单元格编辑器
        /// </summary>
        public BaseEdit ActiveEditor
        {
            get { return activeEditor; }
        }

        public int FocusedRowHandle
        {
            get { return host != null && host.CurrentCell != null ? host.CurrentCell.RowIndex : -1; }
            set
            {
                if (host == null || value < 0 || value >= host.Rows.Count)
                {
                    return;
                }
                int col = host.CurrentCell != null ? host.CurrentCell.ColumnIndex : FirstVisibleColumnIndex();
                if (col >= 0)
                {
                    host.CurrentCell = host.Rows[value].Cells[col];
                }
            }
        }

        public GridColumn FocusedColumn
        {
            get { return host != null && host.CurrentCell != null ? host.Columns[host.CurrentCell.ColumnIndex].Tag as GridColumn : null; }
            set
            {
                DataGridViewColumn col = GridColumnOf(value);
                if (col != null && host.CurrentCell != null)
                {
                    host.CurrentCell = host.Rows[host.CurrentCell.RowIndex].Cells[col.Index];
                }
            }
        }

        #region 数据读写

        /// <summary>
        /// 行句柄对应的数据源对象
        /// </summary>
        internal object GetRow(int rowHandle)
        {
            if (host == null || rowHandle < 0 || rowHandle >= host.Rows.Count)
            {
                return null;
            }
            return host.Rows[rowHandle].DataBoundItem;
        }

        public object GetFocusedRow()
        {
            return GetRow(FocusedRowHandle);
        }

        public DataRow GetDataRow(int rowHandle)
        {
            DataRowView view = GetRow(rowHandle) as DataRowView;
            return view != null ? view.Row : null;
        }

        public DataRow GetFocusedDataRow()
        {
            return GetDataRow(FocusedRowHandle);
        }

        public int GetFocusedDataSourceRowIndex()
        {
            return FocusedRowHandle;
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            object row = GetRow(rowHandle);
            if (row == null || string.IsNullOrEmpty(fieldName))
            {
                return null;
            }
            PropertyDescriptor prop = TypeDescriptor.GetProperties(row)[fieldName];
            return prop != null ? prop.GetValue(row) : null;
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            return column == null ? null : GetRowCellValue(rowHandle, column.FieldName);
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            object row = GetRow(rowHandle);
            if (row == null)
            {
                return;
            }
            PropertyDescriptor prop = TypeDescriptor.GetProperties(row)[fieldName];
            if (prop == null || prop.IsReadOnly)
            {
                return;
            }
            object stored = value;
            Type type = Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType;
            if (stored != null && stored != DBNull.Value && !type.IsInstanceOfType(stored) && stored is IConvertible)
            {
                stored = Convert.ChangeType(stored, type);
            }
            else if (stored == null && row is DataRowView)
            {
                stored = DBNull.Value;
            }
            prop.SetValue(row, stored);
            DataRowView rowView = row as DataRowView;
            if (rowView != null && rowView.IsEdit)
            {
                rowView.EndEdit();
            }
            host.InvalidateRow(rowHandle);
            if (CellValueChanged != null)
            {
                GridColumn column = Columns[fieldName] ?? new GridColumn { FieldName = fieldName };
                CellValueChanged(this, new CellValueChangedEventArgs(rowHandle, column, value));
            }
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            SetRowCellValue(rowHandle, column.FieldName, value);
        }

        public override void RefreshData()
        {
            if (host == null)
            {
                return;
            }
            CloseEditor();
            if (host.DataSource != null && host.BindingContext != null)
            {
                CurrencyManager manager = host.BindingContext[host.DataSource] as CurrencyManager;
                if (manager != null)
                {
                    manager.Refresh();
                }
            }
            host.Invalidate();
        }

        public void RefreshRowCell(int rowHandle, GridColumn column)
        {
            DataGridViewColumn col = GridColumnOf(column);
            if (col != null && rowHandle >= 0 && rowHandle < host.Rows.Count)
            {
                host.InvalidateCell(col.Index, rowHandle);
            }
        }

        #endregion

        public GridHitInfo CalcHitInfo(Point point)
        {
            GridHitInfo info = new GridHitInfo { HitTest = GridHitTest.None, RowHandle = -1 };
            if (host == null)
            {
                return info;
            }
            DataGridView.HitTestInfo hit = host.HitTest(point.X, point.Y);
            info.RowHandle = hit.RowIndex;
            info.Column = hit.ColumnIndex >= 0 ? host.Columns[hit.ColumnIndex].Tag as GridColumn : null;
            switch (hit.Type)
            {
                case DataGridViewHitTestType.Cell:
                    info.HitTest = GridHitTest.RowCell;
                    break;
                case DataGridViewHitTestType.RowHeader:
                    info.HitTest = GridHitTest.RowIndicator;
                    break;
                case DataGridViewHitTestType.ColumnHeader:
                    info.HitTest = GridHitTest.Column;
                    break;
            }
            return info;
        }

        public override BaseViewInfo GetViewInfo()
        {
            return new GridViewInfo(this);
        }

        public override void LayoutChanged()
        {
            if (host == null || Initializing || rebuilding)
            {
                return;
            }
            if (host.IsHandleCreated)
            {
                // 连续的列设置合并为一次重建
                if (!layoutPending)
                {
                    layoutPending = true;
                    host.BeginInvoke((MethodInvoker)DoLayout);
                }
                return;
            }
            DoLayout();
        }

        private void DoLayout()
        {
            layoutPending = false;
            if (host == null || rebuilding)
            {
                return;
            }
            rebuilding = true;
            try
            {
                RebuildColumns();
            }
            finally
            {
                rebuilding = false;
            }
        }

        internal void InvalidateGrid()
        {
            // 绘制事件里改列的编辑器（CustomDrawCell 中常见）不再引发重绘，免得循环
            if (host != null && !painting)
            {
                host.Invalidate();
            }
        }

        #region 与表格控件的连接

        internal override void Attach(GridControl control)
        {
            GridControl = control;
            host = control.Host;
            scrollInfo = new ScrollInfo(host);
            host.CellFormatting += Host_CellFormatting;
            host.CellPainting += Host_CellPainting;
            host.CellMouseDown += Host_CellMouseDown;
            host.MouseMove += Host_MouseMove;
            host.Scroll += Host_Scroll;
            host.CurrentCellChanged += Host_CurrentCellChanged;
            host.DataBindingComplete += Host_DataBindingComplete;
            LayoutChanged();
        }

        internal override void Detach()
        {
            if (host == null)
            {
                return;
            }
            CloseEditor();
            host.CellFormatting -= Host_CellFormatting;
            host.CellPainting -= Host_CellPainting;
            host.CellMouseDown -= Host_CellMouseDown;
            host.MouseMove -= Host_MouseMove;
            host.Scroll -= Host_Scroll;
            host.CurrentCellChanged -= Host_CurrentCellChanged;
            host.DataBindingComplete -= Host_DataBindingComplete;
            host = null;
        }

        internal override void OnDataSourceChanged()
        {
            if (Columns.Count == 0)
            {
                PopulateColumns();
            }
            LayoutChanged();
        }

        /// <summary>
        /// 列为空时按数据源的字段生成列
        /// </summary>
        private void PopulateColumns()
        {
            object source = GridControl != null ? GridControl.DataSource : null;
            if (source == null)
            {
                return;
            }
            PropertyDescriptorCollection props = ListBindingHelper.GetListItemProperties(source);
            int index = 0;
            rebuilding = true;
            try
            {
                foreach (PropertyDescriptor prop in props)
                {
                    if (typeof(System.Collections.IList).IsAssignableFrom(prop.PropertyType) && prop.PropertyType != typeof(string) && prop.PropertyType != typeof(byte[]))
                    {
                        continue;
                    }
                    GridColumn column = CreateAutoColumn();
                    column.Name = "col" + prop.Name;
                    column.FieldName = prop.Name;
                    column.Caption = prop.DisplayName;
                    column.VisibleIndex = index++;
                    Columns.Add(column);
                }
            }
            finally
            {
                rebuilding = false;
            }
        }

        /// <summary>
        /// 自动生成列时所用的列类型
        /// </summary>
        internal virtual GridColumn CreateAutoColumn()
        {
            return new GridColumn();
        }

        /// <summary>
        /// 按显示顺序列出要显示的列
        /// </summary>
        internal virtual List<GridColumn> GetDisplayColumns()
        {
            return Columns.Where(c => c.Visible)
                .Select((c, i) => new { c, i })
                .OrderBy(x => x.c.VisibleIndex < 0 ? int.MaxValue : x.c.VisibleIndex)
                .ThenBy(x => x.i)
                .Select(x => x.c)
                .ToList();
        }

        /// <summary>
        /// 列标题区之上另加的高度（分区标题）
        /// </summary>
        internal virtual int ExtraHeaderHeight
        {
            get { return 0; }
        }

        private void RebuildColumns()
        {
            CloseEditor();
            int focusedRow = FocusedRowHandle;
            host.SuspendLayout();
            host.Columns.Clear();
            Font rowFont = Appearance.Row.Options.UseFont && Appearance.Row.Font != null ? Appearance.Row.Font : null;
            foreach (GridColumn column in GetDisplayColumns())
            {
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.Name = string.IsNullOrEmpty(column.Name) ? column.FieldName : column.Name;
                col.DataPropertyName = column.FieldName;
                col.HeaderText = column.OptionsColumn.ShowCaption ? column.Caption : string.Empty;
                col.Tag = column;
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                col.Width = Math.Max(5, column.Width);
                col.MinimumWidth = 5;
                if (OptionsView.ColumnAutoWidth && !column.OptionsColumn.FixedWidth)
                {
                    col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    col.FillWeight = Math.Max(1, column.Width);
                }
                else
                {
                    col.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                }
                Appearance.Row.ApplyTo(col.DefaultCellStyle);
                column.AppearanceCell.ApplyTo(col.DefaultCellStyle);
                RepositoryItemMemoEdit memo = column.ColumnEdit as RepositoryItemMemoEdit;
                if (memo != null && memo.WordWrap)
                {
                    col.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                }
                col.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                Appearance.HeaderPanel.ApplyTo(col.HeaderCell.Style);
                column.AppearanceHeader.ApplyTo(col.HeaderCell.Style);
                if (column.AppearanceHeader.TextOptions.WordWrap == WordWrap.Wrap || Appearance.HeaderPanel.TextOptions.WordWrap == WordWrap.Wrap)
                {
                    col.HeaderCell.Style.WrapMode = DataGridViewTriState.True;
                }
                host.Columns.Add(col);
            }
            host.RowHeadersVisible = OptionsView.ShowIndicator;
            // 列宽铺满（ColumnAutoWidth）的原表格没有水平滚动条；DataGridView 铺满时取整多出的像素会显出水平条，水平条又挤出垂直条，两条来回切换不停
            host.ScrollBars = OptionsView.ColumnAutoWidth ? ScrollBars.Vertical : ScrollBars.Both;
            if (IndicatorWidth > 0)
            {
                host.RowHeadersWidth = Math.Max(4, IndicatorWidth);
            }
            host.ColumnHeadersVisible = OptionsView.ShowColumnHeaders || ExtraHeaderHeight > 0;
            int headerHeight = (OptionsView.ShowColumnHeaders ? (ColumnPanelRowHeight > 0 ? ColumnPanelRowHeight : 24) : 0) + ExtraHeaderHeight;
            host.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            host.ColumnHeadersHeight = Math.Max(4, headerHeight);
            if (OptionsView.ColumnHeaderAutoHeight == DefaultBoolean.True && ExtraHeaderHeight == 0)
            {
                host.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            }
            if (rowFont != null)
            {
                host.DefaultCellStyle.Font = rowFont;
            }
            if (Appearance.HeaderPanel.Options.UseFont && Appearance.HeaderPanel.Font != null)
            {
                host.ColumnHeadersDefaultCellStyle.Font = Appearance.HeaderPanel.Font;
            }
            host.RowTemplate.Height = RowHeight > 0 ? RowHeight : 24;
            foreach (DataGridViewRow row in host.Rows)
            {
                row.Height = host.RowTemplate.Height;
            }
            host.AutoSizeRowsMode = OptionsView.RowAutoHeight ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None;
            if (OptionsView.RowAutoHeight)
            {
                host.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }
            ApplySelectionColors();
            if (OptionsView.ShowHorizontalLines == DefaultBoolean.False)
            {
                host.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
            }
            Label groupPanel = GridControl.GroupPanel;
            groupPanel.Visible = OptionsView.ShowGroupPanel && !string.IsNullOrEmpty(GroupPanelText);
            groupPanel.Text = GroupPanelText;
            AppearanceObject gp = Appearance.GroupPanel;
            if (gp.Options.UseFont && gp.Font != null) groupPanel.Font = gp.GetFont(gp.Font);
            if (gp.Options.UseForeColor && !gp.ForeColor.IsEmpty) groupPanel.ForeColor = gp.ForeColor;
            if (gp.Options.UseBackColor && !gp.BackColor.IsEmpty) groupPanel.BackColor = gp.BackColor;
            host.ResumeLayout();
            if (focusedRow >= 0)
            {
                FocusedRowHandle = focusedRow;
            }
            host.Invalidate();
        }

        private void ApplySelectionColors()
        {
            DataGridViewCellStyle style = host.DefaultCellStyle;
            Color back = style.BackColor.IsEmpty ? Color.White : style.BackColor;
            Color fore = style.ForeColor.IsEmpty ? Color.Black : style.ForeColor;
            if (!OptionsSelection.EnableAppearanceFocusedRow)
            {
                style.SelectionBackColor = back;
                style.SelectionForeColor = fore;
                return;
            }
            AppearanceObject focused = Appearance.FocusedRow;
            style.SelectionBackColor = focused.Options.UseBackColor && !focused.BackColor.IsEmpty ? focused.BackColor : Color.FromArgb(226, 234, 253);
            style.SelectionForeColor = focused.Options.UseForeColor && !focused.ForeColor.IsEmpty ? focused.ForeColor : fore;
        }

        internal DataGridViewColumn GridColumnOf(GridColumn column)
        {
            if (host == null || column == null)
            {
                return null;
            }
            foreach (DataGridViewColumn col in host.Columns)
            {
                if (col.Tag == column)
                {
                    return col;
                }
            }
            return null;
        }

        private int FirstVisibleColumnIndex()
        {
            DataGridViewColumn col = host.Columns.GetFirstColumn(DataGridViewElementStates.Visible);
            return col != null ? col.Index : -1;
        }

        #endregion

        #region 单元格显示

        /// <summary>
        /// 单元格所用的编辑器设置：列的 ColumnEdit，可由 CustomRowCellEdit 替换
        /// </summary>
        internal RepositoryItem GetCellItem(int rowHandle, GridColumn column, bool forEditing)
        {
            CustomRowCellEditEventArgs args = new CustomRowCellEditEventArgs(rowHandle, column, column.ColumnEdit);
            if (CustomRowCellEdit != null)
            {
                CustomRowCellEdit(this, args);
            }
            if (forEditing && CustomRowCellEditForEditing != null)
            {
                CustomRowCellEditForEditing(this, args);
            }
            return args.RepositoryItem;
        }

        private string GetDisplayText(int rowHandle, GridColumn column, object value)
        {
            string text = column.DisplayFormat.Format(value);
            if (CustomColumnDisplayText != null)
            {
                CustomColumnDisplayTextEventArgs args = new CustomColumnDisplayTextEventArgs(column, value, text);
                CustomColumnDisplayText(this, args);
                text = args.DisplayText;
            }
            return text;
        }

        private void Host_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            GridColumn column = e.ColumnIndex >= 0 ? host.Columns[e.ColumnIndex].Tag as GridColumn : null;
            if (column == null || e.RowIndex < 0)
            {
                return;
            }
            e.Value = GetDisplayText(e.RowIndex, column, e.Value);
            e.FormattingApplied = true;
            AppearanceObject appearance = column.AppearanceCell.Clone();
            if (RowCellStyle != null)
            {
                painting = true;
                try
                {
                    RowCellStyle(this, new RowCellStyleEventArgs(e.RowIndex, column, appearance));
                }
                finally
                {
                    painting = false;
                }
                // 事件里也可能改了列的外观
                column.AppearanceCell.ApplyTo(e.CellStyle);
                appearance.ApplyTo(e.CellStyle);
            }
            Point cell = new Point(e.ColumnIndex, e.RowIndex);
            if (appearance.Options.UseForeColor)
            {
                customForeCells.Add(cell);
            }
            else
            {
                customForeCells.Remove(cell);
            }
        }

        private void Host_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                PaintHeader(e);
                return;
            }
            if (e.ColumnIndex == -1)
            {
                PaintIndicator(e);
                return;
            }
            GridColumn column = host.Columns[e.ColumnIndex].Tag as GridColumn;
            if (column == null)
            {
                return;
            }
            painting = true;
            try
            {
                PaintCell(e, column);
            }
            finally
            {
                painting = false;
            }
        }

        private void PaintCell(DataGridViewCellPaintingEventArgs e, GridColumn column)
        {
            e.Paint(e.ClipBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.SelectionBackground);
            RepositoryItem item = GetCellItem(e.RowIndex, column, false);
            object value = GetRowCellValue(e.RowIndex, column);
            string text = e.FormattedValue as string ?? string.Empty;
            if (item != null)
            {
                text = item is RepositoryItemHyperLinkEdit ? item.GetDisplayText(string.IsNullOrEmpty(text) ? null : text) : text;
            }
            BaseEditViewInfo viewInfo = item != null ? item.CreateViewInfo() : null;
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            AppearanceObject appearance = new AppearanceObject();
            appearance.Font = e.CellStyle.Font;
            appearance.ForeColor = selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor;
            // 未经 RowCellStyle 或列外观指定前景色的单元格，链接用自己的颜色
            appearance.Options.UseForeColor = customForeCells.Contains(new Point(e.ColumnIndex, e.RowIndex));
            appearance.TextOptions.HAlignment = HorzOf(e.CellStyle.Alignment);
            appearance.TextOptions.VAlignment = VertAlignment.Center;
            appearance.TextOptions.WordWrap = e.CellStyle.WrapMode == DataGridViewTriState.True ? WordWrap.Wrap : WordWrap.NoWrap;
            using (GraphicsCache cache = new GraphicsCache(e.Graphics))
            {
                Rectangle bounds = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 1, e.CellBounds.Height - 1);
                RowCellCustomDrawEventArgs args = new RowCellCustomDrawEventArgs(cache, bounds, appearance, e.RowIndex, column, value, text,
                    new GridCellInfo(e.RowIndex, column, viewInfo));
                if (CustomDrawCell != null)
                {
                    CustomDrawCell(this, args);
                }
                if (!args.Handled)
                {
                    CellPainter.Paint(e.Graphics, bounds, item, viewInfo, value, args.DisplayText, appearance);
                }
            }
            e.Handled = true;
        }

        private static HorzAlignment HorzOf(DataGridViewContentAlignment alignment)
        {
            int v = (int)alignment;
            if ((v & 0x222) != 0) return HorzAlignment.Center;
            if ((v & 0x444) != 0) return HorzAlignment.Far;
            return HorzAlignment.Near;
        }

        /// <summary>
        /// 画列标题区（分区视图在其中画分区标题）
        /// </summary>
        internal virtual void PaintHeader(DataGridViewCellPaintingEventArgs e)
        {
        }

        private void PaintIndicator(DataGridViewCellPaintingEventArgs e)
        {
            if (CustomDrawRowIndicator == null || e.RowIndex < 0)
            {
                return;
            }
            IndicatorObjectInfoArgs info = new IndicatorObjectInfoArgs { IsRowIndicator = true, Bounds = e.CellBounds };
            CustomDrawRowIndicator(this, new RowIndicatorCustomDrawEventArgs(e.RowIndex, info));
            e.Paint(e.ClipBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border);
            if (!string.IsNullOrEmpty(info.DisplayText))
            {
                TextRenderer.DrawText(e.Graphics, info.DisplayText, e.CellStyle.Font ?? host.Font, e.CellBounds, Color.Black,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }
            e.Handled = true;
        }

        #endregion

        #region 鼠标与编辑

        private void Host_MouseMove(object sender, MouseEventArgs e)
        {
            if (MouseMove != null)
            {
                MouseMove(this, e);
            }
        }

        private void Host_Scroll(object sender, ScrollEventArgs e)
        {
            CloseEditor();
        }

        private void Host_CurrentCellChanged(object sender, EventArgs e)
        {
            if (activeEditor != null && (host.CurrentCell == null || host.CurrentCell.RowIndex != editorRow))
            {
                CloseEditor();
            }
        }

        private void Host_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (OptionsView.RowAutoHeight)
            {
                return;
            }
            int height = RowHeight > 0 ? RowHeight : 24;
            foreach (DataGridViewRow row in host.Rows)
            {
                row.Height = height;
            }
        }

        /// <summary>
        /// 点击单元格：链接引发 Click，复选框切换值，其余可编辑单元格打开编辑器
        /// </summary>
        private void Host_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            GridColumn column = host.Columns[e.ColumnIndex].Tag as GridColumn;
            if (column == null)
            {
                return;
            }
            host.CurrentCell = host.Rows[e.RowIndex].Cells[e.ColumnIndex];
            RepositoryItem item = GetCellItem(e.RowIndex, column, false);
            RepositoryItemHyperLinkEdit link = item as RepositoryItemHyperLinkEdit;
            if (link != null)
            {
                if (!link.ReadOnly)
                {
                    // 按下处理完后再点链接：链接的处理（如撤回后重载列表）换掉行后，DataGridView 的按下处理不再按旧行号取单元格
                    host.BeginInvoke((MethodInvoker)(() => link.RaiseClick(this)));
                }
                return;
            }
            if (!CanEdit(column) || (item != null && item.ReadOnly))
            {
                return;
            }
            if (item is RepositoryItemCheckEdit)
            {
                object value = GetRowCellValue(e.RowIndex, column);
                SetRowCellValue(e.RowIndex, column, !(value is bool && (bool)value));
                return;
            }
            ShowEditor();
            ButtonEdit buttonEdit = activeEditor as ButtonEdit;
            RepositoryItemButtonEdit buttonItem = item as RepositoryItemButtonEdit;
            if (buttonEdit != null && buttonItem != null)
            {
                // 点在画出的按钮上即按下编辑器里对应的按钮
                Rectangle cell = host.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                ButtonEditViewInfo viewInfo = buttonItem.CreateViewInfo() as ButtonEditViewInfo;
                if (viewInfo != null)
                {
                    using (Graphics g = host.CreateGraphics())
                    using (Bitmap scratch = new Bitmap(Math.Max(1, cell.Width), Math.Max(1, cell.Height)))
                    using (Graphics sg = Graphics.FromImage(scratch))
                    {
                        viewInfo.DrawButtons(sg, new Rectangle(0, 0, cell.Width - 1, cell.Height - 1), host.Font);
                    }
                    for (int i = 0; i < viewInfo.RightButtons.Count; i++)
                    {
                        if (viewInfo.RightButtons[i].Bounds.Contains(e.X, e.Y))
                        {
                            List<EditorButton> visible = buttonEdit.Properties.Buttons.Where(b => b.Visible).ToList();
                            if (i < visible.Count)
                            {
                                buttonEdit.Properties.RaiseButtonClick(buttonEdit, visible[i]);
                            }
                            break;
                        }
                    }
                }
            }
        }

        private bool CanEdit(GridColumn column)
        {
            return OptionsBehavior.Editable && column.OptionsColumn.AllowEdit && !column.OptionsColumn.ReadOnly;
        }

        /// <summary>
        /// 在焦点单元格上打开编辑器
        /// </summary>
        internal void ShowEditor()
        {
            if (host == null || host.CurrentCell == null)
            {
                return;
            }
            CloseEditor();
            int row = host.CurrentCell.RowIndex;
            GridColumn column = host.Columns[host.CurrentCell.ColumnIndex].Tag as GridColumn;
            if (column == null || !CanEdit(column))
            {
                return;
            }
            RepositoryItem item = GetCellItem(row, column, true) ?? new RepositoryItemTextEdit();
            if (item is RepositoryItemHyperLinkEdit || item is RepositoryItemCheckEdit || item.ReadOnly)
            {
                return;
            }
            BaseEdit editor = item.CreateEditor();
            editor.EditValue = GetRowCellValue(row, column);
            editor.Bounds = host.GetCellDisplayRectangle(host.CurrentCell.ColumnIndex, row, false);
            editor.Font = host.Font;
            activeEditor = editor;
            editorRow = row;
            editorColumn = column;
            host.Controls.Add(editor);
            editor.Focus();
            editor.KeyDown += Editor_KeyDown;
            editor.Leave += Editor_Leave;
            if (ShownEditor != null)
            {
                ShownEditor(this, EventArgs.Empty);
            }
        }

        private void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                HideEditor();
            }
            else if (e.KeyCode == Keys.Enter && !(activeEditor is MemoEdit))
            {
                CloseEditor();
            }
        }

        private void Editor_Leave(object sender, EventArgs e)
        {
            if (sender == activeEditor)
            {
                CloseEditor();
            }
        }

        /// <summary>
        /// 关闭编辑器并把改过的值写回数据源
        /// </summary>
        public override void CloseEditor()
        {
            BaseEdit editor = activeEditor;
            if (editor == null)
            {
                return;
            }
            object oldValue = GetRowCellValue(editorRow, editorColumn);
            object newValue = editor.EditValue;
            int row = editorRow;
            GridColumn column = editorColumn;
            HideEditor();
            bool same = Equals(oldValue, newValue)
                || (IsEmpty(oldValue) && IsEmpty(newValue))
                || (oldValue != null && newValue != null && oldValue.ToString() == newValue.ToString());
            if (!same)
            {
                SetRowCellValue(row, column, newValue);
            }
        }

        private static bool IsEmpty(object value)
        {
            return value == null || value == DBNull.Value || (value is string && ((string)value).Length == 0);
        }

        /// <summary>
        /// 关闭编辑器，不写回值
        /// </summary>
        internal void HideEditor()
        {
            BaseEdit editor = activeEditor;
            if (editor == null)
            {
                return;
            }
            activeEditor = null;
            editorRow = -1;
            editorColumn = null;
            editor.Leave -= Editor_Leave;
            editor.KeyDown -= Editor_KeyDown;
            EditorHost.Release(editor, host);
        }

        #endregion
    }

    /// <summary>
    /// 按编辑器类型画单元格内容（表格与树共用）
    /// </summary>
    internal static class CellPainter
    {
        public static void Paint(Graphics g, Rectangle bounds, RepositoryItem item, BaseEditViewInfo viewInfo, object value, string text, AppearanceObject appearance)
        {
            Font font = appearance.GetFont(Control.DefaultFont);
            Color fore = !appearance.ForeColor.IsEmpty ? appearance.ForeColor : Color.Black;
            TextFormatFlags flags = appearance.TextOptions.ToFlags();
            Rectangle textBounds = Rectangle.Inflate(bounds, -2, -1);
            if (item is RepositoryItemCheckEdit)
            {
                bool isChecked = value is bool && (bool)value;
                Size box = CheckBoxRenderer.GetGlyphSize(g, System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
                Point p = new Point(bounds.X + (bounds.Width - box.Width) / 2, bounds.Y + (bounds.Height - box.Height) / 2);
                CheckBoxRenderer.DrawCheckBox(g, p, isChecked ? System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal : System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
                return;
            }
            RepositoryItemHyperLinkEdit link = item as RepositoryItemHyperLinkEdit;
            if (link != null)
            {
                using (Font underline = new Font(font, font.Style | FontStyle.Underline))
                {
                    Color color = link.ReadOnly || appearance.Options.UseForeColor ? fore : link.LinkColor;
                    TextRenderer.DrawText(g, text, link.ReadOnly ? font : underline, textBounds, color, flags);
                }
                return;
            }
            ButtonEditViewInfo buttons = viewInfo as ButtonEditViewInfo;
            if (buttons != null)
            {
                textBounds = buttons.DrawButtons(g, bounds, font);
                if (((RepositoryItemButtonEdit)item).TextEditStyle == TextEditStyles.HideTextEditor)
                {
                    return;
                }
            }
            TextRenderer.DrawText(g, text, font, textBounds, fore, flags);
        }
    }
}
