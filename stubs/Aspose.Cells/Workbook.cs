// 代用品：Aspose.Cells（付费库不使用）。工作簿、工作表、单元格、样式交给 NPOI 2.7.2（.xls 用 HSSF，.xlsx 用 XSSF）。
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace Aspose.Cells
{
    /// <summary>
    /// 工作簿
    /// </summary>
    public class Workbook
    {
        internal IWorkbook Book;
        private readonly Dictionary<string, ICellStyle> styleCache = new Dictionary<string, ICellStyle>();

        /// <summary>
        /// 新建工作簿（一张工作表）；保存时按扩展名选 .xls 或 .xlsx
        /// </summary>
        public Workbook()
        {
            Book = new HSSFWorkbook();
            Book.CreateSheet("Sheet1");
            Styles = new StyleCollection();
            IsNew = true;
        }

        /// <summary>
        /// 打开 .xls / .xlsx 文件
        /// </summary>
        public Workbook(string file)
        {
            using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                Book = WorkbookFactory.Create(fs);
            }
            Styles = new StyleCollection();
        }

        internal bool IsNew { get; private set; }

        /// <summary>
        /// 工作表集合
        /// </summary>
        public WorksheetCollection Worksheets
        {
            get { return new WorksheetCollection(this); }
        }

        /// <summary>
        /// 样式集合
        /// </summary>
        public StyleCollection Styles { get; private set; }

        /// <summary>
        /// 保存；新建的工作簿存为 .xlsx 时把修改记录重放到一个 XSSF 工作簿再写出
        /// </summary>
        public void Save(string fileName)
        {
            bool xlsx = !string.Equals(Path.GetExtension(fileName), ".xls", StringComparison.OrdinalIgnoreCase);
            IWorkbook target = Book;
            if (xlsx && Book is HSSFWorkbook)
            {
                if (!IsNew)
                {
                    throw new NotSupportedException("an .xls workbook cannot be saved as .xlsx");
                }
                target = Replay(new XSSFWorkbook());
            }
            else if (!xlsx && Book is XSSFWorkbook)
            {
                throw new NotSupportedException("an .xlsx workbook cannot be saved as .xls");
            }
            using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                target.Write(fs);
            }
        }

        private readonly List<Action<IWorkbook>> log = new List<Action<IWorkbook>>();

        /// <summary>
        /// 新建工作簿的修改记录，另存为 .xlsx 时在 XSSF 工作簿上重放
        /// </summary>
        internal void Do(Action<IWorkbook> action)
        {
            action(Book);
            if (IsNew)
            {
                log.Add(action);
            }
        }

        private IWorkbook Replay(IWorkbook target)
        {
            for (int i = 0; i < Book.NumberOfSheets; i++)
            {
                target.CreateSheet(Book.GetSheetName(i));
            }
            foreach (Action<IWorkbook> a in log)
            {
                a(target);
            }
            return target;
        }

        internal ICellStyle GetCellStyle(IWorkbook book, Style s)
        {
            string key = System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(book) + "|" + s.Key;
            ICellStyle cs;
            if (styleCache.TryGetValue(key, out cs))
            {
                return cs;
            }
            cs = book.CreateCellStyle();
            cs.Alignment = s.HorizontalAlignment == TextAlignmentType.Center ? HorizontalAlignment.Center
                : s.HorizontalAlignment == TextAlignmentType.Justify ? HorizontalAlignment.Justify : HorizontalAlignment.General;
            cs.VerticalAlignment = s.VerticalAlignment == TextAlignmentType.Center ? NPOI.SS.UserModel.VerticalAlignment.Center : NPOI.SS.UserModel.VerticalAlignment.Bottom;
            cs.WrapText = s.IsTextWrapped;
            IFont font = book.CreateFont();
            font.IsBold = s.Font.IsBold;
            if (!string.IsNullOrEmpty(s.Font.Name))
            {
                font.FontName = s.Font.Name;
            }
            if (s.Font.Size > 0)
            {
                font.FontHeightInPoints = s.Font.Size;
            }
            cs.SetFont(font);
            if (s.Pattern == BackgroundType.Solid && !s.ForegroundColor.IsEmpty)
            {
                cs.FillPattern = FillPattern.SolidForeground;
                Colors.SetFill(book, cs, s.ForegroundColor);
            }
            styleCache[key] = cs;
            return cs;
        }
    }

    /// <summary>
    /// 工作表集合
    /// </summary>
    public class WorksheetCollection : IEnumerable<Worksheet>
    {
        private readonly Workbook book;

        internal WorksheetCollection(Workbook book)
        {
            this.book = book;
        }

        /// <summary>
        /// 按序号取工作表
        /// </summary>
        public Worksheet this[int index]
        {
            get { return new Worksheet(book, index); }
        }

        /// <summary>
        /// 工作表数
        /// </summary>
        public int Count
        {
            get { return book.Book.NumberOfSheets; }
        }

        public IEnumerator<Worksheet> GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
            {
                yield return new Worksheet(book, i);
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// 工作表
    /// </summary>
    public class Worksheet
    {
        internal readonly Workbook Book;
        internal readonly int Index;

        internal Worksheet(Workbook book, int index)
        {
            Book = book;
            Index = index;
        }

        internal ISheet Sheet
        {
            get { return Book.Book.GetSheetAt(Index); }
        }

        /// <summary>
        /// 单元格
        /// </summary>
        public Cells Cells
        {
            get { return new Cells(this); }
        }

        /// <summary>
        /// 按 firstRow..lastRow 各行文字的宽度调整列宽（中日韩字符按两个字符宽计）
        /// </summary>
        public void AutoFitColumn(int columnIndex, int firstRow, int lastRow)
        {
            int index = Index;
            Book.Do(b =>
            {
                ISheet sheet = b.GetSheetAt(index);
                int max = 0;
                for (int r = firstRow; r <= lastRow; r++)
                {
                    IRow row = sheet.GetRow(r);
                    ICell cell = row == null ? null : row.GetCell(columnIndex);
                    if (cell == null || IsMerged(sheet, r, columnIndex))
                    {
                        continue;
                    }
                    max = Math.Max(max, Cells.TextWidth(Cells.Text(cell)));
                }
                if (max > 0)
                {
                    sheet.SetColumnWidth(columnIndex, Math.Min(255, max + 2) * 256);
                }
            });
        }

        /// <summary>
        /// 按自动换行后的行数调整各行行高
        /// </summary>
        public void AutoFitRows()
        {
            int index = Index;
            Book.Do(b =>
            {
                ISheet sheet = b.GetSheetAt(index);
                for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
                {
                    IRow row = sheet.GetRow(r);
                    if (row == null)
                    {
                        continue;
                    }
                    int lines = 1;
                    float point = 11;
                    foreach (ICell cell in row.Cells)
                    {
                        int chars = Math.Max(1, (int)(sheet.GetColumnWidth(cell.ColumnIndex) / 256));
                        int width = Cells.TextWidth(Cells.Text(cell));
                        if (cell.CellStyle != null && cell.CellStyle.WrapText && !IsMerged(sheet, r, cell.ColumnIndex))
                        {
                            lines = Math.Max(lines, (width + chars - 1) / chars);
                        }
                        if (cell.CellStyle != null)
                        {
                            point = Math.Max(point, (float)cell.CellStyle.GetFont(b).FontHeightInPoints);
                        }
                    }
                    row.HeightInPoints = lines * point * 1.4f;
                }
            });
        }

        internal static bool IsMerged(ISheet sheet, int row, int col)
        {
            for (int i = 0; i < sheet.NumMergedRegions; i++)
            {
                if (sheet.GetMergedRegion(i).IsInRange(row, col))
                {
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// 颜色换算（XSSF 直接用 RGB，HSSF 取调色板中最接近的颜色）
    /// </summary>
    internal static class Colors
    {
        public static short Index(IWorkbook book, Color c)
        {
            HSSFColor hc = ((HSSFWorkbook)book).GetCustomPalette().FindSimilarColor(c.R, c.G, c.B);
            return hc == null ? IndexedColors.Black.Index : hc.Indexed;
        }

        public static void SetFill(IWorkbook book, ICellStyle cs, Color c)
        {
            if (cs is XSSFCellStyle)
            {
                ((XSSFCellStyle)cs).SetFillForegroundColor(new XSSFColor(new byte[] { c.R, c.G, c.B }));
            }
            else
            {
                cs.FillForegroundColor = Index(book, c);
            }
        }

        public static void SetBorder(IWorkbook book, ICellStyle cs, BorderType side, BorderStyle line, Color c)
        {
            XSSFCellStyle x = cs as XSSFCellStyle;
            switch (side)
            {
                case BorderType.TopBorder:
                    cs.BorderTop = line;
                    if (x != null) { x.SetTopBorderColor(new XSSFColor(new byte[] { c.R, c.G, c.B })); } else { cs.TopBorderColor = Index(book, c); }
                    break;
                case BorderType.BottomBorder:
                    cs.BorderBottom = line;
                    if (x != null) { x.SetBottomBorderColor(new XSSFColor(new byte[] { c.R, c.G, c.B })); } else { cs.BottomBorderColor = Index(book, c); }
                    break;
                case BorderType.LeftBorder:
                    cs.BorderLeft = line;
                    if (x != null) { x.SetLeftBorderColor(new XSSFColor(new byte[] { c.R, c.G, c.B })); } else { cs.LeftBorderColor = Index(book, c); }
                    break;
                default:
                    cs.BorderRight = line;
                    if (x != null) { x.SetRightBorderColor(new XSSFColor(new byte[] { c.R, c.G, c.B })); } else { cs.RightBorderColor = Index(book, c); }
                    break;
            }
        }
    }
}
