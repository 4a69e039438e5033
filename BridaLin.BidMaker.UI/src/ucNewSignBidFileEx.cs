/*
 * Builds the submission files for the current bid section, shows them in an embedded PDF signing
 * control, and packs the signed results into a ZIP archive. Create runs on a waiting dialog's
 * background worker. It reads BidFileList.xml in each source folder under
 * DocumentTemp/bidSectionID/BidFiles, merges the listed PDFs, and copies companion data files into
 * matching folders under BidFilesCreate. The constructor builds a two-step left navigation, a
 * non-price step and a price step, and ClickAction swaps the open PDF when the step changes.
 * RunPrint checks that the generated PDFs exist and zips them. Everything depends on
 * GlobalVariableEx.CurrentBidsection, DocumentTemp and lstSystemNode being loaded first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using BridaLin.Common.Utility;
using XS_PDF_DoS.text;
using BridaLin.Model.Word;
using BridaLin.Base.Utility;
using System.Data;
using BridaLin.Model;
using System.Drawing;
using CSharp.Common;
using System.ComponentModel;
using BridaLin.ViewModel;
using Aspose.Pdf.Facades;
using System.Collections;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// Constructing this control requires GlobalVariableEx.lstSystemNode to hold a level-1 Assembly
    /// node with at least two children, because InitUI ties the two navigation icons to those
    /// children by position.
    /// </summary>
    public class ucNewSignBidFileEx : UserControl
    {
        /// <summary>
        /// Raised by ClickAction after each step switch. The node argument is always null and the
        /// second argument is the step tag, either "DirBasicBid" or "DirSplitPriceBid".
        /// </summary>
        public event Action<SystemNodeVM, object> subPageChanged;

        //pdf控件
        string outPdfPath = string.Empty;
        /// <summary>
        /// Created in code by LoadPDFControl rather than by the designer. ClosePDF disposes it and
        /// sets it to null, and GotoLastPage checks for null before using it.
        /// </summary>
        private AxXSPDFComSDKEpLib.AxActiveX AxHWPostil1;
        List<FileChapterVM> listFileChapterVM = new List<FileChapterVM>();
        ///获取文件标签位置标识
        string saveXmlPath = string.Empty;
        SystemNodeVM CurrentNode = null;

        /// <summary>
        /// Icon and label of the step that is currently highlighted. A navigation click turns the
        /// previous _lab black before highlighting the new one, so only one label is orange at a
        /// time.
        /// </summary>
        PictureBox _picBox = null;
        Label _lab = null;
        /// <summary>
        /// The order matters. InitializeComponent must create plMain first, because LoadPDFControl
        /// sizes the signing control from plMain and adds it there. InitUI runs last, because it
        /// calls ClickAction, which opens a file in that control.
        /// </summary>
        public ucNewSignBidFileEx()
        {
            InitializeComponent();
            LoadPDFControl(false);
            InitUI();
        }        

        /// <summary>
        /// 加载PDF控件
        /// </summary>
        void LoadPDFControl(bool isReadOnly=false)
        {
            // Built with designer-style BeginInit/EndInit. Its OcxState is read from this
            // control's resources under the key "AxHWPostil1.OcxState".
            this.AxHWPostil1 = new AxXSPDFComSDKEpLib.AxActiveX();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucNewSignBidFileEx));
            ((System.ComponentModel.ISupportInitialize)(this.AxHWPostil1)).BeginInit();
            this.AxHWPostil1.Enabled = true;
            // The size copied from plMain is only a starting value; Dock Fill below keeps the
            // control matching plMain when it resizes.
            this.AxHWPostil1.Size = plMain.Size;
            this.AxHWPostil1.Name = "AxHWPostil1";
            this.AxHWPostil1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("AxHWPostil1.OcxState")));
            this.AxHWPostil1.TabIndex = 4;
            this.AxHWPostil1.Visible = true;
            this.AxHWPostil1.Dock = DockStyle.Fill;
            // Toolbar setup is deferred to AfterControlReady, because the control only accepts
            // those calls once it reports ready.
            this.AxHWPostil1.AfterControlReady += new EventHandler(this.AxHWPostil1_AfterControlReady);
            plMain.Controls.Add(this.AxHWPostil1);
            ((System.ComponentModel.ISupportInitialize)(this.AxHWPostil1)).EndInit();
        }

        /// <summary>
        /// pdf加载完成后执行
        /// </summary>
        void AxHWPostil1_AfterControlReady(object sender, EventArgs e)
        {
            // Passes GlobalInI.DriveLicese to the control first, then shows or hides toolbar
            // buttons by index. Button 33 is hidden only when GlobalVariableEx.IsUploadFile is
            // true.
            this.AxHWPostil1.FX_SignPDF_AddAboutLicense(GlobalInI.DriveLicese);
            this.AxHWPostil1.ShowToolBarButton(0, false);
            this.AxHWPostil1.ShowToolBarButton(1, false);
            this.AxHWPostil1.ShowToolBarButton(2, true);
            this.AxHWPostil1.ShowToolBarButton(42, false);
            this.AxHWPostil1.ShowToolBarButton(36, false);
            this.AxHWPostil1.ShowToolBarButton(34, false);
            if (GlobalVariableEx.IsUploadFile) this.AxHWPostil1.ShowToolBarButton(33, false);
        }

        /// <summary>
        /// Closes the open document, disposes the control, sets the field to null and then forces a
        /// garbage collection. Any exception is logged and not rethrown, so callers never see a
        /// failure.
        /// </summary>
        public void ClosePDF()
        {
            try
            {
                if (AxHWPostil1 != null)
                {
                    var firstFilePath = System.IO.Path.Combine(Path.GetDirectoryName(this.AxHWPostil1.GetFilePath()), Path.GetFileNameWithoutExtension(this.AxHWPostil1.GetFilePath()) + ".pdf");
                    AxHWPostil1.CloseFile();
                    AxHWPostil1.Dispose();
                    AxHWPostil1 = null;
                    System.GC.Collect();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }

        /// <summary>
        /// 生成文件集
        /// </summary>
        public bool Create()
        {
            // Without a current bid section nothing is built and no waiting dialog is shown.
            if (GlobalVariableEx.CurrentBidsection == null) return false;
            // Sources are read from DocumentTemp/bidSectionID/BidFiles, and outputs are written to
            // the sibling folder BidFilesCreate.
            var SourceFilesDir = System.IO.Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles");
            var CreateFilesPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFilesCreate");

            // The worker lambda captures res. ShowDialog below blocks until the worker closes the
            // dialog, so the final return reads the value the worker left.
            var res = false;

            // All of the work runs inside DoAction on the dialog's background worker, which
            // reports progress text through bgw.ReportProgress.
            var waiting = new frmWaiting(false, 30000);
            waiting.DoAction += (bgw) =>
            {
                try
                {
                    var dirPath = string.Empty;
                    var lstPath = new List<string>();
                    //非双章节
                    if (GlobalVariableEx.CurrentBidsection != null && GlobalVariableEx.CurrentBidsection.IsSecondBid != 1)
                    {
                        // Single-stage branch, taken when IsSecondBid is anything but 1: one
                        // merged PDF, then the price files and, optionally, the itemized quote
                        // files.
                        bgw.ReportProgress(1, "正在生成投标文件");
                        var MergeBidFileDir = Path.Combine(SourceFilesDir, "OneStageSection");
                        var MergedFilePathInfo = string.Empty;
                        var saveCreatePath2 = string.Empty;//合并成功路径
                        if (!Directory.Exists(Path.Combine(CreateFilesPath, "BasicBid")))
                        {
                            Directory.CreateDirectory(Path.Combine(CreateFilesPath, "BasicBid"));
                        }
                        // The merged PDF is written straight to this fixed name, and ClickAction
                        // later opens it for the "DirBasicBid" step.
                        saveCreatePath2 = Path.Combine(CreateFilesPath, "BasicBid", "投标文件.pdf");
                        lstPath.Add(saveCreatePath2);
                        //删除合并目录下的清理文件，及解压文件

                        res = MergeBidFile(MergeBidFileDir, MergedFilePathInfo, saveCreatePath2);
                        // A merge failure leaves the worker with res false, and none of the copy
                        // steps below run.
                        if (!res) return;
                        //可解压文件
                        var createDir = Path.Combine(CreateFilesPath, "BasicBid");
                        DirectoryInfo fileDir = new DirectoryInfo(createDir);
                        // Archives are cleared from the output folder before fresh copies arrive,
                        // so an archive left from an earlier run whose name is gone from the
                        // source is not kept.
                        foreach (FileInfo fi in fileDir.GetFiles())
                        {
                            if (fi.Extension.ToLower() == ".rar" || fi.Extension.ToLower() == ".zip")
                            {
                                File.Delete(fi.FullName);
                            }
                        }

                        dirPath = Path.Combine(SourceFilesDir, "OneStageSection");
                        var filesPath = Directory.GetFiles(dirPath);
                        // Only .xml, .18atb, .18zhtb, .rar and .zip files are copied from
                        // OneStageSection. The section's PDFs reach the output only through the
                        // merged file.
                        for (int i = 0; i < filesPath.Length; i++)
                        {
                            if (Path.GetExtension(filesPath[i]).ToLower() == ".xml" ||
                                Path.GetExtension(filesPath[i]).ToLower() == ".18atb" ||
                                Path.GetExtension(filesPath[i]).ToLower() == ".18zhtb" ||
                                Path.GetExtension(filesPath[i]).ToLower() == ".rar" ||
                                Path.GetExtension(filesPath[i]).ToLower() == ".zip")
                            {
                                var pathBasic = Path.Combine(CreateFilesPath, "BasicBid", System.IO.Path.GetFileName(filesPath[i]));
                                IOHelper.CopyFileTo(filesPath[i], pathBasic);
                            }
                        }

                        //复制报价文档
                        bgw.ReportProgress(50, "正在生成报价文档");
                        if (!Directory.Exists(Path.Combine(CreateFilesPath, "PriceSection")))
                        {
                            Directory.CreateDirectory(Path.Combine(CreateFilesPath, "PriceSection"));
                        }

                        var dirPricePath = Path.Combine(SourceFilesDir, "PriceSection");
                        DirectoryInfo fileDirPrice = new DirectoryInfo(dirPricePath);
                        // The price PDF is copied as is, matched by its exact name, and is not
                        // merged. DirectoryInfo.GetFiles throws if the PriceSection source folder
                        // is missing; the outer catch then sets res to false.
                        foreach (FileInfo fi in fileDirPrice.GetFiles())
                        {
                            if (fi.Extension.ToLower() == ".xml" ||
                                fi.Extension.ToLower() == ".18atb" ||
                                fi.Extension.ToLower() == ".18zhtb" ||
                                fi.Name == "投标文件（报价）.pdf")
                            {
                                var pricepathBasic = Path.Combine(CreateFilesPath, "PriceSection", fi.Name);

                                IOHelper.CopyFileTo(fi.FullName, pricepathBasic);
                            }
                        }

                        // The itemized-quote folder is only built when the section has itemized
                        // quotes. Its spreadsheets are matched by exact name, and both .xlsx and
                        // .xls are accepted.
                        if (GlobalVariableEx.CurrentBidsection.IsHaveItemizedQuote)
                        {
                            //复制分项报价表文档
                            bgw.ReportProgress(80, "正在生成分项报价表文档");
                            if (!Directory.Exists(Path.Combine(CreateFilesPath, "ItemizedQuoteSection")))
                            {
                                Directory.CreateDirectory(Path.Combine(CreateFilesPath, "ItemizedQuoteSection"));
                            }

                            var dirItemizedPath = Path.Combine(SourceFilesDir, "ItemizedQuoteSection");
                            DirectoryInfo fileDirItemized = new DirectoryInfo(dirItemizedPath);
                            foreach (FileInfo fi in fileDirItemized.GetFiles())
                            {
                                if (fi.Extension.ToLower() == ".xml" ||
                                    fi.Extension.ToLower() == ".18atb" ||
                                    fi.Extension.ToLower() == ".18zhtb" ||
                                    fi.Name == "投标文件（分项报价）.xlsx" ||
                                    fi.Name == "投标文件（分项报价）.xls")
                                {
                                    var itemizedPathBasic = Path.Combine(CreateFilesPath, "ItemizedQuoteSection", fi.Name);

                                    IOHelper.CopyFileTo(fi.FullName, itemizedPathBasic);
                                }
                            }
                        }
                    }
                    else//双章节
                    {
                        // Two-stage branch: TechBid and BusBid each receive copied data files and
                        // a merged PDF, with archives cleared first as in the single-stage branch.
                        bgw.ReportProgress(1, "正在生成技术标投标文件");
                        var CreateFilePath = Path.Combine(CreateFilesPath, "TechBid");
                        if (!Directory.Exists(CreateFilePath)) Directory.CreateDirectory(CreateFilePath);

                        CreateFilePath = Path.Combine(CreateFilesPath, "BusBid");
                        if (!Directory.Exists(CreateFilePath)) Directory.CreateDirectory(CreateFilePath);

                        //删除技术标、商务标目录下的清理文件，及解压文件
                        var dirDelePath = Path.Combine(CreateFilesPath, "BusBid");
                        DirectoryInfo fileDir = new DirectoryInfo(dirDelePath);
                        foreach (FileInfo fi in fileDir.GetFiles())
                        {
                            if (fi.Extension.ToLower() == ".rar" || fi.Extension.ToLower() == ".zip")
                            {
                                File.Delete(fi.FullName);
                            }
                        }
                        dirPath = Path.Combine(SourceFilesDir, "BusinessSection");

                        var filesPath = Directory.GetFiles(dirPath);
                        for (int i = 0; i < filesPath.Length; i++)
                        {
                            if (Path.GetExtension(filesPath[i]).ToLower() == ".xml" ||
                                Path.GetExtension(filesPath[i]).ToLower() == ".18atb" ||
                                Path.GetExtension(filesPath[i]).ToLower() == ".18zhtb"
                                || Path.GetExtension(filesPath[i]).ToLower() == ".rar"
                                || Path.GetExtension(filesPath[i]).ToLower() == ".zip")
                            {
                                var pathBasic = Path.Combine(CreateFilesPath, "BusBid", Path.GetFileName(filesPath[i]));
                                IOHelper.CopyFileTo(filesPath[i], pathBasic);
                            }
                        }


                        dirDelePath = Path.Combine(CreateFilesPath, "TechBid");
                        fileDir = new DirectoryInfo(dirDelePath);
                        foreach (FileInfo fi in fileDir.GetFiles())
                        {
                            if (fi.Extension.ToLower() == ".rar" || fi.Extension.ToLower() == ".zip")
                            {
                                File.Delete(fi.FullName);
                            }
                        }
                        dirPath = Path.Combine(SourceFilesDir, "TechnologySection");

                        filesPath = Directory.GetFiles(dirPath);
                        for (int i = 0; i < filesPath.Length; i++)
                        {
                            if (Path.GetExtension(filesPath[i]).ToLower() == ".xml" ||
                                Path.GetExtension(filesPath[i]).ToLower() == ".18atb" ||
                                Path.GetExtension(filesPath[i]).ToLower() == ".18zhtb"
                                || Path.GetExtension(filesPath[i]).ToLower() == ".rar"
                                || Path.GetExtension(filesPath[i]).ToLower() == ".zip")
                            {
                                var pathBasic = Path.Combine(CreateFilesPath, "TechBid", Path.GetFileName(filesPath[i]));
                                IOHelper.CopyFileTo(filesPath[i], pathBasic);
                            }
                        }

                        var MergeBidFileDir = Path.Combine(SourceFilesDir, "TechnologySection");
                        var MergedFilePathInfo = string.Empty;
                        // The technical section uses the out overload, which writes a GUID-named
                        // PDF inside the source TechnologySection folder. That file is copied to
                        // TechBid and then deleted.
                        res = MergeBidFile(MergeBidFileDir, out MergedFilePathInfo);
                        if (!res) return;
                        //复制技术标文件到输出文件夹
                        var saveCreatePathTech = Path.Combine(CreateFilesPath, "TechBid", "投标文件（技术标）.pdf");
                        lstPath.Add(saveCreatePathTech);
                        try
                        {
                            // A failed copy or delete is only logged, so res stays true from the
                            // merge and the business section is still built.
                            System.IO.File.Copy(MergedFilePathInfo, saveCreatePathTech, true);
                            System.IO.File.Delete(MergedFilePathInfo);
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteException(ex);
                        }

                        //---------------------------商务标-----------------------------//
                        bgw.ReportProgress(1, "正在生成商务标投标文件");
                        var MergeBidFileDirBus = Path.Combine(SourceFilesDir, "BusinessSection");
                        var saveCreatePathBusAll = string.Empty;//保存清理文件合并文件路径
                        var saveCreatePathBus = Path.Combine(CreateFilesPath, "BusBid", "投标文件（商务标）.pdf");
                        lstPath.Add(saveCreatePathBus);
                        // The business section uses the three-argument overload, which writes
                        // straight to saveCreatePathBus. Its second argument is passed as an empty
                        // string.
                        res = MergeBidFile(MergeBidFileDirBus, saveCreatePathBusAll, saveCreatePathBus);
                        if (!res) return;
                    }
                    // Reached only when every merge above returned true and nothing threw.
                    res = true;
                }
                catch (Exception ex)
                {
                    res = false;
                    LogHelper.WriteException(ex);
                }
                finally
                {
                    // Closing must go through the dialog's UI thread. Closing it is what lets
                    // ShowDialog return to Create.
                    waiting.SafeInvoke(() =>
                    {
                        waiting.Close();
                    });
                }
            };
            waiting.ShowDialog(this);
            return res;
        }

        /// <summary>
        /// 添加水印(文字水印，日期水印)
        /// </summary>
        /// <param name="lstFilePath"></param>
        void AddWaterMarkAndTimeStampInBidFile(List<string> lstFilePath)
        {
            // Declared outside the try so that the catch and finally blocks can dispose the
            // document that was open when an exception hit.
            Aspose.Pdf.Document doc = null;
            try
            {
                var dateTime = GlobalVariableEx.CurrentDateTime;
                // The timestamp text comes from GlobalVariableEx.CurrentDateTime, formatted to the
                // second, for example 2020/01/31 14:05:09.
                string dateStr = (new DateTime?(dateTime)).Value.ToString("yyyy/MM/dd HH:mm:ss");


                // Red Arial at 8 points with Identity_h encoding. The same stamp object is added
                // to every page of every file.
                Aspose.Pdf.Facades.FormattedText wfText = new Aspose.Pdf.Facades.FormattedText(dateStr, Color.Red, "Arial", EncodingType.Identity_h, true, 8f);
                //创建文字水印对象
                Aspose.Pdf.TextStamp textStamp = new Aspose.Pdf.TextStamp(wfText);

                // Placed at the bottom right, 50 points above the bottom edge and 10 points in
                // from the right, at 30% opacity.
                textStamp.Opacity = 0.3;//设置源文件透明度
                textStamp.VerticalAlignment = Aspose.Pdf.VerticalAlignment.Bottom;//设置水印垂直对齐方式
                textStamp.HorizontalAlignment = Aspose.Pdf.HorizontalAlignment.Right;
                textStamp.BottomMargin = 50;//设置垂直水印边距
                textStamp.RightMargin = 10;//设置垂直水印边距

                //设置水印背景图片
                Bitmap bm = BridaLin.BidMaker.UI.Properties.Resources.waterMark;
                // The resource bitmap is written to PNG in memory, because ImageStamp is built
                // here from a stream.
                MemoryStream stream = new MemoryStream();
                bm.Save(stream, System.Drawing.Imaging.ImageFormat.Png);

                //创建图片水印对象
                Aspose.Pdf.ImageStamp imgWaterMark = new Aspose.Pdf.ImageStamp(stream);
                // Drawn above the page content, centred, rotated 45 degrees, 300 by 300 and 20%
                // opaque.
                imgWaterMark.Background = false;//设置水印在源文件上层
                imgWaterMark.HorizontalAlignment = Aspose.Pdf.HorizontalAlignment.Center;
                imgWaterMark.VerticalAlignment = Aspose.Pdf.VerticalAlignment.Center;
                imgWaterMark.RotateAngle = 45;
                imgWaterMark.Opacity = 0.2;
                imgWaterMark.Width = 300;
                imgWaterMark.Height = 300;

                // Each file is overwritten in place. An exception stops the loop, and files that
                // were stamped earlier keep their stamps.
                foreach (var filePath in lstFilePath)
                {
                    doc = new Aspose.Pdf.Document(filePath);
                    foreach (var page in doc.Pages)
                    {
                        page.AddStamp(textStamp);
                        page.AddStamp(imgWaterMark);
                    }
                    doc.Save(filePath);
                    doc.Dispose();
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                if (doc != null)
                {
                    doc.Dispose();
                }
            }
            finally
            {
                if (doc != null) doc.Dispose();
            }
        }

        /// <summary>
        /// 合并投标书
        /// </summary>
        /// <param name="MergeBidFileDir"></param>
        /// <param name="MergeFilePath"></param>
        bool MergeBidFile(string MergeBidFileDir,out string MergeFilePath)
        {
            // Returns true when a merged file has been produced or one PDF has been copied.
            // MergeFilePath is set before any check, so it holds a path even when the method
            // returns false.
            bool res = false;
            // The temporary output goes inside the source folder under a GUID name, so repeated
            // runs never collide.
            MergeFilePath = Path.Combine(MergeBidFileDir, Guid.NewGuid().ToString() + ".pdf");
            //获取基本信息文件中的文件类中含有的文件,UTF-8中文解码
            var xmlName = System.IO.Path.Combine(MergeBidFileDir, "BidFileList.xml");
            // Without BidFileList.xml the folder cannot be merged, and the method returns false.
            if (!File.Exists(xmlName))
            {
                return false;
            }
            BidFileList bidFileList =
                 BridaLin.Common.Utility.XMLHelp.LoadFromXml<BidFileList>(xmlName);
           var lstBidFileAttr = new List<BidFileAttr>();
            // Only entries whose FilePath ends in .pdf (any case) are kept, in XML order. Example:
            // a.pdf, b.docx, c.PDF gives [a.pdf, c.PDF].
            foreach (var item in bidFileList.lstBidFileAttr)
            {
                var fileExtension = Path.GetExtension(item.FilePath).ToLower();
                switch (fileExtension)
                {
                    case ".pdf":
                        lstBidFileAttr.Add(item);
                        break;
                    default:
                        break;
                }

            }
            string[] array = lstBidFileAttr.Select(item => item.FilePath).ToArray();
            // With two or more PDFs, files missing from disk are dropped, the rest are merged via
            // the XML string from GetPdfXMLString, and page numbers are added. res is true only
            // when both the merge and AddPageNum succeed. If every file is missing, res stays false.
            if (array.Length > 1)
            {
                PDFfactory pdf_f = new PDFfactory();
                List<string> lstNewPath = new List<string>();
                foreach (var path in array)
                {
                    if (!File.Exists(path))
                    {
                        continue;
                    }
                    lstNewPath.Add(path);
                }
                if (lstNewPath.Count > 0)
                {
                    var str = FileCommonHelper.GetPdfXMLString(lstNewPath);
                    var result = pdf_f.MergePdfFilesOverloadXML(MergeFilePath, str);

                    //添加页码
                    result = result && pdf_f.AddPageNum(MergeFilePath);
                    res = result;
                }
            }
            else if (array.Length == 1)
            {
                foreach (var path in array)
                {
                    if (!File.Exists(path))
                    {
                        continue;
                    }
                    System.IO.File.Copy(path, MergeFilePath, true);
                    res = true;
                }
            }

            // When no PDF entries remain, neither branch runs and the method returns false.
            return res;
        }

        /// <summary>
        /// 合并投标书
        /// </summary>
        /// <param name="MergeBidFileDir"></param>
        /// <param name="OpenListDocPath"></param>
        /// <param name="outMergeFilePath"></param>
        bool MergeBidFile(string MergeBidFileDir, string OpenListDocPath, string outMergeFilePath)
        {
            // Same filtering as the out overload, but the temporary merged file is copied to
            // outMergeFilePath and then deleted, so only the output path remains.
            bool res = false;
            var MergeFilePath = Path.Combine(MergeBidFileDir, Guid.NewGuid().ToString() + ".pdf");
            //获取基本信息文件中的文件类中含有的文件,UTF-8中文解码
            var xmlName = System.IO.Path.Combine(MergeBidFileDir, "BidFileList.xml");
            if (!File.Exists(xmlName))
            {
                return false;
            }
            BidFileList bidFileList =
                 BridaLin.Common.Utility.XMLHelp.LoadFromXml<BidFileList>(xmlName);
            var lstBidFileAttr = new List<BidFileAttr>();
            foreach (var item in bidFileList.lstBidFileAttr)
            {
                var fileExtension = Path.GetExtension(item.FilePath);
                // An entry named 工程量清单 is skipped unless it is a PDF.
                if (item.FileName == "工程量清单" && fileExtension.ToLower() != ".pdf") continue;
                switch (fileExtension.ToLower())
                {
                    case ".pdf":
                        lstBidFileAttr.Add(item);
                        break;
                    default:
                        break;
                }

            }
            List<string> lstPath = lstBidFileAttr.Select(item => item.FilePath).ToList();
            // The merge runs in a try. res becomes true only when the merge and page numbering
            // both report success and the result is copied. An exception is logged and gives
            // false.
            if (lstPath.Count > 1)
            {
                try
                {
                    PDFfactory pdf_f = new PDFfactory();
                    List<string> lstNewPath = new List<string>();
                    foreach (var path in lstPath)
                    {
                        if (!File.Exists(path))
                        {
                            continue;
                        }
                        lstNewPath.Add(path);
                    }
                    if (lstNewPath.Count > 0)
                    {
                        var str = FileCommonHelper.GetPdfXMLString(lstNewPath);
                        var result = pdf_f.MergePdfFilesOverloadXML(MergeFilePath, str);

                        //添加页码
                        result = result && pdf_f.AddPageNum(MergeFilePath);

                        File.Copy(MergeFilePath, outMergeFilePath, true);
                        File.Delete(MergeFilePath);
                        res = result;
                    }
                }
                catch (Exception ex)
                {
                    res = false;
                    LogHelper.WriteException(ex);
                }
            }
            else if (lstPath.Count == 1)
            {
                // A single listed PDF is copied straight to outMergeFilePath without page
                // numbering, and res is true only when it was copied.
                foreach (var path in lstPath)
                {
                    if (!File.Exists(path))
                    {
                        continue;
                    }
                    File.Copy(path, outMergeFilePath, true);
                    res = true;
                }
            }

            return res;
        }

        /// <summary>
        /// 文件大小是否超过300兆
        /// </summary>
        bool IsFileOverSize(List<FileChapterVM> lstCharterVM)
        {
            // Walks the chapters in SortNum order, adding file sizes, and stops at the first point
            // where the running total exceeds the limit. A missing file makes FileInfo.Length
            // throw.
            var lstChapter = lstCharterVM;
            var outFilePath = new List<string>();
            lstChapter = lstChapter.OrderBy(l => l.SortNum).ToList();
            long size = 0L;
            bool isOverSize = false;
            foreach (var item in lstChapter)
            {
                outFilePath.Add(item.FilePath);
                FileInfo fileInfo = new FileInfo(item.FilePath);
                size = size + fileInfo.Length;
                // Integer division truncates to whole megabytes, so the check trips only from 301
                // MiB. Example: 315,621,376 bytes / 1,048,576 = 301, which is over; 300.9 MiB
                // gives 300, which is not.
                if (size / (1024 * 1024) > 300)
                {
                    isOverSize = true;
                    break;
                }
            }

            if (isOverSize)
            {
                // The message text depends on whether IsPrePart equals "1".
                var tip = GlobalVariableEx.CurrentBidsection.IsPrePart == "1" ? "资格预审文件暂不支持200M以上的文件！" : "投标文件暂不支持200M以上的文件！";
                // The message is marshalled to the UI thread, so this check can be called from a
                // worker.
                this.SafeInvoke(() =>
                {
                    MessageBoxWin.ShowQuestion(tip, ConfirmButtonType.Default, false, this.FindForm());
                });
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 跳转到签章区(上一步)
        /// </summary>
        public void GotoSealBusinessBid()
        {
            //加载第一个左边树节点
            var node = GlobalVariableEx.lstSystemNode.Where(a => a.Level == 1 && a.NodeType == (int)EvalNodeType.Assembly).FirstOrDefault();
            // Requires a level-1 Assembly node with at least one child; otherwise node or
            // lstNode[0] throws. The first child is chosen by SortNum.
            var lstNode = GlobalVariableEx.lstSystemNode.Where(a => a.ParentID == node.ID).ToList();
            lstNode = lstNode.OrderBy(a => a.SortNum).ToList();
            CommonHelperEx.FinishSysNode(lstNode[0], null);
            #region 重置样式颜色
            Label lab = new Label();
            PictureBox pic = new PictureBox();
            // Every label is reset to black and every icon is refreshed from its node's state. lab
            // ends up as the last Label in pnlNode, which is the price-step label because InitUI
            // adds it second.
            foreach (var item in this.pnlNode.Controls)
            {
                if (item is Label)
                {
                    var temp = (Label)item;
                    temp.ForeColor = Color.Black;
                    lab = temp;
                }
                if (item is PictureBox)
                {
                    var temp = (PictureBox)item;
                    var picNode = GlobalVariableEx.lstSystemNode.Where(a => a.ID == temp.AccessibleDescription).FirstOrDefault();
                    pic = temp;
                    UpdatePictureBox(picNode, temp);
                }
            }
            _lab = lab;
            _picBox = pic;
            lab.ForeColor = Color.FromArgb(255, 108, 38);
            // Opens the step named by that label's Tag, which is "DirSplitPriceBid", and raises
            // subPageChanged.
            ClickAction(lab, lab.Tag.ToString());
            #endregion
        }

        /// <summary>
        /// 更新树节点图标
        /// </summary>
        void UpdatePictureBox(SystemNodeVM node, PictureBox pic)
        {
            // NotStart and any unlisted state share the NotStart image. A null node throws, so the
            // caller must pass a node that was found.
            if (node.SysNodeState == (int)BidFlowNodeState.NotStart)
            {
                pic.Image = BridaLin.BidMaker.UI.Properties.Resources.NotStart;
            }
            else if (node.SysNodeState == (int)BidFlowNodeState.NodeContineu)
            {
                pic.Image = BridaLin.BidMaker.UI.Properties.Resources.processing;
            }
            else if (node.SysNodeState == (int)BidFlowNodeState.YiWanCheng)
            {
                pic.Image = BridaLin.BidMaker.UI.Properties.Resources.NavigationSeparator;
            }
            else
            {
                pic.Image = BridaLin.BidMaker.UI.Properties.Resources.NotStart;
            }
        }

        /// <summary>
        /// 判断是否可以跳转
        /// </summary>
        private bool Cangonext(string str)
        {
            // Decides whether a navigation step may open. Only the NotStart state blocks a step.
            // Any tag other than the two known ones returns false.
            SystemNodeVM node = null;

            // Takes Assembly nodes at every level, not only the children used by InitUI.
            var outLstNode = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == ((int)EvalNodeType.Assembly)).ToList();

            if (outLstNode == null || outLstNode.Count <= 0) return false;
            // The non-price step checks the first Assembly node by SortNum, and the price step
            // checks the last. Example: first NodeContineu and last NotStart lets "DirBasicBid"
            // open but refuses "DirSplitPriceBid".
            if (str == "DirBasicBid")
            {
                outLstNode = outLstNode.OrderBy(a => a.SortNum).ToList();
                node = outLstNode.FirstOrDefault();
                if (node.SysNodeState == (int)BidFlowNodeState.NotStart)
                {
                    return false;
                }

            }
            else if (str == "DirSplitPriceBid")
            {
                outLstNode = outLstNode.OrderBy(a => a.SortNum).ToList();
                node = outLstNode.LastOrDefault();
                if (node.SysNodeState == (int)BidFlowNodeState.NotStart)
                {
                    return false;
                }
                return true;
            }
            else
            {
                return false;
            }

            return true;
        }

        public void InitUI()
        {
            try
            {
                // If there is no level-1 Assembly node, node?.ID is null and the filter below
                // matches nodes whose ParentID is null.
                var node = GlobalVariableEx.lstSystemNode.Where(a => a.Level == 1 && a.NodeType == (int)EvalNodeType.Assembly).FirstOrDefault();
                var lstNode = GlobalVariableEx.lstSystemNode.Where(a => a.ParentID == node?.ID).ToList(); 

                this.pnlLeft.Visible = true;
                // Rows are 37 pixels apart, so the icons sit at y 20 and 57.
                var tnHeight = 37;
                var height = 0;

                // The two fixed steps. Each Value becomes the label's Tag, which Cangonext and
                // ClickAction read.
                DictionaryEntry node0 = new DictionaryEntry() { Key = "非报价文件签章", Value = "DirBasicBid" };
                DictionaryEntry node1 = new DictionaryEntry() { Key = "报价文件签章", Value = "DirSplitPriceBid" };
                IList arrayList = new ArrayList() { node0, node1 };
                foreach (DictionaryEntry item in arrayList)
                {
                    PictureBox picIcon = new PictureBox();
                    picIcon.Size = new System.Drawing.Size(16, 17);
                    picIcon.Image = BridaLin.BidMaker.UI.Properties.Resources.NotStart;
                    this.pnlNode.Controls.Add(picIcon);
                    picIcon.Location = new Point(35, 20 + height * tnHeight);
                    // Links each icon to a child node by list position (unsorted), so fewer than
                    // two children throw here. The catch logs the exception and leaves the
                    // navigation partly built.
                    picIcon.AccessibleDescription = lstNode[height].ID;
                    Label lab = new Label();
                    lab.AutoSize = true;
                    lab.Text = item.Key.ToString();
                    lab.Tag = item.Value;
                    lab.ForeColor = Color.Black;
                    lab.Font = new Font("微软雅黑", 13F, GraphicsUnit.Pixel);
                    this.pnlNode.Controls.Add(lab);
                    lab.Location = new Point(picIcon.Location.X + 20, picIcon.Location.Y);
                    // A refused step shows a tip and changes nothing. Otherwise the label is
                    // disabled while ClickAction runs, so that a click arriving meanwhile finds it
                    // disabled and does nothing.
                    lab.Click += (sender, e) =>
                    {
                        var isfinish = Cangonext(lab.Tag as string);

                        if (!isfinish)
                        {
                            MessageBoxWin.ShowTip("此步骤尚未开始！", ConfirmButtonType.OnlyConfirm, this.FindForm());
                            return;
                        }
                        if (lab.Enabled)
                        {
                            lab.Enabled = false;
                            if (_lab != null) _lab.ForeColor = Color.Black;
                            _lab = lab;
                            _picBox = picIcon;
                            lab.ForeColor = Color.FromArgb(255, 108, 38);
                            ClickAction(lab, (sender as Label).Tag);
                            lab.Enabled = true;
                        }

                    };
                    lab.Cursor = Cursors.Hand;



                    // Adds a 1-by-18 connector between steps, but not after the last one. For
                    // index 0 it starts at y 35 and ends at 53, just above the second icon.
                    if (height < arrayList.Count - 1)
                    {
                        Panel docking = new Panel();
                        docking.Size = new System.Drawing.Size(1, 18);
                        docking.BackColor = Color.FromArgb(199, 203, 212);
                        this.pnlNode.Controls.Add(docking);
                        docking.Location = new Point(42, 35 + height * tnHeight);
                    }
                    // The first step starts highlighted, which matches the ClickAction call below
                    // that opens it.
                    if (height == 0)
                    {
                        lab.ForeColor = Color.FromArgb(255, 108, 38);
                        _picBox = picIcon;
                        _lab = lab;
                    }
                    height++;
                }
                // Sets every icon from its linked node's state. The AccessibleDescription of each
                // icon holds the node ID.
                foreach (var item in this.pnlNode.Controls)
                {
                    if (!(item is PictureBox)) continue;
                    PictureBox pic = (PictureBox)item;

                    var temp = GlobalVariableEx.lstSystemNode.Where(a => a.ID == pic.AccessibleDescription).FirstOrDefault();

                    UpdatePictureBox(temp, pic);
                }
                // Opens the non-price step on start-up without going through Cangonext.
                ClickAction(null, node0.Value);
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }

        void ClickAction(object s, object e)
        {
            #region 判断当前是哪个节点
            // Saves and closes the current document, then opens the generated PDF for the chosen
            // step and raises subPageChanged with the tag.
            var DocumentPath = System.IO.Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID);

            //保存
            var tag = e.ToString();
            // The open file is saved before anything else, so marks placed in it are written
            // before another document replaces it.
            AxHWPostil1.Save();
            AxHWPostil1.CloseFile();
            if (tag == "DirBasicBid")
            {
                AxHWPostil1.CloseFile();
                string dir = System.IO.Path.Combine(DocumentPath, "BidFilesCreate", "BasicBid");
                // If BasicBid is missing, the method returns here and subPageChanged is not
                // raised.
                if (!Directory.Exists(dir)) return;
                var path = System.IO.Path.Combine(dir, "投标文件.pdf");
                this.AxHWPostil1.XSOpenFile(path, "");
            }
            else
            {
                // Any tag other than "DirBasicBid" opens the price PDF. The return inside this
                // lambda leaves only the lambda, so subPageChanged is still raised when
                // PriceSection is missing.
                this.SafeInvoke(() =>
                {
                    AxHWPostil1.CloseFile();
                    string DirSplitPriceBid = System.IO.Path.Combine(DocumentPath, "BidFilesCreate", "PriceSection");
                    if (!Directory.Exists(DirSplitPriceBid)) return;
                    var path = System.IO.Path.Combine(DirSplitPriceBid, "投标文件（报价）.pdf");
                    this.AxHWPostil1.XSOpenFile(path, "");
                });
            }
            if (subPageChanged != null)
            {
                subPageChanged(null, tag);
            }
            #endregion

        }


        /// <summary>
        /// 设置Word文档书签值
        /// </summary>
        /// <param name="doc">word文档</param>
        /// <param name="key">书签名</param>
        /// <param name="value">书签值</param>
        void SetBookMarkValue(Aspose.Words.Document doc, string key, string value)
        {
            // A bookmark name not found in the document leaves the document unchanged.
            var book = doc.Range.Bookmarks[key];
            if (book != null)
            {
                book.Text = value;
            }
        }


        /// <summary>
        /// 获取开标结果值
        /// </summary>
        DataTable GetOpenResult(AnnounceType OpenListAnnounceType)
        {
            // Builds a three-column table: item name, field type as an int, and value. It returns
            // an empty table with no columns when either XML file is missing.
            DataTable dt = new DataTable();
            var DocumentPath = System.IO.Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles");


            string bidFileDir = string.Empty;

            // In two-stage mode, only the technical and business types choose a folder. Any other
            // type leaves bidFileDir empty, so xmlPath becomes the bare file name.
            if (GlobalVariableEx.CurrentBidsection?.IsSecondBid == 1)
            {
                //技术标
                if (OpenListAnnounceType == AnnounceType.AllianTechnologyPublicity)
                {
                    bidFileDir = Path.Combine(DocumentPath, "TechnologySection");
                }
                //商务标
                else if (OpenListAnnounceType == AnnounceType.AllianBusinessPublicity)
                {
                    bidFileDir = Path.Combine(DocumentPath, "BusinessSection");
                }
            }
            else
            {
                bidFileDir = Path.Combine(DocumentPath, "OneStageSection");
            }

            var lstOpenListResult = new List<OpenListResultVM>();
            var xmlPath = System.IO.Path.Combine(bidFileDir, "OpenListResult.xml");
            if (!System.IO.File.Exists(xmlPath)) return dt;

            var openList =
                 BridaLin.Common.Utility.XMLHelp.LoadFromXml<List<OpenListResultVM>>(xmlPath);
            lstOpenListResult.AddRange(openList);


            var mainDir = System.IO.Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID);
            var openListPath = System.IO.Path.Combine(mainDir, "OpenList.xml");

            if (!System.IO.File.Exists(openListPath)) return dt;
            var listBidItem = BridaLin.Common.Utility.XMLHelp.LoadFromXml<OpeningList>(openListPath).BidItems;

            // Only TenderAnnounce sorts the full list. The two publicity types keep only their own
            // items, sorted. Any other type leaves the list unfiltered and unsorted.
            if (OpenListAnnounceType == AnnounceType.TenderAnnounce)
            {
                listBidItem = listBidItem.OrderBy(o => o.SortNum).ToList();
            }
            else if (OpenListAnnounceType == AnnounceType.AllianTechnologyPublicity)
            {
                listBidItem = listBidItem.Where(item => item.AnnounceType == AnnounceType.AllianTechnologyPublicity).OrderBy(o => o.SortNum).ToList();
            }
            else if (OpenListAnnounceType == AnnounceType.AllianBusinessPublicity)
            {
                listBidItem = listBidItem.Where(item => item.AnnounceType == AnnounceType.AllianBusinessPublicity).OrderBy(o => o.SortNum).ToList();
            }

            DataColumn dc = new DataColumn();
            dc = new DataColumn();
            dc.ColumnName = ("开标数据项");
            dc.Caption = ("开标数据项");
            dt.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = ("开标字段类型");
            dc.Caption = ("开标字段类型");
            dt.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = ("内容/值");
            dc.Caption = ("内容/值");
            dt.Columns.Add(dc);
            foreach (var item in listBidItem)
            {
                var outValue = string.Empty;
                // Values are matched by RealFieldID against FieldID. An item without a match gets
                // an empty value.
                var result = lstOpenListResult.Where(r => r.RealFieldID == item.FieldID).FirstOrDefault();
                if (result == null)
                {
                    outValue = string.Empty;
                }
                else
                {
                    outValue = result.Value;
                }

                System.Data.DataRow row = dt.NewRow();
                row["开标数据项"] = item.FieldName;
                // Numeric fields that have a unit get the unit appended, for example a field 投标报价
                // with unit 元 becomes "投标报价【单位：元】".
                if (item.FieldType == FieldType.Integer || item.FieldType == FieldType.Floating || item.FieldType == FieldType.Money)
                {
                    if (!string.IsNullOrEmpty(item.Unit))
                    {
                        row["开标数据项"] = string.Format("{0}【单位：{1}】", item.FieldName, item.Unit);
                    }

                }
                row["内容/值"] = outValue;
                row["开标字段类型"] = (int)item.FieldType;
                dt.Rows.Add(row);
            }
            return dt;
        }

        /// <summary>
        /// 整套电子签名
        /// </summary>
        public void RunEleSignature()
        {

        }

        /// <summary>
        /// 批量盖章
        /// </summary>
        public void RunEleBatchSign()
        {


        }
        /// <summary>
        /// 查找
        /// </summary>
        frmSearch searchDlg = null;
        public void RunSearch()
        {

            // Keeps a single search window. Calling again while it is open only brings it to the
            // front, and the FormClosed handler clears the field so the next call creates a new
            // one.
            if (null == searchDlg)
            {
                searchDlg = new frmSearch();
                searchDlg.SearchTextEvt += SearchDlg_SearchTextEvt;
                searchDlg.FormClosed += SearchDlg_FormClosed;
            }
            searchDlg.StartPosition = FormStartPosition.CenterScreen;
            searchDlg.Show();
            searchDlg.BringToFront();
        }

        private void SearchDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            searchDlg = null;
        }

        private void SearchDlg_SearchTextEvt(string obj)
        {
        }

        /// <summary>
        /// 下一步 (签章过程是否正确)
        /// </summary>
        public void RunPrint()
        {
            // Collects the PDFs that Create produces for this mode: the technical and business
            // files in two-stage mode, otherwise the single merged file.
            List<string> lstPath = new List<string>();
            string DirSavePDFPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFilesCreate");
            if (GlobalVariableEx.CurrentBidsection?.IsSecondBid == 1)
            {
                var saveCreatePathTech = Path.Combine(DirSavePDFPath, "TechBid", "投标文件（技术标）.pdf");
                var saveCreatePathBus = Path.Combine(DirSavePDFPath, "BusBid", "投标文件（商务标）.pdf");
                lstPath.Add(saveCreatePathTech);
                lstPath.Add(saveCreatePathBus);
            }
            else
            {
                var path = System.IO.Path.Combine(DirSavePDFPath, "BasicBid", "投标文件.pdf");
                lstPath.Add(path);
            }

            var isSuccess = true;
            // Every missing file gets its own tip before the method gives up, so the user sees all
            // missing names in one pass.
            lstPath.ForEach(l =>
            {
                if (!File.Exists(l))
                {
                    MessageBoxWin.ShowTip(string.Format("文件不存在:{0}", Path.GetFileName(l)), ConfirmButtonType.OnlyConfirm);
                    isSuccess = false;
                }
            });
            if (!isSuccess) return;
            //保存位置选择
            SaveFileDialog dialog = new SaveFileDialog();
            // The save dialog offers only .zip and suggests the name 投标文件.
            dialog.Filter = string.Format("投标文件|*{0}", ".zip");
            dialog.FileName = "投标文件";
            dialog.RestoreDirectory = true;
            if (dialog.ShowDialog() != DialogResult.OK) return;
            var waiting = new frmWaiting(true, 30000);
            try
            {
                waiting.DoAction += (bkg) =>
                {
                    bkg.ReportProgress(0, "正在压缩文件...");
                    // Zipping runs on the waiting dialog's worker, and the outcome message is
                    // marshalled back to the UI thread.
                    var result = FileHelp.CreateZipFile(dialog.FileName, "投标文件", lstPath.ToArray());
                    this.SafeInvoke(() =>
                    {
                        if (result)
                        {
                            MessageBoxWin.Show("保存成功！");
                        }
                        else
                        {
                            MessageBoxWin.ShowTip("保存失败", ConfirmButtonType.OnlyConfirm, this.FindForm());
                        }
                    });
                };
                waiting.ShowDialog();
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                waiting.Dispose();
                waiting.Close();
            }
        }

        /// <summary>
        /// 保存位置
        /// </summary>
        public void SavePosition()
        {

        }

        public void SetPosition()
        {

        }        

        /// <summary>
        /// 判断是否有电子签名
        /// </summary>
        public bool IsEleSign()
        {
            if (AxHWPostil1 == null) return false;

            #region 获取文件的路径，以及保存时文件的路径组合
            //先保存
            var sourcePdfPath = System.IO.Path.Combine(Path.GetDirectoryName(this.AxHWPostil1.GetFilePath()), Path.GetFileNameWithoutExtension(this.AxHWPostil1.GetFilePath()) + ".pdf");
            // The open document is saved before its signatures are counted.
            AxHWPostil1.Save();
            #endregion
            int count = 0;

            if (AxHWPostil1 != null)
            {
                // Returns true when the control reports at least one signature in the open
                // document.
                count = this.AxHWPostil1.Ep_GetSignatureCount();
            }
            return count > 0 ? true : false;
        }

        private void ucNewSignBidFileEx_Load(object sender, EventArgs e)
        {

        }       
        public void GotoLastPage()
        {
            // Does nothing once ClosePDF has released the control.
            if (AxHWPostil1 != null)
            {
                AxHWPostil1.GoToLastPage();
            }
        }

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the signing control is released by
            // ClosePDF.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.plForm = new System.Windows.Forms.Panel();
            this.plMain = new System.Windows.Forms.Panel();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnlNode = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.plForm.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // plForm
            // 
            this.plForm.Controls.Add(this.plMain);
            this.plForm.Controls.Add(this.pnlLeft);
            this.plForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plForm.Location = new System.Drawing.Point(0, 0);
            this.plForm.Name = "plForm";
            this.plForm.Size = new System.Drawing.Size(803, 479);
            this.plForm.TabIndex = 40;
            // 
            // plMain
            // 
            this.plMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plMain.Location = new System.Drawing.Point(217, 0);
            this.plMain.Name = "plMain";
            this.plMain.Size = new System.Drawing.Size(586, 479);
            this.plMain.TabIndex = 41;
            // 
            // pnlLeft
            // 
            this.pnlLeft.BackColor = System.Drawing.Color.FromArgb(235, 243, 254);
            this.pnlLeft.Controls.Add(this.pnlNode);
            this.pnlLeft.Controls.Add(this.panel3);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(217, 479);
            this.pnlLeft.TabIndex = 40;
            // 
            // pnlNode
            // 
            this.pnlNode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNode.Location = new System.Drawing.Point(0, 30);
            this.pnlNode.Name = "pnlNode";
            this.pnlNode.Size = new System.Drawing.Size(217, 449);
            this.pnlNode.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(46, 131, 255);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(217, 30);
            this.panel3.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(44, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "电子签章";
            // 
            // ucNewSignBidFileEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.plForm);
            this.Name = "ucNewSignBidFileEx";
            this.Size = new System.Drawing.Size(803, 479);
            this.Load += new System.EventHandler(this.ucNewSignBidFileEx_Load);
            this.plForm.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel plForm;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Receives the step icons, labels and connectors that InitUI adds at run time.
        /// </summary>
        private System.Windows.Forms.Panel pnlNode;
        /// <summary>
        /// Hosts the signing control, which LoadPDFControl adds with Dock Fill.
        /// </summary>
        private System.Windows.Forms.Panel plMain;
    }
}
