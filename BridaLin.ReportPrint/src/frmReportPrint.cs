/*
 * Shows a Grid++ report in an embedded display viewer and offers print, preview and export
 * operations on it. The parameterised constructors turn one ReportPrintVM, or a list of them, into
 * a GridppReport through Utility.GetGridppReport. BindingReport then hooks the report's print and
 * export events, hands the report to axGRDisplayViewer1, and copies its title into the form
 * caption. Every public print and export method reaches the report through
 * axGRDisplayViewer1.Report, so each relies on a report having been bound first. ReportInitialize
 * fills the dt field with a fixed sample table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CSharp.SkinForm;
using BridaLin.Model;
using BridaLin.ViewModel;

namespace BridaLin.ReportPrint
{
    /// <summary>
    /// 报表打印窗体
    /// </summary>
    public partial class frmReportPrint : SkinBaseForm
    {
        /// <summary>
        /// Holds the sample table that ReportInitialize builds; that method replaces this instance
        /// each time it runs.
        /// </summary>
        private DataTable dt = new DataTable();

        /// <summary>
        /// 打印报表构造函数
        /// </summary>
        public frmReportPrint()
        {
            // Builds the controls only; unlike the other two constructors it attaches no report to
            // the viewer.
            InitializeComponent();
        }
        /// <summary>
        /// 打印报表构造函数
        /// 参数类型：ReportPrintVM  参考：BuildPrintPara
        /// 完整模型的报表 banner ,datasource,footer都存在
        /// </summary>
        /// <param name="print">PrintPara</param>
        public frmReportPrint(ReportPrintVM print, ReportPrintType RType=ReportPrintType.OnlyKey)
        {
            InitializeComponent();
            // InitializeComponent has to run first because BindingReport writes to
            // axGRDisplayViewer1, and that control is created inside InitializeComponent.
            BindingData(print);
        }
        /// <summary>
        /// 打印报表构造函数
        /// </summary>
        public frmReportPrint(List<ReportPrintVM> lst)
        {
            InitializeComponent();
            // The List argument selects the multi-report overload, so the whole list becomes one
            // GridppReport rather than one report per item.
            BindingData(lst);

        }
        /// <summary>
        /// 绑定单个报表到显示控件
        /// </summary>
        private void BindingData(ReportPrintVM print)
        {
            BindingReport(Utility.GetGridppReport(print));
        }

        /// <summary>
        /// 绑定多个报表（每项一个子报表）到显示控件
        /// </summary>
        private void BindingData(List<ReportPrintVM> lst)
        {
            BindingReport(Utility.GetGridppReport(lst));
        }

        /// <summary>
        /// 挂上打印、导出事件后交给显示控件；窗体标题取报表标题
        /// </summary>
        private void BindingReport(gregn6Lib.GridppReport report)
        {
            // Handlers are subscribed once per BindingReport call; the constructors call it once
            // per form instance.
            report.PrintBegin += Report_PrintBegin;
            report.PrintEnd += Report_PrintEnd;
            report.ExportBegin += Report_ExportBegin;
            report.ExportEnd += Report_ExportEnd;
            // From here on, every print and export method below works on this object through the
            // viewer's Report property, not on a separately stored reference.
            this.axGRDisplayViewer1.Report = report;
            // The same title is later used by Report_ExportBegin as the suggested export file
            // name.
            this.Text = report.Title;
        }

        void Report_PrintBegin()
        {
        }
        private void Report_PrintEnd()
        {
        }

        private void Report_ExportEnd(gregn6Lib.IGRExportOption pOptionObject)
        {
        }

        private void Report_ExportBegin(gregn6Lib.IGRExportOption pOptionObject)
        {
            // The proposed file name is the report title, the same text the form shows as its
            // caption.
            pOptionObject.FileName = this.axGRDisplayViewer1.Report.Title;
            // Set to true so that the exported file is not opened automatically after the export
            // finishes.
            pOptionObject.AbortOpenFile = true;
            // These Excel-specific settings ask for a sheet that does not copy the printed layout,
            // so the output is one continuous grid without repeated page headers, footers or page
            // breaks.
            pOptionObject.AsE2XLSOption.SameAsPrint = false;
            pOptionObject.AsE2XLSOption.ExportPageHeaderFooter = false;
            pOptionObject.AsE2XLSOption.ExportPageBreak = false;
        }

        public void ShowReport()
        {
            // ShowDialog blocks the caller until the user closes this form.
            this.ShowDialog();//模态显示
        }

        public void PrintReport(bool IsShowDilog)//用户选择打印机 对话框 选项
        {
            // When IsShowDilog is true the printer selection dialog appears before printing; when
            // false, printing starts directly.
            this.axGRDisplayViewer1.Report.Print(IsShowDilog);//方法一 IsShowDilog第一个参数设置是否显示打印对话框
        }

        public void PrintReportEx(bool IsShowDilog)//用户选择打印机 对话框 选项
        {
            // Unlike Print, PrintEx also passes the grpgsPreviewAll generation style along with
            // the dialog flag.
            this.axGRDisplayViewer1.Report.PrintEx(gregn6Lib.GRPrintGenerateStyle.grpgsPreviewAll, IsShowDilog);////方法二
        }

        public void PrintPreview(bool IsShowModal)
        {
           // IsShowModal is passed straight through to the report's own preview call.
           this.axGRDisplayViewer1.Report.PrintPreview(IsShowModal);
        }

        public void ExportToFile(bool DoneOpen)
        {
            // DoneOpen is handed to the report's Export call unchanged.
            this.axGRDisplayViewer1.Report.Export(DoneOpen);
        }

        public void ExportToXls(string fileName,bool isShowOptionDlg)
        {
            // Exports directly in XLS format to fileName; isShowOptionDlg controls whether the
            // export options dialog is shown, and the final argument is always true.
            this.axGRDisplayViewer1.Report.ExportDirect(gregn6Lib.GRExportType.gretXLS, fileName, isShowOptionDlg, true);
        }

        //报表数据初始，用于直接调试方便
        void ReportInitialize()
        {
            // A fresh table is created on each call, so running this twice does not stack
            // duplicate columns or rows.
            dt = new DataTable();
            dt.Columns.Add(new DataColumn("Name"));
            dt.Columns.Add(new DataColumn("id"));
            dt.Columns.Add(new DataColumn("Phone"));
            dt.Columns.Add(new DataColumn("Sex"));
            dt.Columns.Add(new DataColumn("Company"));
            dt.Columns.Add(new DataColumn("Hobby"));
            dt.Columns.Add(new DataColumn("Position"));
            dt.Columns.Add(new DataColumn("Address"));

            // The Phone column is never assigned in any row, so every row leaves it as DBNull.
            DataRow row = dt.NewRow();
            row["Name"] = "tester";
            // Each row gets a new Guid string, so ids stay distinct even where every other field
            // is identical.
            row["id"] = Guid.NewGuid().ToString();
            row["Sex"] = "M";
            row["Company"] = "示例公司";
            row["Hobby"] = "打篮球";
            row["Position"] = "软件开发";
            row["Address"] = "示例区";
            dt.Rows.Add(row);

            row = dt.NewRow();
            row["Name"] = "张三";
            row["id"] = Guid.NewGuid().ToString();
            row["Sex"] = "M";
            row["Company"] = "示例公司";
            row["Hobby"] = "打篮球";
            row["Position"] = "软件开发";
            row["Address"] = "示例区";
            dt.Rows.Add(row);

            row = dt.NewRow();
            row["Name"] = "王五";
            row["id"] = Guid.NewGuid().ToString();
            row["Sex"] = "M";
            row["Company"] = "示例公司";
            row["Hobby"] = "打篮球";
            row["Position"] = "软件开发";
            row["Address"] = "示例区";
            dt.Rows.Add(row);


            // From here on all remaining rows repeat the same name and values; only the id
            // changes.
            row = dt.NewRow();
            row["Name"] = "赵六";
            row["id"] = Guid.NewGuid().ToString();
            row["Sex"] = "M";
            row["Company"] = "示例公司";
            row["Hobby"] = "打篮球";
            row["Position"] = "软件开发";
            row["Address"] = "示例区";
            dt.Rows.Add(row);

            row = dt.NewRow();
            row["Name"] = "赵六";
            row["id"] = Guid.NewGuid().ToString();
            row["Sex"] = "M";
            row["Company"] = "示例公司";
            row["Hobby"] = "打篮球";
            row["Position"] = "软件开发";
            row["Address"] = "示例区";
            dt.Rows.Add(row);


            row = dt.NewRow();
            row["Name"] = "赵六";
            row["id"] = Guid.NewGuid().ToString();
            row["Sex"] = "M";
            row["Company"] = "示例公司";
            row["Hobby"] = "打篮球";
            row["Position"] = "软件开发";
            row["Address"] = "示例区";
            dt.Rows.Add(row);


            row = dt.NewRow();
            row["Name"] = "赵六";
            row["id"] = Guid.NewGuid().ToString();
            row["Sex"] = "M";
            row["Company"] = "示例公司";
            row["Hobby"] = "打篮球";
            row["Position"] = "软件开发";
            row["Address"] = "示例区";
            dt.Rows.Add(row);

            row = dt.NewRow();
            row["Name"] = "赵六";
            row["id"] = Guid.NewGuid().ToString();
            row["Sex"] = "M";
            row["Company"] = "示例公司";
            row["Hobby"] = "打篮球";
            row["Position"] = "软件开发";
            row["Address"] = "示例区";
            dt.Rows.Add(row);

            // From this row onward id is set before Name, but the order of column assignments has
            // no effect on the resulting row.
            row = dt.NewRow();
            row["id"] = Guid.NewGuid().ToString();
            row["Name"] = "赵六";
            row["Sex"] = "M";
            row["Company"] = "示例公司";
            row["Hobby"] = "打篮球";
            row["Position"] = "软件开发";
            row["Address"] = "示例区";
            dt.Rows.Add(row);


            row = dt.NewRow();
            row["id"] = Guid.NewGuid().ToString();
            row["Name"] = "赵六";
            row["Sex"] = "M";
            row["Company"] = "示例公司";
            row["Hobby"] = "打篮球";
            row["Position"] = "软件开发";
            row["Address"] = "示例区";
            dt.Rows.Add(row);


            row = dt.NewRow();
            row["id"] = Guid.NewGuid().ToString();
            row["Name"] = "赵六";
            row["Sex"] = "M";
            row["Company"] = "示例公司";
            row["Hobby"] = "打篮球";
            row["Position"] = "软件开发";
            row["Address"] = "示例区";
            dt.Rows.Add(row);
            row = dt.NewRow();

            row["id"] = Guid.NewGuid().ToString();
            row["Name"] = "赵六";
            row["Sex"] = "M";
            row["Company"] = "示例公司";
            row["Hobby"] = "打篮球";
            row["Position"] = "软件开发";
            row["Address"] = "示例区";
            dt.Rows.Add(row);


            row = dt.NewRow();
            row["id"] = Guid.NewGuid().ToString();
            row["Name"] = "赵六";
            row["Sex"] = "M";
            row["Company"] = "示例公司";
            row["Hobby"] = "打篮球";
            row["Position"] = "软件开发";
            row["Address"] = "示例区";
            // After this Add the table holds 13 rows.
            dt.Rows.Add(row);

        }
    }
}
