// 替身：代替 DevExpress.XtraGrid.Views.BandedGrid（分区表格）：列按分区排列，分区标题画在列标题之上。
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class BandedGridColumn : GridColumn
    {
        /// <summary>
        /// 所属分区
        /// </summary>
        public GridBand OwnerBand { get; internal set; }
    }

    public class GridBandColumnCollection : Collection<BandedGridColumn>
    {
        private readonly GridBand band;

        internal GridBandColumnCollection(GridBand band)
        {
            this.band = band;
        }

        protected override void InsertItem(int index, BandedGridColumn item)
        {
            item.OwnerBand = band;
            base.InsertItem(index, item);
            band.Changed();
        }
    }

    /// <summary>
    /// 分区：一组列共用的标题
    /// </summary>
    public class GridBand : System.ComponentModel.Component
    {
        private string caption;
        private bool visible = true;
        private int visibleIndex = -1;

        public GridBand()
        {
            Columns = new GridBandColumnCollection(this);
            AppearanceHeader = new AppearanceObject();
        }

        public GridBandColumnCollection Columns { get; private set; }
        public AppearanceObject AppearanceHeader { get; private set; }
        public string Name { get; set; }
        public int Width { get; set; }
        internal BandedGridView View { get; set; }

        public string Caption
        {
            get { return caption; }
            set { caption = value; Changed(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Changed(); }
        }

        public int VisibleIndex
        {
            get { return visibleIndex; }
            set { visibleIndex = value; Changed(); }
        }

        internal void Changed()
        {
            if (View != null)
            {
                View.LayoutChanged();
            }
        }
    }

    public class GridBandCollection : Collection<GridBand>
    {
        private readonly BandedGridView view;

        internal GridBandCollection(BandedGridView view)
        {
            this.view = view;
        }

        public void AddRange(GridBand[] bands)
        {
            foreach (GridBand band in bands)
            {
                Add(band);
            }
        }

        protected override void InsertItem(int index, GridBand item)
        {
            item.View = view;
            base.InsertItem(index, item);
            view.LayoutChanged();
        }
    }

    /// <summary>
    /// 分区表格视图
    /// </summary>
    public class BandedGridView : GridView
    {
        public BandedGridView()
        {
            Bands = new GridBandCollection(this);
        }

        public GridBandCollection Bands { get; private set; }
        public int BandPanelRowHeight { get; set; }

        internal override GridColumn CreateAutoColumn()
        {
            return new BandedGridColumn();
        }

        private List<GridBand> DisplayBands()
        {
            return Bands.Where(b => b.Visible)
                .Select((b, i) => new { b, i })
                .OrderBy(x => x.b.VisibleIndex < 0 ? int.MaxValue : x.b.VisibleIndex)
                .ThenBy(x => x.i)
                .Select(x => x.b)
                .ToList();
        }

        internal override List<GridColumn> GetDisplayColumns()
        {
            if (Bands.Count == 0)
            {
                return base.GetDisplayColumns();
            }
            List<GridColumn> result = new List<GridColumn>();
            foreach (GridBand band in DisplayBands())
            {
                result.AddRange(band.Columns.Where(c => c.Visible && Columns.Contains(c))
                    .Select((c, i) => new { c, i })
                    .OrderBy(x => x.c.VisibleIndex < 0 ? int.MaxValue : x.c.VisibleIndex)
                    .ThenBy(x => x.i)
                    .Select(x => (GridColumn)x.c));
            }
            return result;
        }

        internal override int ExtraHeaderHeight
        {
            get { return Bands.Count == 0 ? 0 : (BandPanelRowHeight > 0 ? BandPanelRowHeight : 24); }
        }

        /// <summary>
        /// 列标题格的上部画其所属分区的标题（跨该分区所有列）
        /// </summary>
        internal override void PaintHeader(DataGridViewCellPaintingEventArgs e)
        {
            if (e.ColumnIndex < 0 || Bands.Count == 0)
            {
                return;
            }
            BandedGridColumn column = Host.Columns[e.ColumnIndex].Tag as BandedGridColumn;
            int bandHeight = ExtraHeaderHeight;
            Rectangle cell = e.CellBounds;
            Rectangle columnPart = new Rectangle(cell.X, cell.Y + bandHeight, cell.Width, cell.Height - bandHeight);
            Graphics g = e.Graphics;
            Color back = e.CellStyle.BackColor.IsEmpty ? SystemColors.Control : e.CellStyle.BackColor;
            using (SolidBrush brush = new SolidBrush(back))
            {
                g.FillRectangle(brush, cell);
            }
            // 分区标题
            GridBand band = column != null ? column.OwnerBand : null;
            Rectangle bandRect = new Rectangle(cell.X, cell.Y, cell.Width, bandHeight);
            if (band != null)
            {
                foreach (DataGridViewColumn col in Host.Columns)
                {
                    BandedGridColumn other = col.Tag as BandedGridColumn;
                    if (other != null && other.OwnerBand == band && col.Index != e.ColumnIndex)
                    {
                        Rectangle r = Host.GetColumnDisplayRectangle(col.Index, false);
                        if (r.Width > 0)
                        {
                            bandRect = Rectangle.Union(bandRect, new Rectangle(r.X, cell.Y, r.Width, bandHeight));
                        }
                    }
                }
                int left = bandRect.X;
                foreach (DataGridViewColumn col in Host.Columns)
                {
                    BandedGridColumn other = col.Tag as BandedGridColumn;
                    if (other != null && other.OwnerBand == band && col.Index < e.ColumnIndex && !col.Displayed)
                    {
                        left -= col.Width;
                    }
                }
                bandRect = new Rectangle(left, bandRect.Y, bandRect.Right - left, bandHeight);
                Region oldClip = g.Clip;
                g.SetClip(new Rectangle(cell.X, cell.Y, cell.Width, bandHeight));
                Font font = Appearance.BandPanel.GetFont(band.AppearanceHeader.GetFont(e.CellStyle.Font ?? Host.Font));
                TextOptions options = band.AppearanceHeader.Options.UseTextOptions ? band.AppearanceHeader.TextOptions : new TextOptions { HAlignment = HorzAlignment.Center };
                TextRenderer.DrawText(g, band.Caption ?? string.Empty, font, bandRect, e.CellStyle.ForeColor.IsEmpty ? Color.Black : e.CellStyle.ForeColor, options.ToFlags());
                using (Pen pen = new Pen(SystemColors.ControlDark))
                {
                    g.DrawRectangle(pen, bandRect.X, bandRect.Y, bandRect.Width - 1, bandRect.Height - 1);
                }
                g.Clip = oldClip;
            }
            if (OptionsView.ShowColumnHeaders && columnPart.Height > 0 && column != null)
            {
                TextOptions options = column.AppearanceHeader.Options.UseTextOptions ? column.AppearanceHeader.TextOptions : new TextOptions { HAlignment = HorzAlignment.Center };
                TextRenderer.DrawText(g, column.OptionsColumn.ShowCaption ? column.Caption : string.Empty, e.CellStyle.Font ?? Host.Font, columnPart,
                    e.CellStyle.ForeColor.IsEmpty ? Color.Black : e.CellStyle.ForeColor, options.ToFlags());
                using (Pen pen = new Pen(SystemColors.ControlDark))
                {
                    g.DrawRectangle(pen, columnPart.X, columnPart.Y, columnPart.Width - 1, columnPart.Height - 1);
                }
            }
            e.Handled = true;
        }
    }
}
