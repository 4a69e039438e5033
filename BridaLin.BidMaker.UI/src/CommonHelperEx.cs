/*
 * Helpers for a bid-document desktop client. They convert Word and image files to PDF with
 * Aspose.Words, merge PDFs with iTextSharp and add bookmarks, and read and check Excel quote
 * sheets with Aspose.Cells. They also pack chapter files into zip archives and unpack received
 * archives into a working folder for each bid section. Most methods read or write shared state on
 * GlobalVariableEx (current user, project, bid section, chapter list, server time), so that state
 * must be set before they run. Server time is stored as a base value plus an elapsed-seconds
 * count: GetNetTime sets the base and GetCurrentTime adds the seconds. Long jobs run inside a
 * frmWaiting handler, and their results are read after ShowDialog returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Aspose.Cells;
using Aspose.Words;
using Aspose.Words.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using Newtonsoft.Json;
using VELTATEC.Model.Synchronous;
using BridaLin.Base.Utility;
using BridaLin.Common.Utility;
using BridaLin.Common.Utility.PdfMerge;
using BridaLin.Common.Utility.Signalr;
using BridaLin.Control.Utility;
using BridaLin.IBLL;
using BridaLin.Interface.Utility;
using BridaLin.Model;
using BridaLin.Model.Word;
using BridaLin.Proxy.Utility;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using BridaLin.Word.Utility;
using CSharp.Common;
using System.Linq;
using CSharp.SkinControls;
using BridaLin.ServiceLib.Utility;
using BridaLin.Infrastructure.Utility;
using CSharp.SkinMessage;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json.Linq;
using iTextSharp.text.pdf;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 辅助类
    /// </summary>
    public static class CommonHelperEx
    {
        /// <summary>
        /// Declares the Windows shell32 ShellExecute function, which opens or runs lpFile with the
        /// given verb; nShowCmd is the window show state passed to the started program.
        /// </summary>
        [DllImport("shell32.dll")]
        public static extern IntPtr ShellExecute(IntPtr hwnd, string lpOperation,
            string lpFile, string lpParameters,string lpDirectory,
            ShowCommands nShowCmd);

        /// <summary>
        /// Tests for a lock by opening the file read-only with FileShare.None, which fails if any
        /// other handle has it open. Every exception is caught and reported as true, including a
        /// missing file, a bad path or a lack of permission, so true means only that an exclusive
        /// open did not succeed.
        /// </summary>
        public static bool IsFileInUse(string fileName)
        {
           // Starts as true so that only a successful exclusive open can turn the result to false.
           bool inUse = true;
           FileStream fs = null;
           try
           {
               fs = new FileStream(fileName, FileMode.Open, FileAccess.Read,
            FileShare.None);
               // Reached only when the exclusive open succeeded.
               inUse = false;
           }
           catch (Exception ex)
           {
               inUse = true;
           }
           finally
           {
               // The handle is released in finally so that the check itself does not leave the
               // file locked for the caller.
               if (fs != null)
                  fs.Dispose();
           }
           return inUse;//true表示正在使用,false没有使用  
        }

        /// <summary>
        /// 批量转换pdf
        /// </summary>
        /// <param name="lstPath"></param>
        public static void BatchTransformPdf(List<string> lstPath)
        {
            // Converts each path to a PDF next to the source. A failure on one file is logged
            // inside the loop, so the rest of the batch still runs.
            try
            {
                foreach (string path in lstPath)
                {
                    try
                    {
                        // Replace swaps every occurrence of the extension text in the path; e.g.
                        // "report.doc" becomes "report.pdf". For a path with no extension,
                        // GetExtension returns an empty string, Replace throws ArgumentException,
                        // and the inner catch logs it and skips that file.
                        string outPath = path.Replace(Path.GetExtension(path), ".pdf");

                        // FileShare.ReadWrite lets the document be read even while another process
                        // holds it open for writing.
                        using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite))
                        {
                            Document doc = new Document(fs);
                            doc.Save(outPath, Aspose.Words.SaveFormat.Pdf);

                            fs.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteException(ex);
                    }
                }
                // After the batch, the status of every chapter in the global list is refreshed,
                // not just the paths passed in. The status depends on whether the chapter's own
                // FilePath exists, not whether the PDF was written.
                GlobalVariableEx.lstFileChapters.ForEach(file =>
                {
                    if (!File.Exists(file.FilePath))
                    {
                        file.IsTransform = "未转换";
                    }
                    else
                    {
                        file.IsTransform = "已转换";
                    }
                });
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                return;
            }
        }

        //转图片转PDF
        public static bool ConvertImageToPdf(string inputFileName, string outputFileName)
        {
            // Returns false for a missing input or for any exception, and true only after the PDF
            // is saved. Each image frame becomes one full-page section.
            try
            {
                if (!File.Exists(inputFileName))
                {
                    return false;
                }
                Document doc = new Document();
                DocumentBuilder builder = new DocumentBuilder(doc);

                using (Image image = Image.FromFile(inputFileName))
                {
                    // Uses the image's first frame dimension, so a multi-page TIFF yields one page
                    // per frame and a single-frame image yields one page.
                    FrameDimension dimension = new FrameDimension(image.FrameDimensionsList[0]);

                    int framesCount = image.GetFrameCount(dimension);

                    for (int frameInx = 0; frameInx < framesCount; frameInx++)
                    {
                        // A new-page section break goes only between frames, so the first frame
                        // uses the document's initial section and no blank page is added.
                        if (frameInx != 0)
                            builder.InsertBreak(BreakType.SectionBreakNewPage);

                        // Select active frame.
                        image.SelectActiveFrame(dimension, frameInx);

                        // The page is sized to the frame in points: pixels × 72 / DPI. E.g. a 1240
                        // px wide frame at 150 dpi gives 1240 × 72 / 150 = 595.2 pt. The image is
                        // then placed at 0,0 with no wrapping, so it fills the page.
                        Aspose.Words.PageSetup pageSetup = builder.PageSetup;
                        pageSetup.PageWidth = ConvertUtil.PixelToPoint(image.Width, image.HorizontalResolution);
                        pageSetup.PageHeight = ConvertUtil.PixelToPoint(image.Height, image.VerticalResolution);

                        // Insert the image into the document and let it cover the whole page.
                        builder.InsertImage(image,
                            RelativeHorizontalPosition.Page, 0,
                            RelativeVerticalPosition.Page, 0,
                            pageSetup.PageWidth, pageSetup.PageHeight,
                            WrapType.None);
                    }
                }

                // Saved only after every frame is added; the Image is already disposed here
                // because the document holds its own copy of the picture data.
                doc.Save(outputFileName, Aspose.Words.SaveFormat.Pdf);
                return true;
            }
            catch
            {
                return false;
            }
        }

        //转Word转PDF
        public static bool ConvertWordToPdf(string inputFileName, string outputFileName)
        {
            // Returns false when the input file is missing or when loading or saving throws, and
            // true once the PDF is written.
            try
            {
                if (!File.Exists(inputFileName))
                {
                    return false;
                }

                // OpenOrCreate behaves as Open here because the file's existence was just checked.
                // ReadWrite sharing allows a document that is open elsewhere to be read.
                using (FileStream fs = new FileStream(inputFileName, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
                {
                    Document doc = new Document(fs);
                    doc.Save(outputFileName, Aspose.Words.SaveFormat.Pdf);

                    fs.Close();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        //合并PDF文件
        public static void MergePDFFiles(List<string> fileList, string outMergeFile)
        {
            // Appends every page of each listed PDF, in list order, into a new file, and adds one
            // top-level outline entry per source file. Each entry is titled with the file name
            // without its extension and jumps to that file's first page. Exceptions are logged and
            // not rethrown, so a partly written output file may remain.
            try
            {
                iTextSharp.text.pdf.PdfReader reader;
                // The output document keeps its default page size, and each imported page is drawn
                // at the origin without scaling.
                iTextSharp.text.Document document = new iTextSharp.text.Document();
                using (FileStream fsCopy = new FileStream(outMergeFile, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite))
                {
                    // The writer must be bound to the document and stream before Open, otherwise
                    // iTextSharp has nowhere to write page content.
                    iTextSharp.text.pdf.PdfWriter writer = iTextSharp.text.pdf.PdfWriter.GetInstance(document, fsCopy);
                    document.Open();
                    iTextSharp.text.pdf.PdfContentByte cb = writer.DirectContent;
                    iTextSharp.text.pdf.PdfImportedPage newpage;
                    iTextSharp.text.pdf.PdfOutline root = cb.RootOutline;

                    // 1-based page number in the output where the current source file begins; e.g.
                    // sources of 3 and 5 pages get bookmarks at pages 1 and 4.
                    int curPageNum = 1;
                    foreach (string fileName in fileList)
                    {
                        reader = new iTextSharp.text.pdf.PdfReader(fileName);
                        int numberOfPages = reader.NumberOfPages;
                        string title = System.IO.Path.GetFileNameWithoutExtension(fileName);

                        for (int i = 1; i <= numberOfPages; i++)
                        {
                            // NewPage before each AddTemplate gives every imported page its own
                            // output page.
                            document.NewPage();
                            newpage = writer.GetImportedPage(reader, i);
                            cb.AddTemplate(newpage, 0, 0);
                        }
                        // FreeReader writes out the content imported from this reader before it is
                        // closed, so the reader's resources are not held until the end.
                        writer.FreeReader(reader);
                        reader.Close();
                        //添加书签
                        PdfAction action = PdfAction.GotoLocalPage(curPageNum, new PdfDestination(PdfDestination.FIT), writer);
                        // Creating the outline with root as its parent attaches it to the
                        // document's outline tree; the variable is not needed afterwards.
                        PdfOutline item = new PdfOutline(root, action, title);
                        curPageNum = curPageNum + numberOfPages;
                    }
                    // The document is closed before the writer and stream so that the final PDF
                    // structure is written into the stream.
                    document.Close();
                    writer.Close();
                    fsCopy.Close(); //this is needed
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }

        //合并Word文件
        public static void MergeWordFile(List<string> fileList, string outMergeFile)
        {
            // Loads every file first, so one unreadable file aborts the whole merge before
            // anything is written; the error is logged. The rest are appended to the first with
            // their own formatting, and the result is written out through
            // OfficeWordHelper.SaveAsPdf. With an empty list nothing is written.
            try
            {
                List<Document> lstDoc = new List<Document>();
                foreach (string filepath in fileList)
                {
                    Aspose.Words.Document docSave = new Document(filepath);
                    lstDoc.Add(docSave);
                }

                Document doc = new Document();
                if (lstDoc.Count > 0)
                {
                    // The first loaded document becomes the base and is changed in place by
                    // AppendDocument, so its section settings head the merged output.
                    doc = lstDoc[0];
                    for (int i = 1; i < lstDoc.Count; i++)
                    {
                        doc.AppendDocument(lstDoc[i], ImportFormatMode.KeepSourceFormatting);
                    }
                    OfficeWordHelper.SaveAsPdf(doc, outMergeFile);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }

        /// <summary>
        /// 从Excel文件获取DataSet数据表
        /// </summary>
        /// <param name="xlsTempPath">Excel文件路径</param>
        /// <returns></returns>
        public static DataSet ReadExcelFileToDataSet(string xlsTempPath)
        {
            // Returns one DataTable per worksheet, using each sheet's first row as column names
            // and removing that row. Returns null if anything throws, for example when the
            // workbook cannot be opened.
            DataSet resultSet = new DataSet();
            try
            {

                Workbook Book = new Workbook(xlsTempPath);

                WorksheetCollection sheets = Book.Worksheets;

                foreach (Worksheet item in sheets)
                {
                    Cells cells = item.Cells;
                    // MaxDataRow is the zero-based index of the last row with data, so 0 means a
                    // header only and -1 means an empty sheet; both are skipped, as is a sheet
                    // with no columns.
                    if (cells.MaxDataRow <= 0 || cells.MaxColumn < 0) continue;

                    // Counts are last index + 1; e.g. MaxDataRow 10 and MaxColumn 4 export 11 rows
                    // by 5 columns starting at A1.
                    System.Data.DataTable table = cells.ExportDataTable(0, 0, cells.MaxDataRow + 1, cells.MaxColumn + 1);

                    //默认第一行为字段行
                    for (int i = 0; i < table.Columns.Count; i++)
                    {
                        // Header texts become column names. Two equal headers make
                        // DataColumnCollection throw DuplicateNameException, which ends in the
                        // catch and gives null for the whole file.
                        table.Columns[i].ColumnName = table.Rows[0][i].ToString();
                    }

                    table.Rows.RemoveAt(0);//删除字段行
                    resultSet.Tables.Add(table);
                }

                return resultSet;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 分项报价文件检验
        /// </summary>
        /// <param name="xlsTempPath"></param>
        /// <returns></returns>
        public static string CheckItemizedQuoteFile(string xlsTempPath)
        {
            // Returns an empty string when every sheet passes, or a Chinese message naming the
            // first problem found. The first phase loads every sheet into a table; any exception
            // there gives the format message. The second phase requires unit price, amount/total
            // and quantity columns, and a numeric value in each of them on every data row.
            DataSet resultSet = new DataSet();
            try
            {

                Workbook Book = new Workbook(xlsTempPath);

                WorksheetCollection sheets = Book.Worksheets;

                foreach (Worksheet item in sheets)
                {
                    Cells cells = item.Cells;

                    // Unlike ReadExcelFileToDataSet, empty sheets are not skipped. A sheet with no
                    // rows makes the header lookup or RemoveAt(0) throw, so the whole file is
                    // reported as malformed.
                    System.Data.DataTable table = cells.ExportDataTable(0, 0, cells.MaxDataRow + 1, cells.MaxColumn + 1);

                    //默认第一行为字段行
                    for (int i = 0; i < table.Columns.Count; i++)
                    {
                        table.Columns[i].ColumnName = table.Rows[0][i].ToString();
                    }

                    // Trims the text of data rows (j starts at 1, past the header row) in every
                    // column except the last three, and empty cells are set to null; e.g. with 8
                    // columns, columns 0 to 4 are trimmed.
                    for (int k = 0; k < table.Columns.Count - 3; k++)
                    {
                        for (int j = 1; j < table.Rows.Count; j++)
                        {
                            table.Rows[j][k] = !string.IsNullOrEmpty(table.Rows[j][k].ToString()) ? table.Rows[j][k].ToString().Trim() : null;
                        }
                    }
                    table.Rows.RemoveAt(0);//删除字段行
                    resultSet.Tables.Add(table);
                }


            }
            catch
            {
                return "分项报价表格式不正常，请检查";
            }

            #region 检查分项报价列中是否满足单价、金额不为空

            // Tables are checked in sheet order, and the first failing table or row ends the
            // method with its message.
            if (resultSet!=null && resultSet.Tables.Count > 0)
            {
                foreach (System.Data.DataTable table in resultSet.Tables)
                {
                    int danjiColunmNum = -1;//单价在table中的列号
                    int jineColunmNum = -1;//金额在table中的列号
                    int shuliangColunmNum = -1;//数量在table中的列号

                    // Scans headers by exact text. "金额" and "总价" both count as the amount column,
                    // and the scan stops as soon as all three columns have been found.
                    for (int colIdx = 0; colIdx < table.Columns.Count; colIdx++)
                    {
                        DataColumn col = table.Columns[colIdx];
                        if (col.ColumnName == "单价")
                        {
                            danjiColunmNum = colIdx;
                        }
                        else if (col.ColumnName == "数量")
                        {
                            shuliangColunmNum = colIdx;
                        }
                        else if (col.ColumnName == "金额" || col.ColumnName == "总价" )
                        {
                            jineColunmNum = colIdx;
                        }

                        if(shuliangColunmNum>=0 && danjiColunmNum >= 0 && jineColunmNum >= 0)
                        {
                            break;
                        }

                    }
                    if (danjiColunmNum < 0 || jineColunmNum < 0 || shuliangColunmNum<0)
                    {
                        return "分项报价表格式有问题，必须存在“单价”，“金额”/“总价”,“数量”列!";
                    }


                    // Header row already removed, so rowidx 0 is the first data row. The message
                    // reports rowidx + 1, so the first data row shows as row 1 although it is row
                    // 2 in the sheet.
                    for (int rowidx = 0; rowidx < table.Rows.Count; rowidx++)
                    {
                        DataRow row = table.Rows[rowidx];
                        string danjiString = row[danjiColunmNum].ToString();
                        string jineString = row[jineColunmNum].ToString();
                        string shuliangString = row[shuliangColunmNum].ToString();

                        if (string.IsNullOrWhiteSpace(danjiString) || string.IsNullOrWhiteSpace(jineString) || string.IsNullOrWhiteSpace(shuliangString))
                        {
                            return "分项报价表中第" + (rowidx + 1) + "行“单价”，“金额”/“总价”,“数量”列未填写金额!";
                        }
                        decimal danjiValue = 0.0M;
                        decimal jineValue = 0.0M;
                        decimal shuliangValue = 0.0M;
                        // Parsed with decimal.TryParse under the current culture, so values with
                        // group separators such as "1,200.50" pass where that culture uses those
                        // separators.
                        if (!decimal.TryParse(danjiString, out danjiValue) || !decimal.TryParse(jineString, out jineValue) 
                            || !decimal.TryParse(shuliangString, out shuliangValue))
                        {
                            return "分项报价表中第" + (rowidx + 1) + "行“单价”，“金额”/“总价”,“数量”列非数值格式!";
                        }
                    }
                }
            }
            #endregion

            // The empty string is the success signal callers check for.
            return "";
        }

        /// <summary>
        /// 获取已选标段对应的工程
        /// </summary>
        /// <param name="Bidsection"></param>
        /// <returns></returns>
        public static TenderViewModel GetTendProjectByBidSection(ToolBidSectionInfoDto Bidsection)
        {
            // Copies fields from the section DTO into a new TenderViewModel. A null DTO gives
            // null, and an exception during mapping is logged while the partly filled model is
            // still returned.
            TenderViewModel model = null;
            try
            {
                if (Bidsection != null)
                {
                    model = new TenderViewModel();
                    model.BidSectionID = Bidsection.bidSectionCode;
                    model.BidSectionName = Bidsection.bidSectionName;
                    model.Agency = Bidsection.tenderAgencyName;
                    model.DepositAmount = Bidsection.DepositAccount;
                    model.OpenAddress = Bidsection.bidOpeningAddress;
                    model.OpenDate = Bidsection.bidOpeningTime;
                    model.ProjectManager = Bidsection.pmName;
                    model.ProjectName = Bidsection.projectName;
                    model.ProjectNumber = Bidsection.projectCode;
                    model.ProjectType = Bidsection.ProjectTypeCode;
                    model.Tender = Bidsection.TenderName;
                    model.TenderName = Bidsection.TenderName;
                    model.BidRange = Bidsection.tenderContent;
                    model.TendProjectNo = Bidsection.tenderProjectCode;
                    model.TendProjectName = Bidsection.tenderProjectName;
                    model.IsPreQual = Bidsection.IsPrePart;
                    model.TendProjectId = Bidsection.TenderProjectID;
                    // This overwrites the bidSectionCode value set at the top, so BidSectionID
                    // ends up holding bidSectionID.
                    model.BidSectionID = Bidsection.bidSectionID;
                }

                return model;

            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
            return model;

        }
        /// <summary>
        /// 获取默认的文件名字
        /// </summary>
        /// <returns></returns>
        public static string GetDefaultFileName()
        {
            //如果有投标人公司，默认的投标文件名字应为：投标文件（投标人公司名称）.pdf 
            //否则默认的投标文件名字应为：招标项目名称（投标文件）.pdf

            string defaultPdfName = "投标文件.pdf";


            // A logged-in user with a non-empty Companyid takes priority, but the name uses
            // UserCompany. Otherwise the tender project name is used, and failing both the fixed
            // default stays.
            if (GlobalVariableEx.CurrentUser != null && !String.IsNullOrEmpty(GlobalVariableEx.CurrentUser.Companyid))
            {
                defaultPdfName = "投标文件（" + GlobalVariableEx.CurrentUser.UserCompany + "）.pdf";
            }
            else if (GlobalVariableEx.CurrentProject != null && !String.IsNullOrEmpty(GlobalVariableEx.CurrentProject.TendProjectName))
            {
                defaultPdfName = GlobalVariableEx.CurrentProject.TendProjectName + "（投标文件）.pdf";
            }
            return defaultPdfName;
        }

        /// <summary>
        /// 生成zip
        /// </summary>
        /// <param name="pwd">zip压缩包密码</param>
        /// <param name="outPdfPath">pdf文件保存位置</param>
        /// <param name="filePath">zip文件保存位置</param>
        /// <param name="IsSetPwd">是否设置压缩包密码</param>
        /// <param name="IsSavedfromBtn">是否由按钮保存</param>
        /// <param name="frm">父级窗口</param>
        /// <returns></returns>
        public static bool CreateFile(string pwd, string outPdfPath, string filePath, bool IsSetPwd = false, bool IsSavedfromBtn = false,Form frm = null)
        {
            // Builds the bid package inside a waiting dialog. The chapters are sorted, their PDFs
            // are merged into outPdfPath, BidInfo.xml, ProjectInfo.xml and FileChapter.xml are
            // written into DocumentTemp, and all top-level files there are zipped to filePath.
            // result is captured by the DoAction closure and read only after ShowDialog returns.
            bool result = false;
            frmWaiting _frmWaiting = new frmWaiting(true, 30000);
            try
            {
                _frmWaiting.DoAction += bgw =>
                {
                    // IsPrePart "1" selects the prequalification progress text; every other value
                    // selects the bid-document text.
                    if (GlobalVariableEx.CurrentBidsection.IsPrePart == "1")
                    {
                        bgw.ReportProgress(1, "正在生成资格预审文件...");
                    }
                    else
                    {
                        bgw.ReportProgress(1, "正在生成投标文件...");
                    }

                    List<string> lstPath = new List<string>();

                    // The sorted list is assigned back to the global, so later readers of
                    // lstFileChapters see it in SortNum order too.
                    GlobalVariableEx.lstFileChapters = GlobalVariableEx.lstFileChapters.OrderBy(l => l.SortNum).ToList();
                    #region 转换pdf

                    foreach (FileChapterVM file in GlobalVariableEx.lstFileChapters)
                    {
                        lstPath.Add(file.FilePath);
                    }

                    #endregion
                    PdfHelper.MergePDFFilesByiTextSharp(GlobalVariableEx.lstFileChapters, outPdfPath);
                    PdfHelper.MergePDFFiles(GlobalVariableEx.lstFileChapters, outPdfPath);
                  
                    // Packaging stops with a message only when the PDF is missing and the call
                    // came from the button. Otherwise it continues without the PDF; when the PDF
                    // exists, a copy is placed in the temp folder so it goes into the archive.
                    if (!File.Exists(outPdfPath))
                    {
                        if (IsSavedfromBtn)
                        {
                            result = false;
                            MessageBoxWin.Show("请先生成投标文档！");
                            return;
                        }
                    }
                    else
                    {
                        //复制投标文件到temp文件夹
                        CSharp.Common.IOHelper.CopyFileTo(outPdfPath, System.IO.Path.Combine(GlobalVariableEx.DocumentTemp, "投标文件Temp000.pdf"));
                    }
                    #region 生成用户信息

                    // CreateTime comes from GetCurrentTime, the server-based clock, not the local
                    // one.
                    bgw.ReportProgress(1, "正在生成用户信息...");
                    BidInfo BidInfo = new BidInfo();
                    BidInfo.CreateTime = GetCurrentTime().ToDbString();

                    // The IP address is the one the server reports for this client over the HTTP
                    // proxy, not one read from local adapters.
                    ICommonBLL iCommonBLL = ContractMrg.CreateProxy<ICommonBLL>(EnumConnectMode.HTTP);
                    var ip = iCommonBLL.GetIpAddr();

                    BidInfo.IP = ip;
                    BidInfo.MAC = GetSystemInfo.GetNetCardMAC();
                    BidInfo.HDNumber = GetSystemInfo.GetHardDiskID();
                    BidInfo.FileVersion = GlobalVariableEx.FileVersion;
                    BidInfo.BidFileTimeStamp = GlobalVariableEx.BidFileTimeStamp.ToString("yyyy-MM-dd HH:mm:ss");

                    // The current section is written to ProjectInfo.xml and read back, so the
                    // archive contains it and BidSectionid is taken from the reloaded copy.
                    string prjectInfoPath = Path.Combine(GlobalVariableEx.DocumentTemp, "ProjectInfo.xml");
                    XMLHelp.SaveToXML(prjectInfoPath, GlobalVariableEx.CurrentBidsection);
                   
                    var bidsectionInfo = XMLHelp.LoadFromXml<ToolBidSectionInfoDto>(prjectInfoPath);
                    BidInfo.BidSectionid = bidsectionInfo.bidSectionID;
                    // BidderID is left unset when no user is logged in, and the XML is still
                    // written.
                    if (GlobalVariableEx.CurrentUser != null)
                    {
                        BidInfo.BidderID = GlobalVariableEx.CurrentUser.Companyid;
                    }

                    XMLHelp.SaveToXML(System.IO.Path.Combine(GlobalVariableEx.DocumentTemp, "BidInfo.xml"), BidInfo);
                    XMLHelp.SaveToXML(Path.Combine(GlobalVariableEx.DocumentTemp, "FileChapter.xml"), GlobalVariableEx.lstFileChapters);

                    // Every file directly in DocumentTemp is packed (subfolders are not),
                    // including any files left there by earlier runs.
                    DirectoryInfo Directoryinfo = new DirectoryInfo(GlobalVariableEx.DocumentTemp);
                    List<string> lsChapterFiles = new List<string>();
                    foreach (var item in Directoryinfo.GetFiles())
                    {
                        lsChapterFiles.Add(item.FullName);
                    }

                    bgw.ReportProgress(1, "正在压缩文件...");
                    // The password goes to the zip helper only when IsSetPwd is true; otherwise
                    // null is passed.
                    if (IsSetPwd)
                    {
                        result = FileHelp.CreateZipFile(filePath, Path.GetFileNameWithoutExtension(filePath), lsChapterFiles.ToArray(), pwd);
                    }
                    else
                    {
                        result = FileHelp.CreateZipFile(filePath, Path.GetFileNameWithoutExtension(filePath), lsChapterFiles.ToArray(), null);
                    }

                    #endregion
                };
                if(frm != null)
                {
                    _frmWaiting.Owner = frm;//设置子窗口的父级窗口
                }
                // ShowDialog blocks until the dialog closes, which is the point where result holds
                // the zip outcome.
                _frmWaiting.ShowDialog();

            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                _frmWaiting.Close();
                _frmWaiting.Dispose();
            }
            return result;
        }

        /// <summary>
        /// 创建BidInfo.xml文件
        /// </summary>
        public static void CreateBidInfo()
        {
            #region 生成用户信息

            // Builds the same BidInfo record as CreateFile, but takes the section ID directly from
            // CurrentBidsection and requires CurrentUser to be set. There is no catch here, so a
            // missing user or section throws to the caller.
            BidInfo BidInfo = new BidInfo();
            BidInfo.CreateTime = GetCurrentTime().ToDbString();
            ICommonBLL iCommonBLL = ContractMrg.CreateProxy<ICommonBLL>(EnumConnectMode.HTTP);
            var ip = iCommonBLL.GetIpAddr();

            BidInfo.IP = ip;
            BidInfo.MAC = GetSystemInfo.GetNetCardMAC();
            BidInfo.HDNumber = GetSystemInfo.GetHardDiskID();
            BidInfo.FileVersion = GlobalVariableEx.FileVersion;
            BidInfo.BidFileTimeStamp = GlobalVariableEx.BidFileTimeStamp.ToString("yyyy-MM-dd HH:mm:ss");
            BidInfo.BidSectionid = GlobalVariableEx.CurrentBidsection.bidSectionID;
            BidInfo.BidderID = GlobalVariableEx.CurrentUser.Companyid;

            // Written into the section's own subfolder of DocumentTemp, the folder that
            // CompressFileDirToLocal packs.
            XMLHelp.SaveToXML(System.IO.Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidInfo.xml"), BidInfo);

            #endregion
        }

        /// <summary>
        /// 保存文件到本地
        /// </summary>
        public static void  SaveFileToLocal()
        {
            // The default PDF name also gives the suggested archive name; e.g. "投标文件.pdf" becomes
            // "投标文件.bzc" in the dialog.
            string defaultFileName = GetDefaultFileName();
            string outPdfPath = System.IO.Path.Combine(GlobalVariableEx.Document, defaultFileName);
            SaveFileDialog saveFileDialog = new SaveFileDialog()
            {
                Filter = string.Format("投标文件|*{0}", ".bzc"),
                FileName = defaultFileName.Replace(".pdf", ".bzc")
            };
            // Cancelling the dialog ends the save without creating anything.
            if (saveFileDialog.ShowDialog() != DialogResult.OK) return;
            // No password, and IsSavedfromBtn is false, so a missing merged PDF does not stop
            // packaging.
            if (CreateFile("", outPdfPath, saveFileDialog.FileName, false, false, null))
            {
                MessageBoxWin.Show("保存成功！");
            }

        }

        /// <summary>
        /// 生成Bcz文件
        /// </summary>
        /// <param name="pwd">压缩包解压密码</param>
        /// <param name="fileDir">文件目录</param>
        /// <param name="savePath">保存位置</param>
        /// <param name="errMsg">错误消息</param>
        /// <param name="IsSetPwd">解压密码是否已设置</param>
        /// <returns></returns>
        public static bool CompressFileDirToLocal(string pwd, string fileDir, string savePath, ref string errMsg, bool IsSetPwd = false)
        {
            // Writes BidInfo.xml into the section folder, then zips selected top-level files of
            // that folder together with required subfolders taken from BidFiles and
            // BidFilesCreate. Any exception is logged and gives false.
            bool IsSuccess = false;
            try
            {
                //添加相应的标识文件
                CreateBidInfo();
                //////////////////////////////////压缩文件到FILE,Recommand///////////////////////////////////////////
                #region
                DirectoryInfo DirInfo = new DirectoryInfo(System.IO.Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID));

                //添加生成相关文件到压缩包中
                List<string> lsFiles = new List<string>();
                foreach (var item in DirInfo.GetFiles())
                {
                    // A top-level file is kept if its extension is .rar or .zip (any case) or
                    // exactly ".xml", or if its name contains 投标文件 or Temp_000.pdf. E.g.
                    // "投标文件.pdf" and "BidInfo.xml" are kept, while "chapter1.docx" and "data.XML"
                    // are skipped.
                    if (!(System.IO.Path.GetExtension(item.Name).ToLower() == ".rar" || System.IO.Path.GetExtension(item.Name).ToLower() == ".zip")
                        && !(System.IO.Path.GetExtension(item.Name) == ".xml") && item.Name.IndexOf("投标文件")< 0 && item.Name.IndexOf("Temp_000.pdf") < 0 )
                        continue;
                    lsFiles.Add(item.FullName);
                }
                // Maps a folder path inside the archive, such as BidFiles\TechBid, to the full
                // paths of the files to store under it.
                Dictionary<string, List<string>> DicFilesDir = new Dictionary<string, List<string>>();
                List<string> RequiredDir = new List<string>();

                // IsSecondBid 1 selects the two-stage folder names; any other value selects the
                // one-stage set. ProjectXml is required in both.
                if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
                {
                    RequiredDir.Add("BusinessSection");
                    RequiredDir.Add("TechnologySection");
                    RequiredDir.Add("TechBid");
                    RequiredDir.Add("BusBid");
                }
                else
                {
                    RequiredDir.Add("OneStageSection");
                    RequiredDir.Add("BasicBid");
                    RequiredDir.Add("PriceSection");
                }
                RequiredDir.Add("ProjectXml");

                #region 原始文件夹

                string BidFilesDir = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles");
                if (Directory.Exists(BidFilesDir))
                {
                    DirectoryInfo BidFilesDirInfo = new DirectoryInfo(BidFilesDir);
                    DirectoryInfo[] dirs = BidFilesDirInfo.GetDirectories();

                    for (int i = 0; i < dirs.Length; i++)
                    {
                        DirectoryInfo NextDir = dirs[i];
                        // Folder names must match a required name exactly, including case; other
                        // folders are left out of the archive.
                        if (RequiredDir.Where(item => item == NextDir.Name).Count() > 0)
                        {
                            List<string> lstfiles = new List<string>();
                            foreach (var item in NextDir.GetFiles())
                            {
                                lstfiles.Add(item.FullName);
                            }
                            // Key is the archive folder under BidFiles. The two roots use
                            // different prefixes, so their keys cannot collide in Dictionary.Add.
                            string key = System.IO.Path.Combine("BidFiles", System.IO.Path.GetFileNameWithoutExtension(NextDir.FullName));
                            DicFilesDir.Add(key, lstfiles);
                        }
                    }
                }
                #endregion

                #region 新文件夹

                // Same selection for BidFilesCreate, stored under keys prefixed with
                // BidFilesCreate.
                string BidFilesDir_create = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFilesCreate");
                if (Directory.Exists(BidFilesDir_create))
                {
                    DirectoryInfo BidFilesDirInfo = new DirectoryInfo(BidFilesDir_create);
                    DirectoryInfo[] dirs = BidFilesDirInfo.GetDirectories();

                    for (int i = 0; i < dirs.Length; i++)
                    {
                        DirectoryInfo NextDir = dirs[i];
                        if (RequiredDir.Where(item => item == NextDir.Name).Count() > 0)
                        {
                            List<string> lstfiles = new List<string>();
                            foreach (var item in NextDir.GetFiles())
                            {
                                lstfiles.Add(item.FullName);
                            }
                            string key = System.IO.Path.Combine("BidFilesCreate", System.IO.Path.GetFileNameWithoutExtension(NextDir.FullName));
                            DicFilesDir.Add(key, lstfiles);
                        }
                    }
                }
                #endregion

                if (IsSetPwd)
                {
                    IsSuccess = FileHelp.CreateZipFileByDir(savePath, System.IO.Path.GetFileNameWithoutExtension(savePath), lsFiles.ToArray(), DicFilesDir, pwd);
                }
                else
                {
                    IsSuccess = FileHelp.CreateZipFileByDir(savePath, System.IO.Path.GetFileNameWithoutExtension(savePath), lsFiles.ToArray(), DicFilesDir, null);
                }
                #endregion
            }
            catch(Exception ex)
            {
                LogHelper.WriteException(ex);
            }
            return IsSuccess;
        }

        /// <summary>
        /// 同步时间
        /// </summary>
        /// <returns></returns>
        public static bool GetNetTime()
        {
            // Stores the server date as the base time and resets the elapsed offset. An empty
            // reply keeps the local time from DateTime.Now. A non-empty but unparsable reply makes
            // TryParse set sertime to DateTime.MinValue, and that value is stored.
            bool retValue = false;
            try
            {
                ICommonBLL iCommonBLL = ContractMrg.CreateProxy<ICommonBLL>(EnumConnectMode.HTTP);

                string strDataTime = iCommonBLL.GetServerDate(null);
                DateTime sertime = DateTime.Now;

                if (!string.IsNullOrWhiteSpace(strDataTime))
                {
                    DateTime.TryParse(strDataTime, out sertime);
                }
                // Base time and zero offset are set together, so GetCurrentTime starts counting
                // again from this server reading.
                GlobalVariableEx.CurrentDateTime = sertime;
                GlobalVariableEx.DurationSeconds = 0;

                retValue = true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                retValue = false;
            }
            return retValue;

        }

        /// <summary>
        /// 获取服务器时间的当前时间
        /// </summary>
        /// <returns></returns>
        public static DateTime GetCurrentTime()
        {
            // Server-based now = stored base + DurationSeconds; e.g. a base of 10:00:00 with 90
            // seconds gives 10:01:30. If AddSeconds goes out of DateTime's range, the local clock
            // is returned instead.
            var retValue = DateTime.Now;
            try
            {
                retValue = GlobalVariableEx.CurrentDateTime.AddSeconds(GlobalVariableEx.DurationSeconds);

                return retValue;
            }
            catch (Exception ex)
            {
                retValue = DateTime.Now;
                LogHelper.WriteException(ex);
            }
            return retValue;

        }

        /// <summary>
        /// 获取服务器时间
        /// </summary>
        /// <returns></returns>
        public static Tuple<bool, DateTime> getServerTime(Form frm = null)
        {
            // Fetches the server time inside a waiting dialog and returns (success, time). The
            // time stays DateTime.MinValue when the fetch fails, and failures also show a tip to
            // the user.
            frmWaiting _frmWaiting = new frmWaiting(false, 30000);
            bool retValue = false;
            DateTime dt = DateTime.MinValue;
            try
            {
                
                _frmWaiting.DoAction += bgw =>
                {
                    bgw.ReportProgress(1, "正在获取服务器时间...");

                    try
                    {
                        //如果获取网络时间失败
                        if (!GetNetTime())
                        {
                             MessageBoxWin.ShowTip("获取网络时间失败...",
                                        ConfirmButtonType.OK, frm, "");
                            retValue = false;
                        }
                        else
                        {
                            dt = GetCurrentTime();
                            retValue = true;
                        }

                        // The dialog is closed through SafeInvoke because this code runs in the
                        // DoAction handler, not on the dialog's thread.
                        _frmWaiting.SafeInvoke(() =>
                        {
                            _frmWaiting.Close();
                            _frmWaiting.Dispose();
                        });

                    }
                    catch (Exception ex)
                    {
                        _frmWaiting.SafeInvoke(() =>
                        {
                            _frmWaiting.Close();
                            _frmWaiting.Dispose();
                        });

                        MessageBoxWin.ShowTip("获取网络时间失败...",
                                        ConfirmButtonType.OK, frm, "");
                        LogHelper.WriteException(ex);
                        retValue = false;
                    }

                };
                // A DialogResult of No from the dialog is treated as a failed fetch even if the
                // handler set retValue to true.
                if (_frmWaiting.ShowDialog() == DialogResult.No)
                {
                    retValue = false;
                    MessageBoxWin.ShowTip("获取网络时间失败...",
                                        ConfirmButtonType.OK, frm, "");
                }
                // The dialog is closed and disposed again after ShowDialog returns, on every path
                // through the handler.
                _frmWaiting.SafeInvoke(() =>
                {
                    _frmWaiting.Close();
                    _frmWaiting.Dispose();
                });
                
            }
            catch
            {
                _frmWaiting.Close();
                _frmWaiting.Dispose();
                retValue = false;
                MessageBoxWin.ShowTip("获取网络时间失败...",
                                        ConfirmButtonType.OK, frm, "");
            }

            return new Tuple<bool, DateTime>(retValue, dt);
        }

        /// <summary>
        /// 文件流转化为byte数组
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <returns></returns>
        public static byte[] GetBinaryFile(string filePath)
        {
            // Reads the whole file into memory. The (int) cast limits it to files under 2 GB.
            // FileStream with only a FileMode opens for read and write, so the file must be
            // writable.
            using (FileStream fs = new FileStream(filePath, FileMode.Open))
            {
                BinaryReader br = new BinaryReader(fs);
                byte[] bytes = br.ReadBytes((int)fs.Length);
                return bytes;
            }
        }

        /// <summary>
        /// byte[]转换为文件【用于本地测试】
        /// </summary>
        /// <param name="buff">字节流数组</param>
        /// <param name="savepath">保存路径</param>
        public static void Bytes2File(byte[] buff, string savepath)
        {
            // Deleting first means OpenOrCreate creates a new file, so no bytes from a longer
            // earlier file remain after the written data.
            if (File.Exists(savepath))
            {
                File.Delete(savepath);
            }

            FileStream fs = new FileStream(savepath, FileMode.OpenOrCreate);
            BinaryWriter bw = new BinaryWriter(fs);

            bw.Write(buff, 0, buff.Length);
            bw.Close();
            fs.Close();
        }

        /// <summary>
        /// 完成当前节点
        /// </summary>
        /// <param name="node"></param>
        public static void FinishSysNode(this SystemNodeVM node, List<SystemNodeVM> systemNodeLst = null)
        {
            // Marks the node finished and starts its successors. Every list entry with the same ID
            // is set to Finish, and each NotStartedYet entry whose Pre_ID contains the node's ID
            // moves to Doing. FinishParentNode then checks whether the parent is complete.
            if (systemNodeLst == null)
            {
                systemNodeLst = GlobalVariableEx.lstSystemNode;
            }

            // The node passed in may be a different object from the list entry with the same ID,
            // so both are updated.
            if (node.SysNodeState == (int)SysNodeState.Doing)
            {
                node.SysNodeState = (int)SysNodeState.Finish;
            }
            foreach (SystemNodeVM vm in systemNodeLst)
            {
                if (node.ID == vm.ID)
                {
                    vm.SysNodeState = (int)SysNodeState.Finish;
                }

                // Only successors that have not started are moved to Doing; ones already Doing or
                // Finish keep their state.
                if (vm.Pre_ID != null && vm.Pre_ID.Contains(node.ID) && vm.SysNodeState == (int)SysNodeState.NotStartedYet)
                {
                    vm.SysNodeState = (int)SysNodeState.Doing;
                }
            }


            FinishParentNode(node, systemNodeLst);
        }

        /// <summary>
        /// 完成节点
        /// </summary>
        /// <param name="nodeVM"></param>
        private static void FinishParentNode(SystemNodeVM nodeVM, List<SystemNodeVM> systemNodeLst = null)
        {
            #region 移除高级次的设置为完成

            // Level 1 or lower is a top-level node with no parent to finish, which also ends the
            // recursion.
            if (nodeVM.Level <= 1)
            {
                return;
            }
            if (systemNodeLst == null)
            {
                systemNodeLst = GlobalVariableEx.lstSystemNode;
            }

            List<SystemNodeVM> lstBrotherNode =
                systemNodeLst.Where(a => a.ParentID == nodeVM.ParentID).ToList();

            // The node counts as its parent's last child when its SortNum equals the number of
            // entries with the same ParentID. E.g. with three siblings numbered 1 to 3, finishing
            // the one numbered 3 finishes the parent. This assumes SortNum runs 1 to n.
            if (nodeVM.SortNum == lstBrotherNode.Count)
            {
                SystemNodeVM _parentNode = systemNodeLst.Where(a => a.ID == nodeVM.ParentID).FirstOrDefault();
                // Recurses first so the parent's own parent is checked up the tree. Then the two
                // steps below move a NotStartedYet or Doing parent to Finish, while other states
                // are kept.
                FinishParentNode(_parentNode, systemNodeLst);

                if (_parentNode.SysNodeState == (int)SysNodeState.NotStartedYet)
                {
                    _parentNode.SysNodeState = (int)SysNodeState.Doing;
                }

                if (_parentNode.SysNodeState == (int)SysNodeState.Doing)
                {
                    _parentNode.SysNodeState = (int)SysNodeState.Finish;
                }

            }
            #endregion

        }

        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="message"></param>
        private static void SendMessage(MessageNoticeModel message)
        {
            // Serialises the message to JSON and calls the hub's "send" method.
            string json = JsonConvert.SerializeObject(message);
            // Wait blocks the caller until the hub call completes; a failed call surfaces from
            // Wait as an AggregateException.
            SignalRMan.hubProxy.Invoke("send", json).Wait();
        }
        /// <summary>
        /// 发送群消息
        /// </summary>
        /// <param name="content"></param>
        public static void SendMessage(string content, string MessageTitle = "")
        {
            // Does nothing until a received message is recorded in ReceiveModel, because the reply
            // goes back to that message's sender.
            if(GlobalVariableEx.ReceiveModel == null)
            {
                return;
            }
            MessageNoticeModel message = new MessageNoticeModel();
            message.MessageNoticeId = System.Guid.NewGuid().ToString();
            message.MessageTitle = string.IsNullOrEmpty(MessageTitle) ? "测试" : MessageTitle;
            message.MessageType = 2;
            // CurrentUser must be set; its company ID is used as both sender and creator.
            message.Sender = GlobalVariableEx.CurrentUser.Companyid;//投标人ID
            message.SenderName = GlobalVariableEx.CurrentUser.UserName;     //投标人
            message.SenderTime = GetCurrentTime();      //发送时间
            message.Receiver = GlobalVariableEx.ReceiveModel.Sender;     //代理人ID or 投标人公司名称
            message.ReceiverName = GlobalVariableEx.ReceiveModel.SenderName;    //代理人 或者投标人姓名
            message.MessageStatus = (int)MessageType.SendNotRead;    //设置为未读
            message.CreateTime = GetCurrentTime();
            message.Creator = GlobalVariableEx.CurrentUser.Companyid;   //投标人ID
            message.MessageContent = content;

            SendMessage(message);
        }

        #region 获取配置参数

        /// <summary>
        /// 获取是否用CA
        /// </summary>
        /// <returns></returns>
        public static bool getIsUseCAByAgencyID()
        {
            // Looks up IsUseCA under module "通用" for the current project's agency. CurrentProject
            // must be set.
            ISystemConfigBLL bll = ContractMrg.CreateProxy<ISystemConfigBLL>();
            SystemConfigDto dto = new SystemConfigDto();
            dto.EnterpriseID = GlobalVariableEx.CurrentProject.AgencyId.ToString();
            dto.Modular = "通用";
            dto.KeyValue = "IsUseCA";
            SystemConfigVM systemConfig = bll.GetSystemEncryptKey(dto);
            bool flag = true;
            if (systemConfig != null)
            {
                // Only the exact text "false" turns CA off; a missing setting, "False" or any
                // other value gives true.
                flag = systemConfig.Parameter == "false" ? false : true;
            }

            return flag;
        }

        /// <summary>
        /// 获取是否需要支付平台服务费
        /// </summary>
        /// <returns></returns>
        public static bool getIsNeedPayPlatformFee()
        {
            // Same lookup pattern with key IsCharge, but the default is the reverse: the fee
            // applies only when the setting exists and is exactly "true".
            ISystemConfigBLL bll = ContractMrg.CreateProxy<ISystemConfigBLL>(EnumConnectMode.HTTP);
            SystemConfigDto dto = new SystemConfigDto();
            dto.EnterpriseID = GlobalVariableEx.CurrentProject.AgencyId.ToString();
            dto.Modular = "通用";
            dto.KeyValue = "IsCharge";
            SystemConfigVM systemConfig = bll.GetSystemEncryptKey(dto);
            if (systemConfig != null)
            {
                return systemConfig.Parameter == "true";
            }

            return false;
        }
        #endregion

        /// <summary>
        /// 获取聊天室api
        /// </summary>
        /// <returns></returns>
        public static string GetChatRoomApi()
        {

            // Cached in GlobalVariableEx after the first successful lookup. If no setting is
            // found, the cache stays empty and the next call asks the server again.
            string result = string.Empty;
            if (GlobalVariableEx.ChatRoomApi.IsNullOrEmpty())
            {

                ISystemConfigBLL bll = ContractMrg.CreateProxy<ISystemConfigBLL>();
                SystemConfigDto dto = new SystemConfigDto();
                dto.Modular = "通用";
                dto.KeyValue = "信息发送WebApi地址";
                SystemConfigVM systemConfig = bll.GetSystemEncryptKey(dto);
                if (systemConfig != null)
                {
                    result = systemConfig.Parameter;
                    GlobalVariableEx.ChatRoomApi = result;
                }
            }
            else
            {
                result = GlobalVariableEx.ChatRoomApi;
            }

            return result;
        }

        /// <summary>
        /// 获取聊天室api入参
        /// </summary>
        /// <returns></returns>
        public static string GetChatRoomSalt()
        {

            // Same caching as GetChatRoomApi, for the key that holds the API's input value.
            string result = string.Empty;
            if (GlobalVariableEx.ChatRoomSalt.IsNullOrEmpty())
            {
                ISystemConfigBLL bll = ContractMrg.CreateProxy<ISystemConfigBLL>();
                SystemConfigDto dto = new SystemConfigDto();
                dto.Modular = "通用";
                dto.KeyValue = "信息发送WebApi地址入参";
                SystemConfigVM systemConfig = bll.GetSystemEncryptKey(dto);
                if (systemConfig != null)
                {
                    result = systemConfig.Parameter;
                    GlobalVariableEx.ChatRoomSalt = result;
                }
            }
            else
            {
                result = GlobalVariableEx.ChatRoomSalt;
            }

            return result;
        }

        /// <summary>
        /// Password that RepalceBookMark uses to restore read-only protection on documents that
        /// were protected when loaded.
        /// </summary>
        private static string ProtectPassword = "<protect-password>";


        /// <summary>
        /// 根据类型加载实例控件
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <typeparam name="K"></typeparam>
        /// <param name="panel"></param>
        /// <param name="IsShow">显示</param>
        /// <returns></returns>
        public static T getInstance<T, K>(this K panel, DockStyle style = DockStyle.Fill, bool IsShow = true)
            where T : UserControl, new()
            where K : System.Windows.Forms.Control
        {
            // Makes the host visible, then reuses the first direct child whose type is T or
            // derives from it. Otherwise it creates a new T, docks it with the given style and
            // adds it. IsShow brings the control to the front in both cases.
            panel.Visible = true;
            T t = default(T);
            foreach (var con in panel.Controls)
            {
                if (con is T)
                {
                    t = (T)con;
                    if (IsShow)
                    {
                        t.BringToFront();
                    }
                    return t;
                }
            }
            // t is still null here whenever no matching child was found, since a match returns
            // from the loop.
            if (t == null)
            {
                t = new T();
                t.Dock = style;
                panel.Controls.Add(t);
            }
            if (IsShow)
            {
                t.BringToFront();
            }
            return t;
        }

        /// <summary>
        /// 根据类型获取存在的控件
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <typeparam name="K"></typeparam>
        /// <param name="panel"></param>
        /// <returns></returns>
        public static T getExistControls<T, K>(this K panel)
            where T : UserControl, new()
            where K : System.Windows.Forms.Control
        {
            // Same direct-child search as getInstance, but nothing is created or shown; null means
            // no control of type T is present.
            T t = default(T);
            foreach (var con in panel.Controls)
            {
                if (con is T)
                {
                    t = (T)con;
                    return t;
                }
            }
            return t;
        }


        /// <summary>
        /// 解密ca文件成功与否
        /// </summary>
        /// <param name="BidderEncrypKey"></param>
        /// <param name="SourceKey"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool DecryptEnvelope(string BidderEncrypKey, ref string SourceKey, ref string msg)
        {
            #region CFCAS对象方法调用
            // Opens the encryption certificate, reads its details, rejects it if it has expired by
            // server time, and decrypts BidderEncrypKey into SourceKey. An exception puts the
            // crypto agent's last error text into msg and returns false.
            bool flag = false;
            CryptoKitLib.CryptoAgentClass AGENT = new CryptoKitLib.CryptoAgentClass();
            SignCertInfo certinfo = new SignCertInfo();
            string certPath = string.Empty;
            string certPin = string.Empty;
            string certOid = string.Empty;
            string CSPNAME = "CFCA FOR UKEY CSP v1.1.0";
            bool rtn = false;
            try
            {
                // Empty path, PIN and OID with the fixed provider name in CSPNAME let the agent
                // pick the certificate from that provider.
                rtn = AGENT.SelectEncryptCertificate(certPath, certPin, certOid, CSPNAME);

                //给证书信息的对象赋值
                Type t = certinfo.GetType();
                // Each public property of SignCertInfo is filled by asking the agent for the field
                // of the same name. The string is assigned directly, so every property must be
                // string-typed or SetValue throws.
                PropertyInfo[] pi = t.GetProperties();
                for (int i = 0; i < pi.Length; i++)
                {
                    string pname = pi[i].Name;
                    string pvalue = AGENT.GetEncryptCertInfo(pname);
                    pi[i].SetValue(certinfo, pvalue, null);
                }


                //证书是否过期
                DateTime CertTimeOut = DateTime.Now;
                DateTime NowTime = DateTime.Now;

                ICommonBLL iCommonBLL = ContractMrg.CreateProxy<ICommonBLL>(EnumConnectMode.HTTP);
                // When TryParse fails it sets its out value to DateTime.MinValue. So an unparsable
                // expiry makes the certificate look expired, and an unparsable server date makes
                // the check pass.
                DateTime.TryParse(iCommonBLL.GetServerDate(null), out NowTime);

                DateTime.TryParse(certinfo.CertTimeOut, out CertTimeOut);
                {
                    if (CertTimeOut < NowTime)
                    {
                        msg = string.Format("证书已过期,过期时间[{0}]！", certinfo.CertTimeOut);
                        return false;
                    }
                }

                // SourceKey is assigned through ref before the re-encryption, so the caller
                // receives it even if the later calls throw.
                SourceKey = AGENT.DecryptMsgCMSEnvelope(BidderEncrypKey, CSPNAME);
                string EncryptKey = AGENT.EncryptMsgCMSEnvelope(SourceKey, "3DES");
                if (BidderEncrypKey != EncryptKey)
                {
                    flag = false;
                }

                flag = true;

                return flag;
            }
            catch (Exception ex)
            {
                // The agent's own error description goes into msg; the exception itself is not
                // logged.
                string errDesc = AGENT.GetLastErrorDesc();
                msg = errDesc;
                flag = false;


                return flag;
            }

            #endregion
        }


        /// <summary>
        /// 加密生成文件是否成功
        /// </summary>
        /// <param name="SourceData">待加密的原文</param>
        /// <param name="EncryptKey">加密后的密文</param>
        /// <param name="msg">错误消息</param>
        /// <returns></returns>
        public static bool EncryptEnvelope(string SourceData, ref string EncryptKey, ref string msg)
        {
            #region CFCAS对象方法调用
            // Runs the same certificate selection and expiry check as DecryptEnvelope, then
            // encrypts SourceData with 3DES. It decrypts the result again and returns true only
            // when that round trip gives back the original text.
            bool flag = false;
            CryptoKitLib.CryptoAgentClass AGENT = new CryptoKitLib.CryptoAgentClass();
            SignCertInfo certinfo = new SignCertInfo();
            string certPath = string.Empty;
            string certPin = string.Empty;
            string certOid = string.Empty;
            string CSPNAME = "CFCA FOR UKEY CSP v1.1.0";
            bool rtn = false;
            try
            {
                rtn = AGENT.SelectEncryptCertificate(certPath, certPin, certOid, CSPNAME);


                //给证书信息的对象赋值
                Type t = certinfo.GetType();
                PropertyInfo[] pi = t.GetProperties();
                for (int i = 0; i < pi.Length; i++)
                {
                    string pname = pi[i].Name;
                    string pvalue = AGENT.GetEncryptCertInfo(pname);
                    pi[i].SetValue(certinfo, pvalue, null);
                }


                //证书是否过期
                DateTime CertTimeOut = DateTime.Now;
                DateTime NowTime = DateTime.Now;

                ICommonBLL iCommonBLL = ContractMrg.CreateProxy<ICommonBLL>(EnumConnectMode.HTTP);
                DateTime.TryParse(iCommonBLL.GetServerDate(null), out NowTime);

                DateTime.TryParse(certinfo.CertTimeOut, out CertTimeOut);
                {
                    if (CertTimeOut < NowTime)
                    {
                        msg = string.Format("证书已过期,过期时间[{0}]！", certinfo.CertTimeOut);
                        return false;
                    }
                }


                // EncryptKey is set through ref before the round-trip check, so the caller holds
                // the ciphertext even when the result is false.
                EncryptKey = AGENT.EncryptMsgCMSEnvelope(SourceData, "3DES");

                string UnEncryptKey = AGENT.DecryptMsgCMSEnvelope(EncryptKey, CSPNAME);

                if (SourceData != UnEncryptKey)
                {
                    flag = false;
                }
                else
                {
                    flag = true;
                }

                return flag;
            }
            catch (Exception ex)
            {
                string errDesc = AGENT.GetLastErrorDesc();
                msg = errDesc;
                flag = false;


                return flag;
            }

            #endregion
        }

        /// <summary>
        /// 替换书签
        /// </summary>
        /// <param name="lstPath"></param>
        /// <param name="lsTemplate"></param>
        public static void RepalceBookMark(List<string> lstPath, List<TemplateNodeVM> lsTemplate)
        {
            try
            {
                // For each document, fills the bookmarks of every template item that has a value,
                // restores read-only protection if the file had it, and saves it in place. It then
                // makes a PDF through OfficeWordHelper.SavePdf. An exception is logged and stops
                // the remaining files.
                bool IsProtected = false;
                Aspose.Words.Document doc = null;
                foreach (string path in lstPath)
                {
                    // This first load is used only to learn whether the file is read-only
                    // protected.
                    Aspose.Words.Document docTemp = new Aspose.Words.Document(path);
                    IsProtected = false;

                    if (docTemp.ProtectionType == Aspose.Words.ProtectionType.ReadOnly)
                    {
                        IsProtected = true;
                    }

                    // The editable copy is loaded through a stream opened with ReadWrite sharing,
                    // so a file held open elsewhere can still be read.
                    using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite))
                    {
                        doc = new Document(fs);

                        if (lsTemplate != null)
                        {
                                lsTemplate.ForEach(T =>
                                {
                                    if (!T.Value.IsNullOrWhiteSpace())
                                    {
                                        // Each template ID matches the bookmark with the same name
                                        // and numbered copies of it such as ID_2, so one value
                                        // fills every copy.
                                        List<string> lsBook = GetBookMarkList(doc, T.ID);
                                        lsBook.ForEach(l =>
                                        {
                                            doc.Range.Bookmarks[l].Text = T.Value;
                                        });
                                    }
                                });
                        
                        }

                        // The stream is closed before Save writes to the same path, so the file is
                        // not held open while being overwritten.
                        fs.Close();
                    }

                    // Protection is applied again with ProtectPassword so that templates marked
                    // read-only stay read-only after the edit.
                    if (IsProtected)
                    {
                        doc.Protect(Aspose.Words.ProtectionType.ReadOnly,
                            ProtectPassword);
                    }

                    doc.Save(path);

                    OfficeWordHelper.SavePdf(path);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                return;
            }
        }

        /// <summary>
        /// 获取doc里含name名称的书签
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static List<string> GetBookMarkList(Document doc, string name)
        {
            // Collects bookmark names equal to name, ignoring case, or containing name + "_" where
            // the text left after removing that part passes IsNumber. E.g. for "Price", "price"
            // and "Price_2" match and "Price_a" does not. Returns null if anything throws.
            List<string> lsFiles = new List<string>();
            try
            {
                if (doc != null)
                {
                    DocumentBuilder builder = new DocumentBuilder(doc);

                    foreach (Bookmark bookmark in doc.Range.Bookmarks)
                    {
                        //只是Chapter
                        if (bookmark.Name.ToLower() == name.ToLower())
                        {
                            lsFiles.Add(bookmark.Name);
                        }
                        else if (bookmark.Name.Contains(name + "_"))
                        {
                            //Chapter和副Chapter
                            string num = bookmark.Name.Replace(name + "_", "");
                            if (num.IsNumber())
                            {
                                lsFiles.Add(bookmark.Name);
                            }
                        }

                        builder.MoveToBookmark(bookmark.Name, true, true);
                        builder.Font.Color = System.Drawing.Color.Black;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                return null;
            }

            return lsFiles;
        }
        /// <summary>
        /// 判断书签是否存在
        /// </summary>
        /// <param name="lstFilePath"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool IsExistOpenListBookmark(ref List<FileChapterVM> lstFilePath, string name)
        {
            // Marks each existing chapter file that contains the named bookmark with
            // FileChapterType 1 and returns whether any did. Missing files are skipped, while a
            // file that fails to load throws to the caller.
            List<string> lsBook = new List<string>();

            lstFilePath.ForEach(chapter =>
            {
                if (!File.Exists(chapter.FilePath))
                {
                    return;
                }
                using (FileStream fs = new FileStream(chapter.FilePath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite))
                {
                    Aspose.Words.Document doc = new Document(fs);

                    if (doc != null)
                    {
                        // The Bookmarks indexer returns null for a name that is not in the
                        // document, so this is a presence test.
                        if (doc.Range.Bookmarks[name] != null)
                        {
                            lsBook.Add(name);
                            chapter.FileChapterType = 1;//设置文件为开标一览表
                        }
                    }
                    fs.Close();
                }
            });

            if (lsBook.Count > 0)
                return true;
            else
                return false;
        }


        /// <summary>
        /// 获取服务器FTP账号密码
        /// </summary>
        public static void GetFtpAccInfo()
        {
            // Loads the "FTP账号" setting, parses its JSON into account and password, and stores
            // them in FtpFileUpDownload's static credentials.
            try
            {
                ISystemConfigBLL iBLL = ContractMrg.CreateProxy<ISystemConfigBLL>();
                var ftpAccInfo = iBLL.GetVMByName("FTP账号");

                // An empty value is only logged; parsing is still attempted, and the exception
                // that follows is caught below, leaving the stored credentials unchanged.
                if (string.IsNullOrEmpty(ftpAccInfo.Parameter))
                {
                    LogHelper.WriteException(new Exception("acc is empty!"));

                }
                var modelAcc = JsonConvert.DeserializeObject<FtpModel>(ftpAccInfo.Parameter);
                FtpFileUpDownload.FtpUserID = modelAcc.FtpAcc;
                FtpFileUpDownload.FtpPassword = modelAcc.FtpPwd;

            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                return;
            }
        }

        /// <summary>
        /// 解压操作
        /// </summary>
        /// <param name="fileSource"></param>
        /// <param name="errormsg"></param>
        /// <returns></returns>
        public static bool DecompressFile(string fileSource, ref string errormsg)
        {
            // Empties GlobalVariable.Temp, extracts the archive there and reads ProjectInfo.xml
            // from the archive's root folder. It updates or sets the current section and project,
            // checks that the CA data needed is present, then copies the contents into the
            // section's working folder. Returns true only after all of these steps.
            bool flag = false;
            try
            {
                //解压压缩包
                if (Directory.Exists(GlobalVariable.Temp))
                    IOHelper.DeleteDirectory(GlobalVariable.Temp);
                // The folder was just deleted, so extraction starts from an empty Temp and no
                // earlier files mix in.
                Directory.CreateDirectory(GlobalVariable.Temp);//创建文件夹

                bool result = FileHelp.ReadZipFile(fileSource, GlobalVariable.Temp);
                if (!result)
                {
                    errormsg = "解压文件异常！";
                    return false;
                }


                // If the archive unpacks into a folder, the first one listed is used as the
                // content root; otherwise Temp itself is the root.
                string[] curPaths = Directory.GetDirectories(GlobalVariable.Temp);
                string SecondDir = GlobalVariable.Temp;
                if (curPaths.Length > 0)
                    SecondDir = curPaths[0];

                //读取招标文件ProjectInfo.xml，保存到全局变量中
                var TenderInfo = XMLHelp.LoadFromXml<ToolBidSectionInfoDto>(Path.Combine(SecondDir, "ProjectInfo.xml"));

                // With no current section or project, both are built from the archive's
                // ProjectInfo.xml. Otherwise only the tender key data and version below are copied
                // onto the existing section.
                if (GlobalVariableEx.CurrentBidsection == null || GlobalVariableEx.CurrentProject == null)
                {
                    GlobalVariableEx.CurrentBidsection = XMLHelp.LoadFromXml<ToolBidSectionInfoDto>(Path.Combine(SecondDir, "ProjectInfo.xml"));
                    GlobalVariableEx.CurrentProject = GetTendProjectByBidSection(GlobalVariableEx.CurrentBidsection);//模型转换
                    GlobalVariableEx.CurrentProject.TendProjectId = GlobalVariableEx.CurrentBidsection.TenderProjectID;//模型转换
                }
                else if (TenderInfo != null)
                {
                    GlobalVariableEx.CurrentBidsection.TenderGuid = TenderInfo.TenderGuid;
                    GlobalVariableEx.CurrentBidsection.TenderKey = TenderInfo.TenderKey;
                    GlobalVariableEx.CurrentBidsection.VersionNum = TenderInfo.VersionNum;
                    // Version text exactly "1.3" sets IsNewCADrive to 1; other versions leave the
                    // flag unchanged.
                    if (TenderInfo != null && TenderInfo.VersionNum == "1.3")
                    {
                        GlobalVariableEx.CurrentBidsection.IsNewCADrive = 1;
                    }
                }


                // There is no return here. A null section makes the next check throw, and the
                // catch then returns false while errormsg keeps this text.
                if (GlobalVariableEx.CurrentBidsection == null)
                {
                    errormsg = "招标文件中不包含项目信息！";
                    flag = false;
                }

                // EncryptType 0 requires the tender's CA ciphertext; without it the archive is
                // rejected.
                if (GlobalVariableEx.CurrentBidsection.EncryptType == 0)//如果需要判断CA
                {
                    if (string.IsNullOrEmpty(GlobalVariableEx.CurrentBidsection.TenderKey))
                    {
                        errormsg = "招标文件缺失项目负责人CA密文！";
                        flag = false;
                        return flag;//如果需要CA的时候不存在主文件的CA密文，提示压缩文件校验失败
                    }
                }
                curPaths = Directory.GetDirectories(GlobalVariable.Temp);
                if (curPaths.Length > 0)
                    SecondDir = curPaths[0];


                // Only files directly in the root count; an archive with files only in subfolders
                // is rejected.
                string[] files = Directory.GetFiles(SecondDir);
                if (files.Length == 0)
                {
                    errormsg = GlobalVariableEx.CurrentBidsection.IsPrePart == "1" ? "该资格预审文件不符合要求！" : "该投标文件不符合要求！";
                    flag = false;
                    return flag;
                }

                MigrationFile(SecondDir);
                flag = true;

            }
            catch (Exception ex)
            {
                flag = false;
                LogHelper.WriteException(ex);
                return flag;
            }

            return flag;
        }

        private static bool MigrationFile(string DocTempDir, bool IsSplitChapter = true)
        {
            // Rebuilds DocumentTemp/<bidSectionID> from the unpacked folder. The target is deleted
            // and recreated first, so no files from an earlier bid remain. Top-level files are
            // copied by type, then chapter folders are copied two levels deep.
            string CanChangeDir = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID);


            if (Directory.Exists(CanChangeDir))
                Directory.Delete(CanChangeDir, true);
            Directory.CreateDirectory(CanChangeDir);
            #region Copy文档

            // The pattern "*.doc*" picks up both .doc and .docx files.
            string[] files = Directory.GetFiles(DocTempDir, "*.doc*");
            for (int i = 0; i < files.Length; i++)
            {

                IOHelper.DeleteFile(Path.Combine(CanChangeDir, Path.GetFileName(files[i])));
                IOHelper.CopyFileTo(files[i], Path.Combine(CanChangeDir, Path.GetFileName(files[i])));
            }


            String[] pdfFiles = Directory.GetFiles(DocTempDir, "*.pdf*");

            for (int i = 0; i < pdfFiles.Length; i++)
            {
                if (Path.GetFileName(pdfFiles[i]) == "Temp_000.pdf")
                {
                    IOHelper.DeleteFile(Path.Combine(CanChangeDir, Path.GetFileName(pdfFiles[i])));
                    IOHelper.CopyFileTo(pdfFiles[i], Path.Combine(CanChangeDir, Path.GetFileName(pdfFiles[i])));

                }
                else
                {
                    IOHelper.DeleteFile(Path.Combine(CanChangeDir, Path.GetFileName(pdfFiles[i])));
                    IOHelper.CopyFileTo(pdfFiles[i], Path.Combine(CanChangeDir, Path.GetFileName(pdfFiles[i])));
                }
            }

            // With Directory.GetFiles, a three-letter extension pattern such as "*.xml" also
            // matches longer extensions that start with it.
            String[] xmlFiles = Directory.GetFiles(DocTempDir, "*.xml");
            foreach (var file in xmlFiles)
            {
                IOHelper.DeleteFile(Path.Combine(CanChangeDir, Path.GetFileName(file)));
                IOHelper.CopyFileTo(file, Path.Combine(CanChangeDir, Path.GetFileName(file)));
            }

            String[] AtbFiles = Directory.GetFiles(DocTempDir, "*.18atb");
            foreach (var file in AtbFiles)
            {
                IOHelper.DeleteFile(Path.Combine(CanChangeDir, Path.GetFileName(file)));
                IOHelper.CopyFileTo(file, Path.Combine(CanChangeDir, Path.GetFileName(file)));
            }

            String[] ZhtbFiles = Directory.GetFiles(DocTempDir, "*.18zhtb");
            foreach (var file in ZhtbFiles)
            {
                IOHelper.DeleteFile(Path.Combine(CanChangeDir, Path.GetFileName(file)));
                IOHelper.CopyFileTo(file, Path.Combine(CanChangeDir, Path.GetFileName(file)));
            }

            String[] RarFiles = Directory.GetFiles(DocTempDir, "*.rar");
            foreach (var file in RarFiles)
            {
                IOHelper.DeleteFile(Path.Combine(CanChangeDir, Path.GetFileName(file)));
                IOHelper.CopyFileTo(file, Path.Combine(CanChangeDir, Path.GetFileName(file)));
            }

            String[] ZipFiles = Directory.GetFiles(DocTempDir, "*.zip");
            foreach (var file in ZipFiles)
            {
                IOHelper.DeleteFile(Path.Combine(CanChangeDir, Path.GetFileName(file)));
                IOHelper.CopyFileTo(file, Path.Combine(CanChangeDir, Path.GetFileName(file)));
            }

            #endregion
            List<string> lstchapteFiles = new List<string>();
            #region 文档分类

            // Each chapter folder's files and the files of its direct subfolders are copied;
            // anything deeper is not.
            if (Directory.Exists(DocTempDir))
            {
                DirectoryInfo folder = new DirectoryInfo(DocTempDir);
                foreach (DirectoryInfo chapterDir in folder.GetDirectories())
                {
                    string chapterDirName = Path.GetFileName(chapterDir.FullName);
                    // The folder named "000000" is not copied into the working folder.
                    if (chapterDirName == "000000")
                    {
                        continue;
                    }
                    string targetDir = Path.Combine(CanChangeDir, chapterDirName);
                    if (!Directory.Exists(targetDir))
                    {
                        Directory.CreateDirectory(targetDir);
                    }
                    foreach (FileInfo chapterFile in chapterDir.GetFiles())
                    {
                        IOHelper.CopyFileTo(chapterFile.FullName, Path.Combine(targetDir, Path.GetFileName(chapterFile.FullName)));
                    }
                    foreach (DirectoryInfo subDir in chapterDir.GetDirectories())
                    {
                        string subDirName = Path.GetFileName(subDir.FullName);
                        string targetSubDir = Path.Combine(CanChangeDir, chapterDirName, subDirName);
                        if (!Directory.Exists(targetSubDir))
                        {
                            Directory.CreateDirectory(targetSubDir);
                        }
                        foreach (FileInfo subFile in subDir.GetFiles())
                        {
                            string targetFile = Path.Combine(targetSubDir, Path.GetFileName(subFile.FullName));
                            IOHelper.CopyFileTo(subFile.FullName, targetFile);
                            if (Path.GetExtension(targetFile).Contains(".doc"))
                                lstchapteFiles.Add(targetFile);
                        }
                    }
                }
            }
            #endregion

            return true;
        }

        /// <summary>
        /// 获取投标文件附件及相应扫描件信息
        /// </summary>
        /// <returns></returns>
        public static List<AttachmentVM> GetTendFileAttachmentInfo()
        {
            // Asks the server for the attachments and scans that the bid document needs, for the
            // current project and section. CurrentProject and CurrentBidsection must both be set.
            AttachDto dto = new AttachDto();
            dto.TenderProjectID = GlobalVariableEx.CurrentProject.TendProjectId;
            dto.SectionSourceID = GlobalVariableEx.CurrentBidsection.bidSectionID;
            dto.AttFileType = AttFileType.TendFile.ToInt32();
            // A section whose IsPrePart equals the domestic qualification audit code asks for
            // qualification-file attachments instead of bid-file ones.
            if (GlobalVariableEx.CurrentBidsection.IsPrePart == AuditType.DomesticQuaAudit.ToNumericString())
            {
                dto.AttFileType = AttFileType.QualificationFile.ToInt32();
            }
            INoEvalBLL bll = ContractMrg.CreateProxy<INoEvalBLL>(EnumConnectMode.HTTP);
            //获取投标文件中所需的附件及扫描件（即投标文件章节树中创建的附件类型）
            List<AttachmentVM> lstAttachmentVM = bll.GetTemplateAttachmentList(dto);

            return lstAttachmentVM;
        }

        #region 金额转大写

        /// <summary>   
        /// 转换数字金额到大写   
        /// </summary>   
        /// <param name="LowerMoney">要转换的数字(整数或小数)</param>   
        /// <returns>返回值转换后的字符串</returns>   
        public static string MoneyToUpper(string LowerMoney)
        {
            // Turns a decimal amount string into Chinese uppercase money text. The input must be
            // non-empty and parseable by double.Parse, or Substring or Parse throws. Example:
            // "1005.5" becomes "1005.50" and is built as 壹仟零佰零拾伍元伍角零分. The zero rules then give
            // "壹仟零伍元伍角 ", which keeps a trailing space.
            string strReturn = null;

            //定义一个变量用于判断是否是负数
            Boolean flagNumber = false;
            //判断LowerMoney的第0个字符是否为负号
            string firstNumber = LowerMoney.Trim().Substring(0, 1);
            // A leading "-" is removed here and 负 is added back at the end, so the digits below
            // are always non-negative text.
            if (firstNumber == "-")
            {
                //拿到正数再进行负号标志
                LowerMoney = LowerMoney.Trim().Remove(0, 1);
                flagNumber = true;
            }

            string StrMoney = null;
            string StrLittle = null;//存放小数   

            string FormatMoney = null;

            int i = 0;

            // Math.Round uses banker's rounding by default; e.g. 0.125 rounds to 0.12, not 0.13.
            LowerMoney = System.Math.Round(double.Parse(LowerMoney), 2).ToString();
            //检查是否有小数，将整数与小写分开        
            if (LowerMoney.IndexOf(".") > 0)
            {
                // A single decimal digit is padded; e.g. "12.5" becomes "12.50", so the last two
                // characters are always jiao and fen.
                if (LowerMoney.IndexOf(".") == LowerMoney.Length - 2)
                {
                    LowerMoney = LowerMoney + "0";
                }
            }
            else
            {
                // A whole number gets ".00"; e.g. "100" becomes "100.00".
                LowerMoney = LowerMoney + ".00";
            }
            FormatMoney = LowerMoney;

            StrMoney = FormatMoney;
            // i counts positions from the right, starting at 1: 1 is fen, 2 is jiao, 3 is the
            // decimal point (read as 元), 4 is the units digit, and from 5 upwards the units
            // 拾/佰/仟/万/亿 repeat.
            i = 1;
            FormatMoney = "";
            //数字替换
            while (i <= StrMoney.Length)
            {
                // Each character is mapped to its uppercase digit, and the decimal point becomes 元
                // so that no separate unit is needed at position 3.
                switch (StrMoney.Substring(StrMoney.Length - i, 1))
                {
                    case ".":
                        StrLittle = "元";
                        break;
                    case "0":
                        StrLittle = "零";
                        break;
                    case "1":
                        StrLittle = "壹";
                        break;
                    case "2":
                        StrLittle = "贰";
                        break;
                    case "3":
                        StrLittle = "叁";
                        break;
                    case "4":
                        StrLittle = "肆";
                        break;
                    case "5":
                        StrLittle = "伍";
                        break;
                    case "6":
                        StrLittle = "陆";
                        break;
                    case "7":
                        StrLittle = "柒";
                        break;
                    case "8":
                        StrLittle = "捌";
                        break;
                    case "9":
                        StrLittle = "玖";
                        break;

                }
                // Positions past 16 get no unit, so amounts with more than 13 integer digits lose
                // their place names.
                switch (i)
                {
                    case 1:
                        StrLittle = StrLittle + "分";
                        break;
                    case 2:
                        StrLittle = StrLittle + "角";
                        break;
                    case 3:
                        StrLittle = StrLittle + ""; //因为前面一个位置已经加过，多加一次不需要。
                        break;
                    case 4:
                        StrLittle = StrLittle + "";
                        break;
                    case 5:
                        StrLittle = StrLittle + "拾";
                        break;
                    case 6:
                        StrLittle = StrLittle + "佰";
                        break;
                    case 7:
                        StrLittle = StrLittle + "仟";
                        break;
                    case 8:
                        StrLittle = StrLittle + "万";
                        break;
                    case 9:
                        StrLittle = StrLittle + "拾";
                        break;
                    case 10:
                        StrLittle = StrLittle + "佰";
                        break;
                    case 11:
                        StrLittle = StrLittle + "仟";
                        break;
                    case 12:
                        StrLittle = StrLittle + "亿";
                        break;
                    case 13:
                        StrLittle = StrLittle + "拾";
                        break;
                    case 14:
                        StrLittle = StrLittle + "佰";
                        break;
                    case 15:
                        StrLittle = StrLittle + "仟";
                        break;
                    case 16:
                        StrLittle = StrLittle + "万";
                        break;
                    default:
                        StrLittle = StrLittle + "";
                        break;

                }

                // Prepended because the string is read from right to left, which keeps the output
                // in normal reading order.
                FormatMoney = StrLittle + FormatMoney;
                i = i + 1;


            }
            //大小写金额整理成需要的表达方法

            FormatMoney = FormatMoney.Replace("零拾", "零");
            // Together with the 零拾 replacement above, zero digits lose their units and runs of
            // zeros collapse into one 零; e.g. 壹佰零拾零元 becomes 壹佰零元 and then 壹佰元.
            FormatMoney = FormatMoney.Replace("零佰", "零");
            FormatMoney = FormatMoney.Replace("零仟", "零");
            FormatMoney = FormatMoney.Replace("零零零", "零");
            FormatMoney = FormatMoney.Replace("零零", "零");

            // Zero jiao and fen, or zero fen alone, become a single space; e.g. "100.00" ends as
            // "壹佰元 ".
            FormatMoney = FormatMoney.Replace("零角零分", " ");
            FormatMoney = FormatMoney.Replace("零分", " ");
            FormatMoney = FormatMoney.Replace("零角", "零");
            FormatMoney = FormatMoney.Replace("零亿零万零元", "亿元");
            FormatMoney = FormatMoney.Replace("亿零万零元", "亿元");
            FormatMoney = FormatMoney.Replace("零亿零万", "亿");
            FormatMoney = FormatMoney.Replace("零万零元", "万元");
            FormatMoney = FormatMoney.Replace("零亿", "亿");
            FormatMoney = FormatMoney.Replace("零万", "万");
            FormatMoney = FormatMoney.Replace("零元", "元");
            FormatMoney = FormatMoney.Replace("零零", "零");

            // Removes a leading unit left behind when the integer part is zero; e.g. "0.5" gives
            // 元伍角 and then "伍角 ".
            if (FormatMoney.Substring(0, 1) == "元")

            {
                FormatMoney = FormatMoney.Substring(1, FormatMoney.Length - 1);

            }

            if (FormatMoney.Substring(0, 1) == "零")

            {
                FormatMoney = FormatMoney.Substring(1, FormatMoney.Length - 1);

            }

            if (FormatMoney.Substring(0, 1) == "角")

            {
                FormatMoney = FormatMoney.Substring(1, FormatMoney.Length - 1);

            }

            if (FormatMoney.Substring(0, 1) == "分")

            {
                FormatMoney = FormatMoney.Substring(1, FormatMoney.Length - 1);

            }


            if (FormatMoney.Substring(0, 1) == "整")

            {
                FormatMoney = "零元整";
            }

            // A zero amount comes down to just the space by this point ("0.00" gives 零元 and then 元
            // and then a space), so it is replaced with 零元.
            if (FormatMoney.Substring(0, 1) == " ")

            {
                FormatMoney = "零元";
            }

            strReturn = FormatMoney;



            // The sign removed at the start is restored as the 负 prefix.
            if (flagNumber) { return "负" + strReturn; } else { return strReturn; }

        }

        #endregion

        /// <summary>
        /// 导入ECStepList文件
        /// </summary>
        public static void ImportECStepList()
        {
            // Loads ClearListEntity.xml from the section's working folder when it exists, stamps
            // it with the current section and the bidder, and inserts it into the local store.
            // Exceptions are logged, and a missing file does nothing.
            try
            {
                string xmlPath = System.IO.Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "ClearListEntity.xml");
                if (File.Exists(xmlPath))
                {

                    // The file's own section ID and IsPrePart are replaced with the current
                    // section's values, with IsPrePart converted to an integer.
                    var ecEntity = XMLHelp.LoadFromXml<ECEntityModel>(xmlPath);
                    ecEntity.ECBidSection.BidSectionID = GlobalVariableEx.CurrentBidsection.bidSectionID;
                    ecEntity.ECBidSection.IsPrePart = GlobalVariableEx.CurrentBidsection.IsPrePart.ToInt32();

                    foreach (var step in ecEntity.lstECStep)
                    {
                        // Only steps with StepType 2 get their field results stamped with the
                        // current user's ID and company name.
                        if (step.StepType == 2)//投标人的时候
                        {
                            step.lstECFieldResult.ForEach(ec =>
                            {
                                ec.BidderID = GlobalVariableEx.CurrentUser.UserId;
                                ec.BidderName = GlobalVariableEx.CurrentUser.UserCompany;
                            });
                        }
                    }
                    // The columns are altered before the insert so that the table matches the
                    // entity's fields.
                    EquipClearDAL dal = new EquipClearDAL();
                    dal.AlterColumnByEC();
                    bool flag = dal.InsertClearStep(ecEntity);

                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }

        }
    }
}
