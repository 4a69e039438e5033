/*
 * Read-only viewer for an imported spreadsheet (the itemized quotation): one tab per worksheet,
 * each showing the sheet's cells as text in a grid that cannot be edited.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Aspose.Cells;
using BridaLin.Base.Utility;
using BridaLin.Common.Utility;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// Excel 文件查看
    /// </summary>
    public class frmExcelShow : Form
    {
        private TabControl tabSheets;

        /// <summary>
        /// 打开 Excel 文件查看
        /// </summary>
        /// <param name="filePath">.xls / .xlsx 文件路径</param>
        public frmExcelShow(string filePath)
        {
            this.tabSheets = new TabControl();
            this.tabSheets.Dock = DockStyle.Fill;
            this.Controls.Add(this.tabSheets);
            this.Text = Path.GetFileName(filePath);
            this.Size = new Size(1000, 640);
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            LoadFile(filePath);
        }

        /// <summary>
        /// 读取各工作表
        /// </summary>
        private void LoadFile(string filePath)
        {
            try
            {
                Workbook book = new Workbook(filePath);
                for (int i = 0; i < book.Worksheets.Count; i++)
                {
                    Cells cells = book.Worksheets[i].Cells;
                    DataTable table = cells.ExportDataTable(0, 0, cells.MaxDataRow + 1, cells.MaxColumn + 1);
                    DataGridView grid = new DataGridView();
                    grid.Dock = DockStyle.Fill;
                    grid.ReadOnly = true;
                    grid.AllowUserToAddRows = false;
                    grid.AllowUserToDeleteRows = false;
                    grid.BackgroundColor = Color.White;
                    grid.RowHeadersVisible = false;
                    grid.DataSource = table;
                    TabPage page = new TabPage("Sheet" + (i + 1));
                    page.Controls.Add(grid);
                    this.tabSheets.TabPages.Add(page);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                MessageBoxWin.ShowTip("文件读取失败！", ConfirmButtonType.OK, this);
            }
        }
    }
}
