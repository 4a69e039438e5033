/*
 * Exports a DataTable to a formatted spreadsheet with Aspose.Cells. The export method builds a
 * workbook in memory and writes a merged two-row title, a merged subtitle row, an optional header
 * row and the data as text. It then calls setColumnWithAuto to widen the columns and fits the row
 * heights before saving to the given path. Failures are reported as a false return, never as an
 * exception.
 */
using System;
using System.Data;
using System.IO;
using System.Data.OleDb;
using Aspose.Cells;

namespace BridaLin.Word.Utility
{
    /// <summary>
    /// Excel操作
    /// </summary>
    public static class OfficeExcelHelper
    {
        #region DataTable导出到Excel文件

        /// <summary>
        /// Returns false when dt is null or any step throws, and true only after Save succeeds. For
        /// 2 columns and 3 rows with columnName true, the title fills rows 0-1, the subtitle row 2,
        /// the headers row 3 and the data rows 4-6. With columnName false, the data starts at row
        /// 3.
        /// </summary>
        public static bool ExportExcelWithAspose(DataTable dt, string title, string secondtitle, bool columnName, string path)
        {
            bool result = false;
            if (dt != null)
            {
                try
                {
                    Workbook workbook = new Workbook();//工作簿 
                    Worksheet sheet = workbook.Worksheets[0];//工作表 
                    Cells cells = sheet.Cells;//单元格

                    #region 初始化样式
                    //样式1
                    Style style1 = workbook.Styles[workbook.Styles.Add()];
                    // style1 is for the title rows, style2 for header cells and style3 for data
                    // cells.
                    style1.HorizontalAlignment = TextAlignmentType.Center;
                    style1.IsTextWrapped = true;//单元格内容自动换行
                    style1.Pattern = BackgroundType.Solid;
                    style1.Font.IsBold = true;
                    style1.Font.Name = "宋体";
                    style1.VerticalAlignment = TextAlignmentType.Center;
                    style1.Font.Size = 14;
                    //样式2
                    Style style2 = workbook.Styles[workbook.Styles.Add()];
                    style2.HorizontalAlignment = TextAlignmentType.Center;
                    style2.ForegroundColor = System.Drawing.Color.Gray;
                    style2.IsTextWrapped = true;//单元格内容自动换行
                    style2.Pattern = BackgroundType.Solid;
                    style2.VerticalAlignment = TextAlignmentType.Center;
                    style2.Font.IsBold = true;
                    style2.Font.Name = "宋体";
                    //样式3
                    Style style3 = workbook.Styles[workbook.Styles.Add()];
                    style3.IsTextWrapped = true;//单元格内容自动换行
                    style3.Font.Name = "宋体";
                    style3.VerticalAlignment = TextAlignmentType.Center;
                    style3.HorizontalAlignment = TextAlignmentType.Justify;
                    #endregion

                    // row and column are the indexes of cells[row, column];
                    // both start at the top-left cell.
                    int row = 0, column = 0;//单始格开始的位置(x,y) 
                    int ColumnCount = dt.Columns.Count;//DataTable中列的数量 
                    int RowCount = dt.Rows.Count;//DataTable中行的数量 

                    //标题 
                    cells[row, column].PutValue(title);//向Excel中写数据
                    // The Merge arguments are first row, first column, row count and column count,
                    // so the title spans rows 0 and 1 across every table column.
                    cells.Merge(0, 0, 2, ColumnCount);//合并标题行单元格
                    // These four calls give the merged range the same thick outline on each side.
                    cells[row, column].GetMergedRange().SetOutlineBorder(BorderType.TopBorder, CellBorderType.Thick, System.Drawing.Color.FromArgb(0xEE, 0xEC, 0xE1));//设置合并单元格边框
                    cells[row, column].GetMergedRange().SetOutlineBorder(BorderType.BottomBorder, CellBorderType.Thick, System.Drawing.Color.FromArgb(0xEE, 0xEC, 0xE1));//设置合并单元格边框
                    cells[row, column].GetMergedRange().SetOutlineBorder(BorderType.LeftBorder, CellBorderType.Thick, System.Drawing.Color.FromArgb(0xEE, 0xEC, 0xE1));//设置合并单元格边框
                    cells[row, column].GetMergedRange().SetOutlineBorder(BorderType.RightBorder, CellBorderType.Thick, System.Drawing.Color.FromArgb(0xEE, 0xEC, 0xE1));//设置合并单元格边框                    
                    // The style is set on the top-left cell of the merged range only.
                    cells[row, column].SetStyle(style1);
                    row = 2;
                    // style1 is switched to justified alignment before it is applied to the
                    // subtitle cell.
                    style1.HorizontalAlignment = TextAlignmentType.Justify;
                    cells[row, column].PutValue(secondtitle);//向Excel中写数据
                    cells.Merge(2, 0, 1, ColumnCount);//合并标题行单元格
                    cells[row, column].GetMergedRange().SetOutlineBorder(BorderType.TopBorder, CellBorderType.Thick, System.Drawing.Color.FromArgb(0xEE, 0xEC, 0xE1));//设置合并单元格边框
                    cells[row, column].GetMergedRange().SetOutlineBorder(BorderType.BottomBorder, CellBorderType.Thick, System.Drawing.Color.FromArgb(0xEE, 0xEC, 0xE1));//设置合并单元格边框
                    cells[row, column].GetMergedRange().SetOutlineBorder(BorderType.LeftBorder, CellBorderType.Thick, System.Drawing.Color.FromArgb(0xEE, 0xEC, 0xE1));//设置合并单元格边框
                    cells[row, column].GetMergedRange().SetOutlineBorder(BorderType.RightBorder, CellBorderType.Thick, System.Drawing.Color.FromArgb(0xEE, 0xEC, 0xE1));//设置合并单元格边框                    
                    cells[row, column].SetStyle(style1);
                    // Moves past the one-row subtitle to row 3.
                    row++;
                    if (columnName)
                    {
                        //生成行的标题 
                        for (int i = 0; i < ColumnCount; i++)
                        {
                            cells[row, column].PutValue(dt.Columns[i].ColumnName);
                            cells[row, column].SetStyle(style2);
                            // column ends the header loop at ColumnCount; the data loop resets it to
                            // 0 for each row.
                            column++;
                        }
                        row++;
                    }

                    //生成数据行 
                    for (int i = 0; i < RowCount; i++)
                    {
                        column = 0;//重新设置单始格开始的X坐标 
                        //向Excel中写数据
                        for (int j = 0; j < ColumnCount; j++)
                        {
                            // Every value is written as a string via ToString, so numbers and
                            // dates land as text and DBNull becomes an empty string.
                            cells[row, column].PutValue(dt.Rows[i][j].ToString());
                            cells[row, column].SetStyle(style3);
                            column++;
                        }
                        //对下一行数据进行操作 
                        row++;
                    }
                    // Column widths are set before AutoFitRows, which then fits the row heights to
                    // the contents.
                    setColumnWithAuto(sheet, ColumnCount);
                    sheet.AutoFitRows();//自动调整行高
                    // GetFullPath resolves a relative path against the process's current
                    // directory, not the application folder.
                    path = System.IO.Path.GetFullPath(path);
                    workbook.Save(path);
                    result = true;
                }
                catch (System.Exception)
                {
                    // All exceptions, including one from an unwritable path, end here as a false
                    // result.
                    result = false;
                }

            }

            return result;
        }
        /// <summary>
        /// 设置自动列宽
        /// </summary>
        /// <param name="sheet"></param>
        private static void setColumnWithAuto(Worksheet sheet, int colCount)
        {
            Cells cells = sheet.Cells;//单元格 
            int rowNum = cells.MaxRow;//表格的行数 
            for (var i = 0; i < colCount; i++)
            {
                sheet.AutoFitColumn(i, 0, rowNum);//自动调整列宽 
            }
            for (int i = 0; i < colCount; i++)
            {
                cells.SetColumnWidthPixel(i, cells.GetColumnWidthPixel(i) + 30);//解决自动调整列宽后内容超出页面问题 
            }
        }
        #endregion
   
    }
}
