using System;
using System.Data;
using Aspose.Cells;

namespace BridaLin.Common.Utility.ExcelOper
{
    /// <summary>
    /// Excel 与 DataTable 互转（Aspose.Cells）
    /// </summary>
    public static class AsposeExcelTools
    {
        /// <summary>
        /// DataTable 写成 Excel：首行为列名，其后每行一条数据
        /// </summary>
        public static bool DataTableToExcel2(DataTable dt, string filePath, out string message)
        {
            message = string.Empty;
            try
            {
                Workbook book = new Workbook();
                Cells cells = book.Worksheets[0].Cells;
                for (int c = 0; c < dt.Columns.Count; c++)
                {
                    cells[0, c].PutValue(dt.Columns[c].ColumnName);
                }
                for (int r = 0; r < dt.Rows.Count; r++)
                {
                    for (int c = 0; c < dt.Columns.Count; c++)
                    {
                        object value = dt.Rows[r][c];
                        cells[r + 1, c].PutValue(value == DBNull.Value ? string.Empty : value.ToString());
                    }
                }
                book.Save(filePath);
                return true;
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 读 Excel 第一张表为 DataTable；isFirstRowColumnNames 为 true 时首行作列名
        /// </summary>
        public static bool ExcelFileToDataTable(string filePath, ref DataTable dt, ref string message, bool isFirstRowColumnNames)
        {
            try
            {
                Workbook book = new Workbook(filePath);
                Cells cells = book.Worksheets[0].Cells;
                int rows = cells.MaxDataRow + 1;
                int cols = cells.MaxColumn + 1;
                DataTable raw = cells.ExportDataTable(0, 0, rows, cols);
                dt = new DataTable();
                int first = 0;
                for (int c = 0; c < cols; c++)
                {
                    string name = raw.Columns[c].ColumnName;
                    if (isFirstRowColumnNames && rows > 0 && raw.Rows[0][c] != DBNull.Value && raw.Rows[0][c].ToString() != string.Empty)
                    {
                        name = raw.Rows[0][c].ToString();
                    }
                    dt.Columns.Add(name, typeof(string));
                }
                if (isFirstRowColumnNames)
                {
                    first = 1;
                }
                for (int r = first; r < rows; r++)
                {
                    dt.Rows.Add(raw.Rows[r].ItemArray);
                }
                return true;
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }
        }
    }
}
