// 替身：代替 DevExpress.XtraGrid 的事件参数、选项、列与视图信息类型，供表格视图使用。
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public OptionsColumn()
        {
            AllowEdit = true;
            ShowCaption = true;
            AllowMove = true;
            AllowSort = true;
        }

        public bool AllowEdit { get; set; }
        public bool ReadOnly { get; set; }
        public bool FixedWidth { get; set; }
        public bool ShowCaption { get; set; }
        public bool AllowMove { get; set; }
        public bool AllowSort { get; set; }
    }

    /// <summary>
    /// 表格的一列：按 FieldName 取数据源字段，以 Caption 为标题
    /// </summary>
    public class GridColumn : System.ComponentModel.Component
    {
        private string caption;
        private string fieldName = string.Empty;
        private bool visible;
        private int visibleIndex = -1;
        private int width = 75;
        private RepositoryItem columnEdit;

        public GridColumn()
        {
            AppearanceCell = new AppearanceObject();
            AppearanceHeader = new AppearanceObject();
            OptionsColumn = new OptionsColumn();
            DisplayFormat = new FormatInfo();
        }

        public AppearanceObject AppearanceCell { get; private set; }
        public AppearanceObject AppearanceHeader { get; private set; }
        public OptionsColumn OptionsColumn { get; private set; }
        public FormatInfo DisplayFormat { get; private set; }
        public string Name { get; set; }

        /// <summary>
        /// 所属视图
        /// </summary>
        public GridView View { get; internal set; }

        public string Caption
        {
            get { return string.IsNullOrEmpty(caption) ? fieldName : caption; }
            set { caption = value; Changed(); }
        }

        public string FieldName
        {
            get { return fieldName; }
            set { fieldName = value ?? string.Empty; Changed(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Changed(); }
        }

        public int VisibleIndex
        {
            get { return visibleIndex; }
            set
            {
                visibleIndex = value;
                visible = value >= 0;
                Changed();
            }
        }

        public int Width
        {
            get { return width; }
            set { width = value; Changed(); }
        }

        public RepositoryItem ColumnEdit
        {
            get { return columnEdit; }
            set
            {
                columnEdit = value;
                if (View != null)
                {
                    View.InvalidateGrid();
                }
            }
        }

        private void Changed()
        {
            if (View != null)
            {
                View.LayoutChanged();
            }
        }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly GridView view;

        internal GridColumnCollection(GridView view)
        {
            this.view = view;
        }

        /// <summary>
        /// 按字段名取列
        /// </summary>
        public GridColumn this[string fieldName]
        {
            get
            {
                foreach (GridColumn column in this)
                {
                    if (column.FieldName == fieldName)
                    {
                        return column;
                    }
                }
                return null;
            }
        }

        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn column in columns)
            {
                Add(column);
            }
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            item.View = view;
            base.InsertItem(index, item);
            view.LayoutChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].View = null;
            base.RemoveItem(index);
            view.LayoutChanged();
        }

        protected override void ClearItems()
        {
            foreach (GridColumn column in this)
            {
                column.View = null;
            }
            base.ClearItems();
            view.LayoutChanged();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, int rowHandle, GridColumn column, object cellValue, string displayText, object cell)
        {
            Cache = cache;
            Bounds = bounds;
            Appearance = appearance;
            RowHandle = rowHandle;
            Column = column;
            CellValue = cellValue;
            DisplayText = displayText;
            Cell = cell;
        }

        public GraphicsCache Cache { get; private set; }
        public Rectangle Bounds { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object CellValue { get; private set; }
        public string DisplayText { get; set; }
        public object Cell { get; private set; }
        public bool Handled { get; set; }
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(GridColumn column, object value, string displayText)
        {
            Column = column;
            Value = value;
            DisplayText = displayText;
        }

        public GridColumn Column { get; private set; }
        public object Value { get; private set; }
        public string DisplayText { get; set; }
    }

    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value)
        {
            RowHandle = rowHandle;
            Column = column;
            Value = value;
        }

        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object Value { get; private set; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum ScrollStyleFlags { None, LiveVertScroll, LiveHorzScroll }

    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Column = column;
            Appearance = appearance;
        }

        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public AppearanceObject Appearance { get; private set; }
    }

    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class CustomRowCellEditEventArgs : EventArgs
    {
        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, RepositoryItem item)
        {
            RowHandle = rowHandle;
            Column = column;
            RepositoryItem = item;
        }

        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public RepositoryItem RepositoryItem { get; set; }
    }

    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

    public class RowIndicatorCustomDrawEventArgs : EventArgs
    {
        public RowIndicatorCustomDrawEventArgs(int rowHandle, IndicatorObjectInfoArgs info)
        {
            RowHandle = rowHandle;
            Info = info;
        }

        public int RowHandle { get; private set; }
        public IndicatorObjectInfoArgs Info { get; private set; }
        public bool Handled { get; set; }
    }

    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);

    public class GridViewAppearances
    {
        public GridViewAppearances()
        {
            FocusedRow = new AppearanceObject();
            HeaderPanel = new AppearanceObject();
            Row = new AppearanceObject();
            GroupPanel = new AppearanceObject();
            SelectedRow = new AppearanceObject();
            BandPanel = new AppearanceObject();
            VertLine = new AppearanceObject();
        }

        public AppearanceObject FocusedRow { get; private set; }
        public AppearanceObject HeaderPanel { get; private set; }
        public AppearanceObject Row { get; private set; }
        public AppearanceObject GroupPanel { get; private set; }
        public AppearanceObject SelectedRow { get; private set; }
        public AppearanceObject BandPanel { get; private set; }
        public AppearanceObject VertLine { get; private set; }
    }

    public class GridOptionsView
    {
        public GridOptionsView()
        {
            ShowGroupPanel = true;
            ColumnAutoWidth = true;
            ShowIndicator = true;
            ShowColumnHeaders = true;
            ShowHorizontalLines = DefaultBoolean.Default;
            ColumnHeaderAutoHeight = DefaultBoolean.Default;
        }

        public bool ShowGroupPanel { get; set; }
        public bool ColumnAutoWidth { get; set; }
        public DefaultBoolean ColumnHeaderAutoHeight { get; set; }
        public bool RowAutoHeight { get; set; }
        public bool ShowIndicator { get; set; }
        public bool ShowColumnHeaders { get; set; }
        public bool ShowDetailButtons { get; set; }
        public DefaultBoolean ShowHorizontalLines { get; set; }
    }

    public class GridOptionsCustomization
    {
        public bool AllowFilter { get; set; }
        public bool AllowQuickHideColumns { get; set; }
        public bool AllowColumnMoving { get; set; }
        public bool AllowSort { get; set; }
    }

    public class GridOptionsFilter
    {
        public bool AllowFilterEditor { get; set; }
        public bool AllowFilterIncrementalSearch { get; set; }
        public bool AllowColumnMRUFilterList { get; set; }
        public bool AllowMRUFilterList { get; set; }
        public bool AllowMultiSelectInCheckedFilterPopup { get; set; }
    }

    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; }
        public bool ShowAutoFilterRowItem { get; set; }
        public bool EnableGroupPanelMenu { get; set; }
        public bool ShowConditionalFormattingItem { get; set; }
    }

    public class GridOptionsBehavior
    {
        public GridOptionsBehavior()
        {
            Editable = true;
        }

        public bool Editable { get; set; }
    }

    public class GridOptionsSelection
    {
        public GridOptionsSelection()
        {
            EnableAppearanceFocusedRow = true;
        }

        public bool EnableAppearanceFocusedRow { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, RowCell, Row, RowIndicator, Column, ColumnPanel, Band }

    /// <summary>
    /// 某点落在表格的哪一部分
    /// </summary>
    public class GridHitInfo
    {
        public GridHitTest HitTest { get; internal set; }
        public int RowHandle { get; internal set; }
        public GridColumn Column { get; internal set; }
    }

    /// <summary>
    /// 单元格的绘制信息，ViewInfo 是其编辑器的显示信息
    /// </summary>
    public class GridCellInfo
    {
        internal GridCellInfo(int rowHandle, GridColumn column, BaseEditViewInfo viewInfo)
        {
            RowHandle = rowHandle;
            Column = column;
            ViewInfo = viewInfo;
        }

        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public BaseEditViewInfo ViewInfo { get; private set; }
    }

    public class GridViewRects
    {
        public int IndicatorWidth { get; internal set; }
    }

    /// <summary>
    /// 视图尺寸信息
    /// </summary>
    public class GridViewInfo : DevExpress.XtraGrid.Views.Base.BaseViewInfo
    {
        private readonly GridView view;

        internal GridViewInfo(GridView view)
        {
            this.view = view;
            ViewRects = new GridViewRects();
            ViewRects.IndicatorWidth = view.Host != null && view.Host.RowHeadersVisible ? view.Host.RowHeadersWidth : 0;
        }

        public GridViewRects ViewRects { get; private set; }

        /// <summary>
        /// 在 bounds 内显示所有行所需的高度（不超过 bounds）
        /// </summary>
        public int CalcRealViewHeight(Rectangle bounds)
        {
            DataGridView grid = view.Host;
            if (grid == null)
            {
                return bounds.Height;
            }
            int height = grid.ColumnHeadersVisible ? grid.ColumnHeadersHeight : 0;
            foreach (DataGridViewRow row in grid.Rows)
            {
                height += row.Height;
            }
            if (view.GridControl != null)
            {
                height += view.GridControl.Height - grid.Height + 2;
            }
            return Math.Min(bounds.Height, height);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseViewInfo
    {
    }
}

namespace DevExpress.XtraGrid.Scrolling
{
    /// <summary>
    /// 滚动条状态
    /// </summary>
    public class ScrollInfo
    {
        private readonly GridHost host;

        internal ScrollInfo(GridHost host)
        {
            this.host = host;
        }

        public bool VScrollVisible { get { return host.VScrollVisible; } }
        public bool HScrollVisible { get { return host.HScrollVisible; } }
        public int VScrollSize { get { return SystemInformation.VerticalScrollBarWidth; } }
        public int HScrollSize { get { return SystemInformation.HorizontalScrollBarHeight; } }
    }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    /// <summary>命名空间占位</summary>
    public static class NamespaceAnchor
    {
    }
}
