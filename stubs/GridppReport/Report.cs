// 代用品：Grid++Report 6 的 COM 报表引擎 gregn6Lib（GridppReport / GridppReportClass 及其对象模型）。
// 报表对象（明细网格的列、字段、记录，部件、参数）保存在内存中；运行报表即依次触发 Initialize、FetchRecord；
// 导出 XLS 由 NPOI 写出标题、列标题与记录。.grf 模板的版式不解释（按名取部件时现建），打印/预览属于设备与渲染，不重建。
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace gregn6Lib
{
    public delegate void _IGridppReportEvents_InitializeEventHandler();

    public delegate void _IGridppReportEvents_FetchRecordEventHandler();

    public delegate void _IGridppReportEvents_PrintBeginEventHandler();

    public delegate void _IGridppReportEvents_PrintEndEventHandler();

    public delegate void _IGridppReportEvents_ExportBeginEventHandler(IGRExportOption pOptionObject);

    public delegate void _IGridppReportEvents_ExportEndEventHandler(IGRExportOption pOptionObject);

    /// <summary>
    /// 报表接口
    /// </summary>
    public interface IGridppReport
    {
        string Title { get; set; }

        IGRDetailGrid DetailGrid { get; }

        IGRReportHeaders ReportHeaders { get; }

        IGRControl ControlByName(string name);

        IGRParameter ParameterByName(string name);

        IGRReportHeader get_ReportHeader(object index);

        void LoadFromFile(string pathFile);

        void Print(bool showPrintDialog);

        void PrintEx(GRPrintGenerateStyle generateStyle, bool showPrintDialog);

        void PrintPreview(bool showModal);

        void Export(bool doneOpen);

        void ExportDirect(GRExportType exportType, string fileName, bool showOptionDlg, bool doneOpen);
    }

    /// <summary>
    /// 报表（带事件）
    /// </summary>
    public interface GridppReport : IGridppReport
    {
        event _IGridppReportEvents_InitializeEventHandler Initialize;

        event _IGridppReportEvents_FetchRecordEventHandler FetchRecord;

        event _IGridppReportEvents_PrintBeginEventHandler PrintBegin;

        event _IGridppReportEvents_PrintEndEventHandler PrintEnd;

        event _IGridppReportEvents_ExportBeginEventHandler ExportBegin;

        event _IGridppReportEvents_ExportEndEventHandler ExportEnd;
    }

    /// <summary>
    /// 报表对象
    /// </summary>
    public class GridppReportClass : GridppReport
    {
        private readonly Dictionary<string, IGRControl> controls = new Dictionary<string, IGRControl>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, IGRParameter> parameters = new Dictionary<string, IGRParameter>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, IGRReportHeader> headers = new Dictionary<string, IGRReportHeader>(StringComparer.OrdinalIgnoreCase);

        public GridppReportClass()
        {
            DetailGrid = new IGRDetailGrid();
            ReportHeaders = new IGRReportHeaders();
        }

        public event _IGridppReportEvents_InitializeEventHandler Initialize;

        public event _IGridppReportEvents_FetchRecordEventHandler FetchRecord;

        public event _IGridppReportEvents_PrintBeginEventHandler PrintBegin;

        public event _IGridppReportEvents_PrintEndEventHandler PrintEnd;

        public event _IGridppReportEvents_ExportBeginEventHandler ExportBegin;

        public event _IGridppReportEvents_ExportEndEventHandler ExportEnd;

        /// <summary>
        /// 报表标题
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 载入的模板文件
        /// </summary>
        public string TemplateFile { get; private set; }

        public IGRDetailGrid DetailGrid { get; private set; }

        /// <summary>
        /// 模板中的报表头（模板版式不解释，故为空）
        /// </summary>
        public IGRReportHeaders ReportHeaders { get; private set; }

        public void LoadFromFile(string pathFile)
        {
            if (!File.Exists(pathFile))
            {
                throw new FileNotFoundException("report template not found", pathFile);
            }
            TemplateFile = pathFile;
        }

        /// <summary>
        /// 按名取部件（模板不解释，首次取时建立）
        /// </summary>
        public IGRControl ControlByName(string name)
        {
            IGRControl c;
            if (!controls.TryGetValue(name, out c))
            {
                c = new IGRControl(name);
                controls[name] = c;
            }
            return c;
        }

        /// <summary>
        /// 按名取参数
        /// </summary>
        public IGRParameter ParameterByName(string name)
        {
            IGRParameter p;
            if (!parameters.TryGetValue(name, out p))
            {
                p = new IGRParameter { Name = name };
                parameters[name] = p;
            }
            return p;
        }

        /// <summary>
        /// 按序号（从 1 开始）或名称取报表头
        /// </summary>
        public IGRReportHeader get_ReportHeader(object index)
        {
            string key = Convert.ToString(index);
            IGRReportHeader h;
            if (!headers.TryGetValue(key, out h))
            {
                h = new IGRReportHeader();
                headers[key] = h;
            }
            return h;
        }

        /// <summary>
        /// 运行报表：触发 Initialize，清空记录后触发 FetchRecord 取数
        /// </summary>
        internal void Run()
        {
            Initialize?.Invoke();
            DetailGrid.Recordset.Clear();
            FetchRecord?.Invoke();
        }

        /// <summary>
        /// 打印：打印设备不重建
        /// </summary>
        public void Print(bool showPrintDialog)
        {
        }

        /// <summary>
        /// 打印：打印设备不重建
        /// </summary>
        public void PrintEx(GRPrintGenerateStyle generateStyle, bool showPrintDialog)
        {
        }

        /// <summary>
        /// 打印预览：预览窗口不重建
        /// </summary>
        public void PrintPreview(bool showModal)
        {
        }

        /// <summary>
        /// 导出（以报表标题为名存为“我的文档”下的 .xls）
        /// </summary>
        public void Export(bool doneOpen)
        {
            ExportDirect(GRExportType.gretXLS, Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), (Title ?? "report") + ".xls"), false, doneOpen);
        }

        /// <summary>
        /// 直接导出为 XLS：第一行标题，第二行列标题，其后为各记录
        /// </summary>
        public void ExportDirect(GRExportType exportType, string fileName, bool showOptionDlg, bool doneOpen)
        {
            if (exportType != GRExportType.gretXLS)
            {
                throw new NotSupportedException("export type " + exportType);
            }
            Run();
            IGRExportOption option = new IGRExportOption { FileName = fileName };
            ExportBegin?.Invoke(option);
            string target = option.FileName;
            if (string.IsNullOrEmpty(Path.GetExtension(target)))
            {
                target += ".xls";
            }
            if (!Path.IsPathRooted(target))
            {
                target = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(fileName)) ?? "", target);
            }
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet(string.IsNullOrEmpty(Title) ? "Sheet1" : Title);
            int r = 0;
            if (!string.IsNullOrEmpty(Title))
            {
                sheet.CreateRow(r++).CreateCell(0).SetCellValue(Title);
            }
            List<IGRColumn> cols = DetailGrid.Columns.ToList();
            IRow head = sheet.CreateRow(r++);
            for (int i = 0; i < cols.Count; i++)
            {
                head.CreateCell(i).SetCellValue(cols[i].TitleCell.Text ?? cols[i].Name);
            }
            foreach (object[] record in DetailGrid.Recordset.Records)
            {
                IRow row = sheet.CreateRow(r++);
                for (int i = 0; i < cols.Count; i++)
                {
                    int f = DetailGrid.Recordset.IndexOf(cols[i].DataField);
                    object v = f < 0 ? null : record[f];
                    row.CreateCell(i).SetCellValue(v == null ? "" : Convert.ToString(v));
                }
            }
            using (FileStream fs = new FileStream(target, FileMode.Create, FileAccess.Write))
            {
                book.Write(fs);
            }
            ExportEnd?.Invoke(option);
        }
    }
}
