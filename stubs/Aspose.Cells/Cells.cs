// 代用品：Aspose.Cells 的单元格、合并区域与样式（付费库不使用），落到 NPOI 2.7.2 的 ISheet/ICell/ICellStyle 上。
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace Aspose.Cells
{
    /// <summary>
    /// 工作表的单元格集合
    /// </summary>
    public class Cells
    {
        private readonly Worksheet sheet;

        internal Cells(Worksheet sheet)
        {
            this.sheet = sheet;
        }

        /// <summary>
        /// 按行列（从 0 开始）取单元格
        /// </summary>
        public Cell this[int row, int column]
        {
            get { return new Cell(sheet, row, column); }
        }

        /// <summary>
        /// 合并 firstRow/firstColumn 起 totalRows 行 totalColumns 列
        /// </summary>
        public void Merge(int firstRow, int firstColumn, int totalRows, int totalColumns)
        {
            int index = sheet.Index;
            sheet.Book.Do(b => b.GetSheetAt(index).AddMergedRegion(
                new CellRangeAddress(firstRow, firstRow + totalRows - 1, firstColumn, firstColumn + totalColumns - 1)));
        }

        /// <summary>
        /// 最大行号（含只有样式的行）
        /// </summary>
        public int MaxRow
        {
            get
            {
                ISheet s = sheet.Sheet;
                return s.PhysicalNumberOfRows == 0 ? -1 : s.LastRowNum;
            }
        }

        /// <summary>
        /// 有数据的最大行号
        /// </summary>
        public int MaxDataRow
        {
            get
            {
                ISheet s = sheet.Sheet;
                for (int r = s.LastRowNum; r >= 0; r--)
                {
                    IRow row = s.GetRow(r);
                    if (row != null && row.Cells.Any(c => Text(c).Length > 0))
                    {
                        return r;
                    }
                }
                return -1;
            }
        }

        /// <summary>
        /// 最大列号
        /// </summary>
        public int MaxColumn
        {
            get
            {
                ISheet s = sheet.Sheet;
                int max = -1;
                for (int r = s.FirstRowNum; r <= s.LastRowNum; r++)
                {
                    IRow row = s.GetRow(r);
                    if (row != null && row.LastCellNum > 0)
                    {
                        max = Math.Max(max, row.LastCellNum - 1);
                    }
                }
                return max;
            }
        }

        /// <summary>
        /// 把区域导出为 DataTable（列名 Column1..，值为单元格显示的文字）
        /// </summary>
        public DataTable ExportDataTable(int firstRow, int firstColumn, int totalRows, int totalColumns)
        {
            DataTable table = new DataTable();
            for (int c = 0; c < totalColumns; c++)
            {
                table.Columns.Add("Column" + (c + 1), typeof(string));
            }
            ISheet s = sheet.Sheet;
            for (int r = 0; r < totalRows; r++)
            {
                IRow row = s.GetRow(firstRow + r);
                DataRow dr = table.NewRow();
                for (int c = 0; c < totalColumns; c++)
                {
                    ICell cell = row == null ? null : row.GetCell(firstColumn + c);
                    dr[c] = cell == null ? (object)DBNull.Value : Text(cell);
                }
                table.Rows.Add(dr);
            }
            return table;
        }

        /// <summary>
        /// 列宽（像素）
        /// </summary>
        public int GetColumnWidthPixel(int column)
        {
            return (int)Math.Round(sheet.Sheet.GetColumnWidthInPixels(column));
        }

        /// <summary>
        /// 设置列宽（像素，按默认字体约 7 像素一个字符）
        /// </summary>
        public void SetColumnWidthPixel(int column, int pixels)
        {
            int index = sheet.Index;
            sheet.Book.Do(b => b.GetSheetAt(index).SetColumnWidth(column, Math.Min(255 * 256, Math.Max(0, pixels * 256 / 7))));
        }

        internal static string Text(ICell cell)
        {
            return new DataFormatter().FormatCellValue(cell) ?? "";
        }

        internal static int TextWidth(string text)
        {
            return (text ?? "").Split('\n').Max(line => line.Sum(ch => ch > 0x2E80 ? 2 : 1));
        }
    }

    /// <summary>
    /// 单元格
    /// </summary>
    public class Cell
    {
        private readonly Worksheet sheet;
        private readonly int row;
        private readonly int column;

        internal Cell(Worksheet sheet, int row, int column)
        {
            this.sheet = sheet;
            this.row = row;
            this.column = column;
        }

        internal static ICell Get(ISheet s, int row, int column)
        {
            IRow r = s.GetRow(row) ?? s.CreateRow(row);
            return r.GetCell(column) ?? r.CreateCell(column);
        }

        /// <summary>
        /// 写入值
        /// </summary>
        public void PutValue(object value)
        {
            int index = sheet.Index, r = row, c = column;
            sheet.Book.Do(b =>
            {
                ICell cell = Get(b.GetSheetAt(index), r, c);
                if (value == null)
                {
                    cell.SetBlank();
                }
                else if (value is double || value is int || value is decimal || value is float || value is long)
                {
                    cell.SetCellValue(Convert.ToDouble(value));
                }
                else if (value is bool)
                {
                    cell.SetCellValue((bool)value);
                }
                else if (value is DateTime)
                {
                    cell.SetCellValue((DateTime)value);
                }
                else
                {
                    cell.SetCellValue(value.ToString());
                }
            });
        }

        /// <summary>
        /// 设置样式（取样式此刻的值）
        /// </summary>
        public void SetStyle(Style style)
        {
            Style copy = style.Clone();
            int index = sheet.Index, r = row, c = column;
            Workbook wb = sheet.Book;
            wb.Do(b => Get(b.GetSheetAt(index), r, c).CellStyle = wb.GetCellStyle(b, copy));
        }

        /// <summary>
        /// 本单元格所在的合并区域
        /// </summary>
        public Range GetMergedRange()
        {
            ISheet s = sheet.Sheet;
            for (int i = 0; i < s.NumMergedRegions; i++)
            {
                CellRangeAddress a = s.GetMergedRegion(i);
                if (a.IsInRange(row, column))
                {
                    return new Range(sheet, a.FirstRow, a.FirstColumn, a.LastRow, a.LastColumn);
                }
            }
            return null;
        }
    }

    /// <summary>
    /// 单元格区域
    /// </summary>
    public class Range
    {
        private readonly Worksheet sheet;
        private readonly int r1, c1, r2, c2;

        internal Range(Worksheet sheet, int r1, int c1, int r2, int c2)
        {
            this.sheet = sheet;
            this.r1 = r1;
            this.c1 = c1;
            this.r2 = r2;
            this.c2 = c2;
        }

        /// <summary>
        /// 给区域外框的一边加边框
        /// </summary>
        public void SetOutlineBorder(BorderType borderEdge, CellBorderType borderStyle, Color borderColor)
        {
            int index = sheet.Index;
            int fr = r1, fc = c1, lr = r2, lc = c2;
            BorderStyle line = borderStyle == CellBorderType.Thick ? BorderStyle.Thick : BorderStyle.Thin;
            sheet.Book.Do(b =>
            {
                ISheet s = b.GetSheetAt(index);
                List<ICell> edge = new List<ICell>();
                for (int r = fr; r <= lr; r++)
                {
                    for (int c = fc; c <= lc; c++)
                    {
                        bool on = borderEdge == BorderType.TopBorder ? r == fr
                            : borderEdge == BorderType.BottomBorder ? r == lr
                            : borderEdge == BorderType.LeftBorder ? c == fc : c == lc;
                        if (on)
                        {
                            edge.Add(Cell.Get(s, r, c));
                        }
                    }
                }
                foreach (ICell cell in edge)
                {
                    ICellStyle cs = b.CreateCellStyle();
                    cs.CloneStyleFrom(cell.CellStyle);
                    Colors.SetBorder(b, cs, borderEdge, line, borderColor);
                    cell.CellStyle = cs;
                }
            });
        }
    }

    /// <summary>
    /// 样式集合
    /// </summary>
    public class StyleCollection
    {
        private readonly List<Style> items = new List<Style>();

        /// <summary>
        /// 新增样式，返回序号
        /// </summary>
        public int Add()
        {
            items.Add(new Style());
            return items.Count - 1;
        }

        /// <summary>
        /// 按序号取样式
        /// </summary>
        public Style this[int index]
        {
            get { return items[index]; }
        }
    }

    /// <summary>
    /// 单元格样式
    /// </summary>
    public class Style
    {
        public Style()
        {
            Font = new Font();
        }

        public Font Font { get; private set; }

        public TextAlignmentType HorizontalAlignment { get; set; }

        public TextAlignmentType VerticalAlignment { get; set; }

        public bool IsTextWrapped { get; set; }

        public BackgroundType Pattern { get; set; }

        public Color ForegroundColor { get; set; }

        internal string Key
        {
            get
            {
                return string.Join("|", HorizontalAlignment, VerticalAlignment, IsTextWrapped, Pattern, ForegroundColor.ToArgb(),
                    Font.IsBold, Font.Name, Font.Size);
            }
        }

        internal Style Clone()
        {
            Style s = (Style)MemberwiseClone();
            s.Font = new Font { IsBold = Font.IsBold, Name = Font.Name, Size = Font.Size };
            return s;
        }
    }

    /// <summary>
    /// 字体
    /// </summary>
    public class Font
    {
        public bool IsBold { get; set; }

        public string Name { get; set; }

        public int Size { get; set; }
    }

    /// <summary>
    /// 对齐方式
    /// </summary>
    public enum TextAlignmentType
    {
        General = 0,
        Center = 1,
        Justify = 4
    }

    /// <summary>
    /// 填充方式
    /// </summary>
    public enum BackgroundType
    {
        None = 0,
        Solid = 1
    }

    /// <summary>
    /// 边框位置
    /// </summary>
    public enum BorderType
    {
        BottomBorder = 1,
        LeftBorder = 2,
        RightBorder = 4,
        TopBorder = 8
    }

    /// <summary>
    /// 边框线型
    /// </summary>
    public enum CellBorderType
    {
        Thin = 1,
        Thick = 5
    }
}
