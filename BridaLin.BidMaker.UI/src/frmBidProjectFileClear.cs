/*
 * Loads a bidder's tender XML file behind a wait dialog and rejects it unless it holds a project,
 * bidder information and at least one named unit work. It then merges every building's job lists
 * onto the project, keeps the project in a Bidder field, and fills the bidder, job-list and report
 * combo boxes in that order. Changing the job list or report calls ChangeChapter, which turns the
 * matching item list into a DataTable by attribute-driven reflection and rebinds the grid. Export
 * and print use whatever the grid currently shows, and do nothing until a file has loaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using TenderInfoClear.ViewModel;
using BridaLin.Base.Utility;
using System.IO;
using System.Xml.Serialization;
using System.Reflection;
using BridaLin.Control.Utility;

namespace BridaLin.BidMaker.UI
{
    public partial class frmBidProjectFileClear : Form
    {
        /// <summary>
        /// Path given to the one-argument constructor and opened by the Load handler; the Receive
        /// button opens other files without changing it.
        /// </summary>
        private string bidderProjectFile;
        /// <summary>
        /// Stays null until a file passes every check in OpenProjectFile. The combo boxes only get
        /// values after it is set, so ChangeChapter can use it once all three selections are
        /// non-null.
        /// </summary>
        private Bidder bidder;
        public frmBidProjectFileClear()
        {
            InitializeComponent();
        }
        public frmBidProjectFileClear(string projectFile)
            : this()
        {
            // Runs after the chained parameterless constructor, so the designer controls already
            // exist when the path is stored.
            this.bidderProjectFile = projectFile;
        }
        /// <summary>
        /// 打开工程文件
        /// </summary>
        /// <param name="file"></param>
        private void OpenProjectFile(string file)
        {
            // Assigned inside the background action and read after ShowDialog returns, so it stays
            // null if parsing throws or the dialog ends before the action finishes.
            TenderInfoClear.ViewModel.AH.ConstructProject project = null;
            frmWaiting fw = new frmWaiting(true, 30000);
            try
            {
                fw.DoAction += bgw =>
                {
                    bgw.ReportProgress(0, "正在解析文件...");
                    project = file.GetAHProjectByXML();
                };
                // Blocks until the wait dialog closes, so the checks below only run once the parse
                // has finished or failed.
                fw.ShowDialog();
                fw.Dispose();
            }
            catch (Exception ex)
            {
                BridaLin.Common.Utility.LogHelper.WriteException(ex);
                fw.Dispose();
                fw.Close();
                ////frmWaiting其它内存溢出，关闭窗体进程未释放解决方案
            }

            // The checks run in order and stop at the first failure: no project, then no bidder
            // information, then no building or a first building without a name. When this form is
            // shown with ShowDialog, setting DialogResult to No closes it.
            if (project == null)
            {
                BridaLin.Base.Utility.MessageBoxWin.ShowWarning("系统提示", "XML格式不正确，未检测到有效的项目信息");
                this.DialogResult = DialogResult.No;
            }
            else if (project.TenderInfo == null)
            {
                BridaLin.Base.Utility.MessageBoxWin.ShowWarning("系统提示", "XML格式不正确，未检测到投标人信息项目信息");
                this.DialogResult = DialogResult.No;
            }
            else if (project.Building == null || project.Building.Count <= 0 || string.IsNullOrEmpty(project.Building[0].Name))
            {
                BridaLin.Base.Utility.MessageBoxWin.ShowWarning("系统提示", "XML格式不正确，未检测到单位工程信息");
                this.DialogResult = DialogResult.No;
            }
            else
            {
                // Flattens the job lists of all buildings into project.JobList, which the job-list
                // combo, the per-job lookup and the summary table all read.
                foreach (var building in project.Building)
                {
                    project.JobList.AddRange(building.jobList);
                }
                bidder = new Bidder();
                bidder.Name = project.TenderInfo.Tenderer;
                bidder.Construct = project;
                // Order matters. Binding the job list raises its EditValueChanged while the report
                // combo may still be empty, so ChangeChapter returns early. BindChapter then sets
                // the report selection, which raises cmbItem_EditValueChanged and draws the first
                // table.
                BindBidder(bidder);
                BindJobList(project.JobList);
                BindChapter();
            }
        }
        private void btnReceive_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OpenFileDialog ofile = new OpenFileDialog();
            ofile.Filter = "投标清单文件(*.xml)|*.xml;*Xml;*XML";
            ofile.FilterIndex = 0;
            ofile.ShowDialog();
            // Cancelling the dialog leaves FileName empty, so nothing is loaded and the current
            // view stays.
            if (string.IsNullOrEmpty(ofile.FileName))
                return;
            OpenProjectFile(ofile.FileName);
        }
        /// <summary>
        /// A file holds a single bidder, so the combo always gets exactly one entry. Text and Value
        /// are both the bidder name. No change handler is wired to this combo.
        /// </summary>
        private void BindBidder(Bidder bidder)
        {
            this.cobBidder.Items.Clear();
            CboItemEntity cboEntity = new CboItemEntity()
            {
                Text = bidder.Name,
                Value = bidder.Name
            };
            this.cobBidder.Items.Add(cboEntity);
            if (this.cobBidder.Items.Count != 0)//判断是否为空
            {
                this.cmbBidder.EditValue = this.cobBidder.Items[0];
            }
        }
        /// <summary>
        /// Adds one entry per merged job list, with the name as both text and value, and selects
        /// the first. ChangeChapter looks the job list up again by that name, so with duplicate
        /// names the first match wins.
        /// </summary>
        private void BindJobList(List<TenderInfoClear.ViewModel.AH.JobList> lstJobList)
        {
            this.cobJoblist.Items.Clear();
            foreach (TenderInfoClear.ViewModel.AH.JobList jobListMain in lstJobList)
            {
                CboItemEntity cboEntity = new CboItemEntity()
                {
                    Text = jobListMain.Name,
                    Value = jobListMain.Name
                };
                this.cobJoblist.Items.Add(cboEntity);
            }
            if (this.cobJoblist.Items.Count != 0)//判断是否为空
            {
                this.cmbJoblist.EditValue = this.cobJoblist.Items[0];
            }
        }
        /// <summary>
        /// Each entry's Value is the key that ChangeChapter switches on; the text is only what the
        /// user sees. The first entry, the project-wide summary, is selected by default.
        /// </summary>
        private void BindChapter()
        {
            this.cobChapter.Items.Clear();
            //工程项目下
            this.cobChapter.Items.Add(new CboItemEntity() { Text = "单项工程造价汇总表", Value = "DxgcSummaryTB" });
            //单位工程下
            this.cobChapter.Items.Add(new CboItemEntity() { Text = "单位工程造价汇总表", Value = "Summary" });
            this.cobChapter.Items.Add(new CboItemEntity() { Text = "分部分项工程量清单计价表", Value = "BQItem" });
            this.cobChapter.Items.Add(new CboItemEntity() { Text = "措施项目清单计价表", Value = "MeasureItem" });
            this.cobChapter.Items.Add(new CboItemEntity() { Text = "其他项目清单计价表", Value = "OtherItem" });
            this.cobChapter.Items.Add(new CboItemEntity() { Text = "不可竞争项目清单计价表", Value = "LawfeeItem" });
            this.cobChapter.Items.Add(new CboItemEntity() { Text = "税金清单计价表", Value = "TaxItem" });
            this.cobChapter.Items.Add(new CboItemEntity() { Text = "主要材料价格表", Value = "ResourceItem" });
            this.cobChapter.Items.Add(new CboItemEntity() { Text = "需评审材料清单计价表", Value = "ExamMaterialItem" });
            this.cmbItem.EditValue = this.cobChapter.Items[0];
        }

        private void frmBidProjectFileClear_Load(object sender, EventArgs e)
        {
            OpenProjectFile(this.bidderProjectFile);
        }

        private void cmbJoblist_EditValueChanged(object sender, EventArgs e)
        {
            if (this.cmbJoblist.EditValue == null)
                return;
            ChangeChapter();
        }


        /// <summary>
        /// Returns early until bidder, job list and report all have a selection. That early return
        /// is what makes the first call during binding harmless.
        /// </summary>
        private void ChangeChapter()
        {
            if (this.cmbBidder.EditValue == null || this.cmbJoblist.EditValue == null || this.cmbItem.EditValue == null)
                return;
            string jobListName = ((CboItemEntity)this.cmbJoblist.EditValue).Value.ToString();
            string chapterName = ((CboItemEntity)this.cmbItem.EditValue).Value.ToString();
            if (this.bidder.Construct != null)
            {
                DataTable table = null;
                // Only the first job list with the selected name is used.
                TenderInfoClear.ViewModel.AH.JobList currJobList = this.bidder.Construct.JobList.Where(j => j.Name == jobListName).FirstOrDefault();
                switch (chapterName)
                {
                    // The project-level summary ignores the selected job list and lists every
                    // merged job list.
                    case "DxgcSummaryTB":
                        table = this.GetDxgcSummaryTB(bidder.Construct.JobList); break;
                    case "Summary":
                        var dbSummary = currJobList.GetItemList<TenderInfoClear.ViewModel.AH.SummaryItem>();
                        table = GetDataTableByModel<TenderInfoClear.ViewModel.AH.SummaryItem>(dbSummary);
                        break;
                    case "BQItem":
                        List<TenderInfoClear.ViewModel.AH.BQItem> lstBQItems = currJobList.GetItemList<TenderInfoClear.ViewModel.AH.BQItem>();
                        table = GetDataTableByModel<TenderInfoClear.ViewModel.AH.BQItem>(lstBQItems);
                        // Only the item list gets a row-number column. It is moved to position 0
                        // and filled 1, 2, 3 in the table's row order; the grid gives it a
                        // narrower width below.
                        table.Columns.Add("序号");
                        table.Columns["序号"].SetOrdinal(0);
                        int index = 1;
                        foreach (DataRow dr in table.Rows)
                        {
                            dr["序号"] = index++;
                        }
                        break;
                    case "MeasureItem":
                        List<TenderInfoClear.ViewModel.AH.MeasureItem> lstMeasureItems = currJobList.GetItemList<TenderInfoClear.ViewModel.AH.MeasureItem>();
                        table = GetDataTableByModel<TenderInfoClear.ViewModel.AH.MeasureItem>(lstMeasureItems);
                        break;
                    case "OtherItem":
                        List<TenderInfoClear.ViewModel.AH.OtherItem> lstOtherItems = currJobList.GetItemList<TenderInfoClear.ViewModel.AH.OtherItem>();
                        table = GetDataTableByModel<TenderInfoClear.ViewModel.AH.OtherItem>(lstOtherItems);
                        break;
                    case "LawfeeItem":
                        List<TenderInfoClear.ViewModel.AH.LawfeeItem> lstLawfeeItems = currJobList.GetItemList<TenderInfoClear.ViewModel.AH.LawfeeItem>();
                        table = GetDataTableByModel<TenderInfoClear.ViewModel.AH.LawfeeItem>(lstLawfeeItems);
                        break;
                    case "TaxItem":
                        List<TenderInfoClear.ViewModel.AH.TaxItem> lstTaxItems = currJobList.GetItemList<TenderInfoClear.ViewModel.AH.TaxItem>();
                        table = GetDataTableByModel<TenderInfoClear.ViewModel.AH.TaxItem>(lstTaxItems);
                        break;
                    case "ResourceItem":
                        List<TenderInfoClear.ViewModel.AH.ResourceItem> lstResourceItems = currJobList.GetItemList<TenderInfoClear.ViewModel.AH.ResourceItem>();
                        table = GetDataTableByModel<TenderInfoClear.ViewModel.AH.ResourceItem>(lstResourceItems);
                        break;
                    case "ExamMaterialItem":
                        List<TenderInfoClear.ViewModel.AH.ExamMaterialItem> lstExamMaterialItems = currJobList.GetItemList<TenderInfoClear.ViewModel.AH.ExamMaterialItem>();
                        table = GetDataTableByModel<TenderInfoClear.ViewModel.AH.ExamMaterialItem>(lstExamMaterialItems);
                        break;
                }
                // This column is dropped from every report before display, so it never reaches the
                // grid, export or print.
                if (table != null && table.Columns.Contains("主要清单项"))
                    table.Columns.Remove("主要清单项");
                // Clearing the columns and the data source before binding makes the tree list
                // build columns from the new table, so columns from the previous report do not
                // remain.
                this.treeList1.Columns.Clear();
                this.treeList1.DataSource = null;
                this.treeList1.DataSource = table;
                foreach (DevExpress.XtraTreeList.Columns.TreeListColumn col in this.treeList1.Columns)
                {
                    col.Width = 100;
                    // Auto-created columns are named "col" plus the field name. A memo editor is
                    // used for these two long-text columns so the line breaks inserted by
                    // GetDataTableByModel show as several lines.
                    if (col.Name == "col项目特征及工作内容" || col.Name == "col计算基数")
                    {
                        DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit memo = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
                        col.ColumnEdit = memo;
                    }
                    if (col.Name == "col序号")
                    {
                        col.Width = 60;
                    }
                }
            }
        }
        /// <summary>
        /// Builds one row per job list and a final total row. Example: amounts 100 and 250 give
        /// rows numbered 1 and 2, then row 3 named "合计" with 350. An empty list gives only the
        /// total row, numbered 1 with 0.
        /// </summary>
        private DataTable GetDxgcSummaryTB(List<TenderInfoClear.ViewModel.AH.JobList> lstJobList)
        {
            DataTable table = new DataTable();
            table.Columns.Add("序号");
            table.Columns.Add("单位工程名称");
            table.Columns.Add("单位工程造价(元)");
            decimal totalAmount = decimal.Zero;
            int index = 1;
            foreach (var item in lstJobList)
            {
                totalAmount += item.Amount;
                DataRow dr = table.NewRow();
                dr["序号"] = index++;
                dr["单位工程名称"] = item.Name;
                dr["单位工程造价(元)"] = item.Amount;
                table.Rows.Add(dr);
            }
            DataRow drTotal = table.NewRow();
            drTotal["序号"] = index;
            drTotal["单位工程名称"] = "合计";
            drTotal["单位工程造价(元)"] = totalAmount;
            table.Rows.Add(drTotal);
            return table;
        }

        /// <summary>
        /// Builds a table whose columns are the Description of the first CustomAttribute on each
        /// public property. Properties without the attribute are skipped, and properties sharing a
        /// description share one column. Every column uses the default string type. A null list
        /// gives null; an empty list gives columns but no rows.
        /// </summary>
        public static DataTable GetDataTableByModel<T>(List<T> lstValue)
        {
            if (lstValue == null)
                return null;
            Type type = typeof(T);
            PropertyInfo[] properties = type.GetProperties();
            DataTable table = new DataTable();
            foreach (PropertyInfo property in properties)
            {
                object[] attrs = property.GetCustomAttributes(typeof(TenderInfoClear.ViewModel.CustomAttribute), true);
                if (attrs.Count() < 1)
                    continue;
                string description = ((TenderInfoClear.ViewModel.CustomAttribute)attrs[0]).Description;
                if (!table.Columns.Contains(description))
                    table.Columns.Add(description);
            }
            foreach (T item in lstValue)
            {
                dynamic obj = item;
                DataRow dr = table.NewRow();
                foreach (PropertyInfo property in properties)
                {
                    // The attribute is read again for each property of each item, so headers and
                    // values follow the same rules as the column pass above.
                    object[] attrs = property.GetCustomAttributes(typeof(TenderInfoClear.ViewModel.CustomAttribute), true);
                    if (attrs.Count() < 1)
                        continue;
                    string description = ((TenderInfoClear.ViewModel.CustomAttribute)attrs[0]).Description;
                    if (!table.Columns.Contains(description))
                        continue;
                    // Values are written as text. When two properties share a column, the one
                    // enumerated later overwrites the earlier value in the row.
                    string value = Convert.ToString(property.GetValue(obj, null));
                    if (value == null)
                        continue;
                    decimal number;
                    if (decimal.TryParse(value, out number))
                        value = CutZore(value);
                    // Trailing zeros are trimmed first, and then the two-character sequence
                    // backslash plus n is replaced with a real line break.
                    dr[description] = value.Replace("\\n", Environment.NewLine);
                }
                table.Rows.Add(dr);
            }
            return table;
        }

        /// <summary>
        /// Trims trailing zeros and then a trailing point, but only while a point is present.
        /// Example: "1.500" gives "1.5", and "2.000" shrinks to "2." and then "2". "100" has no
        /// point, so it is kept as it is.
        /// </summary>
        public static string CutZore(string strNumber)
        {
            while ((strNumber.EndsWith("0") || strNumber.EndsWith(".")) && strNumber.Contains("."))
            {
                strNumber = strNumber.Substring(0, strNumber.Length - 1);
            }
            return strNumber;
        }

        private void cmbItem_EditValueChanged(object sender, EventArgs e)
        {
            ChangeChapter();
        }

        /// <summary>
        /// Does nothing until a file has loaded. The suggested file name is built from the bidder,
        /// job-list and report selections, and the grid is written to .xlsx exactly as it is
        /// displayed.
        /// </summary>
        private void btnExport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.bidder == null || this.bidder.Construct == null || this.bidder.Construct.JobList == null)
                return;
            string filename = string.Format("{0}({1}-{2}){3}", this.cmbBidder.EditValue, this.cmbJoblist.EditValue, this.cmbItem.EditValue, ".xlsx");
            SaveFileDialog sfdSaveFile = new SaveFileDialog();
            sfdSaveFile.Filter = "Execl files(*.xlsx)|*.xlsx";
            sfdSaveFile.FilterIndex = 0;
            sfdSaveFile.FileName = filename;
            if (sfdSaveFile.ShowDialog() != DialogResult.OK)
                return;

            this.treeList1.ExportToXlsx(sfdSaveFile.FileName);
        }

        /// <summary>
        /// Uses the same loaded-file check as export, then opens the tree list's print dialog for
        /// the current table.
        /// </summary>
        private void btnPrint_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.bidder == null || this.bidder.Construct == null || this.bidder.Construct.JobList == null)
                return;
            this.treeList1.PrintDialog();
        }

        private void btnHelpFile_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // The help PDF is expected next to the executable. Process.Start opens it with the
                // application associated with the file type, and it throws if the file is missing
                // or no handler exists; that case is logged and reported below.
                string filePath = Path.Combine(Application.StartupPath, "优质采预览投标清单软件说明.pdf");
                System.Diagnostics.Process.Start(filePath);//以快捷方式打开
            }
            catch (Exception ex)
            {
                BridaLin.Common.Utility.LogHelper.WriteException(ex);
                MessageBox.Show("帮助文档丢失，请联系我们！");
            }
        }

        private void btnContact_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Shows a fixed contact message and reads no form state.
            BridaLin.Base.Utility.MessageBoxWin.ShowTip("联系电话:(010)55500001\n\t\t(010)55500002");
        }
    }
}
