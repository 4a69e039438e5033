/*
 * Builds the screen on which a bidder imports and previews the files of the current bid section,
 * and checks that all required files are present before the bid goes further. On load, it first
 * creates the PDF viewer in plMain. It then writes a BidFileList.xml for any stage folder that has
 * a stage PDF but no list. Next it adds one ucImportFile panel per file kind and shows the first
 * previewable file. Last, it prepares the opening-list data for each stage folder. All paths are
 * built from GlobalVariableEx.DocumentTemp and the current bid section ID, and the
 * GlobalVariableEx project, section and user objects are read and updated throughout as shared
 * state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AxXSPDFComSDKEpLib;
using BridaLin.Common.Utility;
using BridaLin.ViewModel;
using BridaLin.Base.Utility;
using BridaLin.Proxy.Utility;
using BridaLin.Model.Word;
using BridaLin.Model;
using BridaLin.IBLL;
using BridaLin.BidMaker.UI.UserControls;

namespace BridaLin.BidMaker.UI
{
    public partial class ucImportFiles : UserControl
    {
        public ucImportFiles()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the whole screen setup in a fixed order. The viewer must exist before ShowPDF_Evt
        /// is called. LoadForeVersionBidFile runs before the import panels are built, so any list
        /// file it writes already exists when they are created. The section flags are read from
        /// OpenList.xml before isShowClearFiles and LoadOpenList depend on them.
        /// </summary>
        private void ucImportFiles_Load(object sender, EventArgs e)
        {
            LoadPDFControl(false);
            LoadForeVersionBidFile();
            // Copies IsEquipmentClear and IsEngineeringClear from the section-level OpenList.xml
            // into the current section. A missing file keeps the flags as they were, and a parse
            // error is swallowed, so loading never stops here.
            try
            {
                string OpenListPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "OpenList.xml");
                if (File.Exists(OpenListPath))
                {
                    OpeningList openingList = XMLHelp.LoadFromXml<OpeningList>(OpenListPath);
                    GlobalVariableEx.CurrentBidsection.IsEquipmentClear = openingList.IsEquipmentClear;
                    GlobalVariableEx.CurrentBidsection.IsEngineeringClear = openingList.IsEngineeringClear;
                }
            }
            catch { }
            bool isShowClearFiles = false;

            // The 工程量清单 panel appears only when the project type equals the numeric string of
            // ProjectType.XMLX and the section requires engineering clearing; both conditions must
            // hold.
            if (GlobalVariableEx.CurrentProject.ProjectType == ((int)ProjectType.XMLX).ToString() && GlobalVariableEx.CurrentBidsection.IsEngineeringClear)
            {
                isShowClearFiles = true;
            }

            ucImportFile ucBidfile = new ucImportFile(false, false);
            ucBidfile.SetImportFileType(EmBidFileType.BidFile);
            // Removing the handler before adding it leaves exactly one ShowPDF_Evt subscription on
            // this instance.
            ucBidfile.ShowPDF -= new Action<string, bool>(ShowPDF_Evt);
            ucBidfile.ShowPDF += new Action<string, bool>(ShowPDF_Evt);
            ucBidfile.Dock = DockStyle.Fill;
            List<BidFileAttr> lstBidFileFile = ucBidfile.GetBidFileAttrList();
            // Previews only the first file in the list, and only when it is not a .rar or .zip
            // archive. Each later preview call closes the previous file, so after load the viewer
            // shows the last previewable file among the bid, price and itemized-quote panels.
            if (lstBidFileFile != null && lstBidFileFile.Count > 0)
            {
                BidFileAttr bidFile = lstBidFileFile.FirstOrDefault();
                string extension = Path.GetExtension(bidFile.FilePath).ToLower();//获取文件后缀
                if (extension != ".rar"
                    && extension != ".zip")
                    ShowPDF_Evt(bidFile.FilePath, true);
            }

            plBidFile1.Controls.Add(ucBidfile);

            ucImportFile ucPricefile = new ucImportFile(false, false);
            ucPricefile.SetImportFileType(EmBidFileType.PriceFile);
            ucPricefile.ShowPDF -= new Action<string, bool>(ShowPDF_Evt);
            ucPricefile.ShowPDF += new Action<string, bool>(ShowPDF_Evt);
            ucPricefile.Dock = DockStyle.Fill;
            List<BidFileAttr> lstPriceFile = ucPricefile.GetBidFileAttrList();
            if (lstPriceFile != null && lstPriceFile.Count > 0)
            {
                BidFileAttr priceFile = lstPriceFile.FirstOrDefault();
                string extension = Path.GetExtension(priceFile.FilePath).ToLower();//获取文件后缀
                if (extension != ".rar"
                    && extension != ".zip")
                    ShowPDF_Evt(priceFile.FilePath, true);
            }
            plBidFile2.Controls.Add(ucPricefile);

            // The itemized-quote panel is added only for sections with IsHaveItemizedQuote. It is
            // the only panel wired to the template download.
            if (GlobalVariableEx.CurrentBidsection.IsHaveItemizedQuote)
            {
                ucImportFile ucItemizedQuotefile = new ucImportFile(false, false);
                ucItemizedQuotefile.SetImportFileType(EmBidFileType.ItemizedQuoteBidFile);
                ucItemizedQuotefile.ShowPDF -= new Action<string, bool>(ShowPDF_Evt);
                ucItemizedQuotefile.ShowPDF += new Action<string, bool>(ShowPDF_Evt);
                ucItemizedQuotefile.EvenDownQuoteTemp += new Action(DownQuoteTemp_Evt);
                ucItemizedQuotefile.Dock = DockStyle.Fill;
                List<BidFileAttr> lstPriceFile1 = ucItemizedQuotefile.GetBidFileAttrList();
                if (lstPriceFile1 != null && lstPriceFile1.Count > 0)
                {
                    BidFileAttr priceFile = lstPriceFile1.FirstOrDefault();
                    string extension = Path.GetExtension(priceFile.FilePath).ToLower();//获取文件后缀
                    if (extension != ".rar"
                        && extension != ".zip")
                        ShowPDF_Evt(priceFile.FilePath, true);
                }
                plBidFile4.Controls.Add(ucItemizedQuotefile);
            }

            if (isShowClearFiles)
            {
                plBidFile3.Visible = true;
                // Unlike the other panels, this one is created with true as its first argument and
                // is typed by the 工程量清单 name instead of an EmBidFileType. It is not subscribed to
                // ShowPDF.
                ucImportFile ucSpecificationFile = new ucImportFile(true, false);
                ucSpecificationFile.SetImportFileType(null, "工程量清单");
                ucSpecificationFile.Dock = DockStyle.Fill;
                plBidFile3.Controls.Add(ucSpecificationFile);
            }
            else
            {
                plBidFile3.Visible = false;
            }
            // Builds the opening-list data after the clearing flags have been loaded above.
            LoadOpenList();
        }

        /// <summary>
        /// 分项报价模板下载
        /// </summary>
        private void DownQuoteTemp_Evt()
        {
            // Does nothing unless the section has an itemized quote and a non-blank
            // PriceAttFileName. The file is downloaded into
            // DocumentTemp/分项报价模板/<TendProjectId>/<PriceAttFileName>, and the folder is created on
            // first use.
            if (GlobalVariableEx.CurrentBidsection.IsHaveItemizedQuote
                 && !string.IsNullOrWhiteSpace(GlobalVariableEx.CurrentBidsection.PriceAttFileName))
            {
                string FolderPath = Path.Combine(GlobalVariableEx.DocumentTemp, "分项报价模板", GlobalVariableEx.CurrentProject.TendProjectId);
                if (!Directory.Exists(FolderPath))
                    Directory.CreateDirectory(FolderPath);

                FileTaskModel fileTaskModel = new FileTaskModel();
                fileTaskModel.SaveFileName = Path.Combine(FolderPath, GlobalVariableEx.CurrentBidsection.PriceAttFileName);
                fileTaskModel.FName = GlobalVariableEx.CurrentBidsection.PriceAttFileName;

                // The FTP base address comes from the "FTP_AliYun" system-config entry, fetched
                // over HTTP. The remote path is that base plus
                // "/<TendProjectId>/<PriceAttFileName>", and it is written to the static
                // FtpFileUpDownload.FtpServerIP just before FtpDownload reads it.
                ISystemConfigBLL systemConfigBLL = ContractMrg.CreateProxy<ISystemConfigBLL>(EnumConnectMode.HTTP);
                SystemConfigVM systemConfigVM = systemConfigBLL.GetVMByName("FTP_AliYun");
                string strServerURI = systemConfigVM.Parameter;
                FtpFileUpDownload.FtpServerIP = strServerURI + "/" + GlobalVariableEx.CurrentProject.TendProjectId + "/" + GlobalVariableEx.CurrentBidsection.PriceAttFileName;

                bool bSuccess = FtpFileUpDownload.FtpDownload(fileTaskModel, true);
                // A failed download shows a tip and stops before any save dialog opens, so no copy
                // is attempted.
                if (!bSuccess)
                {
                    MessageBoxWin.ShowTip("下载失败，模板文件可能不存在");
                    return;
                }

                string extName = Path.GetExtension(fileTaskModel.SaveFileName);
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.InitialDirectory = "C:\\";//注意这里写路径时要用c:\\而不是c:\
                // The filter is built from the downloaded file's own extension; for example,
                // ".xlsx" gives "文件(*.xlsx)|*.xlsx", so the user can only save under that type.
                saveFileDialog.Filter = $"文件(*{extName})|*{extName}";
                saveFileDialog.RestoreDirectory = true;
                saveFileDialog.FileName = fileTaskModel.FName;
                // Copies the local download to the chosen path with overwrite enabled, so an
                // existing file of the same name is replaced. Cancelling the dialog leaves only
                // the cached copy.
                if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    File.Copy(fileTaskModel.SaveFileName, saveFileDialog.FileName, true);
                }
            }
        }

        private void UcImportFiles_Disposed(object sender, EventArgs e)
        {
            ClosePDF();
        }

        /// <summary>
        /// Does nothing once ClosePDF has set the viewer to null. Otherwise the open file is always
        /// closed first, so choosing a .rar or .zip leaves the viewer empty rather than showing the
        /// previous file.
        /// </summary>
        private void ShowPDF_Evt(string path, bool isLoadFile)
        {
            if (this.AxHWPostil1 != null)
            {
                this.AxHWPostil1.CloseFile();
                bool isUsed = CommonHelperEx.IsFileInUse(path);//判断文件占用情况
                string extension = Path.GetExtension(path).ToLower();//获取文件后缀
                if (extension != ".rar"
                    && extension != ".zip")
                {
                    // Opening is wrapped in SafeInvoke. Any exception from the open is caught here
                    // and shown to the user as a tip on the parent form instead of propagating to
                    // the event sender.
                    if (isLoadFile)
                    {
                        try
                        {
                            this.AxHWPostil1.SafeInvoke(new ExtensionMethod.InvokeHandler(delegate ()
                            {

                                this.AxHWPostil1.XSOpenFile(path, "");
                            }));
                        }
                        catch (Exception ex)
                        {
                            this.SafeInvoke(new ExtensionMethod.InvokeHandler(delegate()
                            {
                                MessageBoxWin.ShowTip(ex.Message, ConfirmButtonType.OK, this.FindForm());
                            }));

                        }
                    }
                }
            }

        }

        /// <summary>
        /// 关闭pdf
        /// </summary>
        public void ClosePDF()
        {
            try
            {
                // Closes and disposes the viewer and then nulls the field. After this, ShowPDF_Evt
                // and the null checks here become no-ops, so the viewer cannot be reused until
                // LoadPDFControl creates a new one. Failures are only logged.
                if (this.AxHWPostil1 != null)
                {
                    this.AxHWPostil1.CloseFile();
                    this.AxHWPostil1.Dispose();
                    this.AxHWPostil1 = null;
                }
                GC.Collect();
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }

        /// <summary>
        /// Refreshes the import panels in order: bid file, price file, then, for XMLX projects
        /// only, the 工程量清单 panel. It returns at the first panel whose ucImportFile is missing, so
        /// the later panels are then left unrefreshed.
        /// </summary>
        private void UcBidFile_ReEditBidFileEvt()
        {
            ucImportFile ucBidfile = plBidFile1.getExistControls<ucImportFile, Panel>();
            if (ucBidfile == null) return;
            ucBidfile.RefreshGraphics();

            ucImportFile ucPricefile = plBidFile2.getExistControls<ucImportFile, Panel>();
            if (ucPricefile == null) return;
            ucPricefile.RefreshGraphics();

            if (GlobalVariableEx.CurrentProject.ProjectType == ((int)ProjectType.XMLX).ToString())
            {
                ucImportFile ucImportFiletbqd = plBidFile3.getExistControls<ucImportFile, Panel>();
                if (ucImportFiletbqd == null) return;
                ucImportFiletbqd.RefreshGraphics();
            }
        }

        /// <summary>
        /// 添加上次导入成功的文件
        /// </summary>
        public bool LoadForeVersionBidFile()
        {
            // For two-stage sections (IsSecondBid == 1), the folders checked are TechnologySection
            // and BusinessSection, and plMain gets a minimum scroll height of 588. Every other
            // value uses the single OneStageSection folder.
            if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
            {
                plMain.AutoScrollMinSize = new Size(0, 588);
                //查看技术标文件
                string secionPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles", "TechnologySection");
                string JSXMlPath = Path.Combine(secionPath, "BidFileList.xml");
                // An existing BidFileList.xml is never touched. A list is written only when it is
                // absent and the stage PDF with its fixed file name is present. In that case it
                // becomes a one-entry list marked 已上传, with the file's creation time in
                // "yyyy-MM-dd HH:mm" form and the current user's company ID and name.
                if (!File.Exists(JSXMlPath))//没有投标文件列表文件的文档
                {
                    string bidFilePath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID,
                        "BidFiles", "TechnologySection", "投标文件（技术标）.pdf");

                    if (File.Exists(bidFilePath))
                    {
                        FileInfo info = new FileInfo(bidFilePath);
                        BidFileAttr bidFile = new BidFileAttr();
                        bidFile.BidFileID = Guid.NewGuid().ToString();
                        bidFile.FileName = Path.GetFileNameWithoutExtension(bidFilePath);
                        bidFile.FilePath = bidFilePath;
                        bidFile.OperatorCode = GlobalVariableEx.CurrentUser.Companyid;
                        bidFile.Operator = GlobalVariableEx.CurrentUser.UserName;
                        bidFile.ImportTime = info.CreationTime.ToString("yyyy-MM-dd HH:mm");
                        bidFile.UploadStatus = EmUploadStatus.已上传.ToString();
                        this.SaveBidFileAtrr(JSXMlPath, new List<BidFileAttr>() { bidFile });
                    }
                }

                //查看商务标文件
                string secionPath1 = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles", "BusinessSection");
                string JSXMlPath1 = Path.Combine(secionPath1, "BidFileList.xml");
                if (!File.Exists(JSXMlPath1))//没有投标文件列表文件的文档
                {
                    string bidFilePath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID,
                        "BidFiles", "BusinessSection", "投标文件（商务标）.pdf");

                    if (File.Exists(bidFilePath))
                    {
                        FileInfo info = new FileInfo(bidFilePath);
                        BidFileAttr bidFile = new BidFileAttr();
                        bidFile.BidFileID = Guid.NewGuid().ToString();
                        bidFile.FileName = Path.GetFileNameWithoutExtension(bidFilePath);
                        bidFile.FilePath = bidFilePath;
                        bidFile.OperatorCode = GlobalVariableEx.CurrentUser.Companyid;
                        bidFile.Operator = GlobalVariableEx.CurrentUser.UserName;
                        bidFile.ImportTime = info.CreationTime.ToString("yyyy-MM-dd HH:mm");
                        bidFile.UploadStatus = EmUploadStatus.已上传.ToString();
                        this.SaveBidFileAtrr(JSXMlPath1, new List<BidFileAttr>() { bidFile });
                    }
                }
            }
            else
            {
                string secionPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles", "OneStageSection");
                string JSXMlPath = Path.Combine(secionPath, "BidFileList.xml");
                if (!File.Exists(JSXMlPath))//没有投标文件列表文件的文档
                {
                    string bidFilePath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID,
                        "BidFiles", "OneStageSection", "投标文件.pdf");

                    if (File.Exists(bidFilePath))
                    {
                        FileInfo info = new FileInfo(bidFilePath);
                        BidFileAttr bidFile = new BidFileAttr();
                        bidFile.BidFileID = Guid.NewGuid().ToString();
                        bidFile.FileName = Path.GetFileNameWithoutExtension(bidFilePath);
                        bidFile.FilePath = bidFilePath;
                        bidFile.OperatorCode = GlobalVariableEx.CurrentUser.Companyid;
                        bidFile.Operator = GlobalVariableEx.CurrentUser.UserName;
                        bidFile.ImportTime = info.CreationTime.ToString("yyyy-MM-dd HH:mm");
                        bidFile.UploadStatus = EmUploadStatus.已上传.ToString();
                        this.SaveBidFileAtrr(JSXMlPath, new List<BidFileAttr>() { bidFile });
                    }
                }
            }

            // Always returns true; callers cannot use the result to tell whether a list was
            // written.
            return true;
        }

        /// <summary>
        /// 更新并保存投标文件配置信息
        /// </summary>
        /// <param name="xmlBidFileListPath"></param>
        private void SaveBidFileAtrr(string xmlBidFileListPath, List<BidFileAttr> lstTempAttr)
        {
            // Replaces the whole list file with the given entries rather than merging them. It
            // stamps the current time in "yyyy-MM-dd HH:mm:ss" form and resets bFileEdit to false.
            BidFileList bidFileList = new BidFileList();
            bidFileList.lstBidFileAttr = lstTempAttr;
            bidFileList.LastUpdateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            bidFileList.bFileEdit = false;
            XMLHelp.SaveToXML(xmlBidFileListPath, bidFileList);
        }

        /// <summary>
        /// 获取开标结果目录(不同标段，分开存放，以标段为目录)
        /// //一阶段 ： Temp / 标段ID / BidFiles / OneStageSection
        //一阶段 ： Temp / 标段ID / BidFiles / TechnologySection
        //二阶段 ： Temp / 标段ID / BidFiles / BusinessSection
        /// </summary>
        /// <returns>开标结果目录</returns>
        private Dictionary<AnnounceType, string> GetOpenListResultDirPath()
        {
            // Returns two entries (TechnologySection and BusinessSection) for two-stage sections
            // and a single TechnologyBusiness entry otherwise. Every path sits under
            // DocumentTemp/<bidSectionID>/BidFiles.
            Dictionary<AnnounceType, string> dicData = new Dictionary<AnnounceType, string>();
            if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
            {
                string strTechnologyPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles", "TechnologySection");
                string strBusinessPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles", "BusinessSection");
                dicData.Add(AnnounceType.TechnologySection, strTechnologyPath);
                dicData.Add(AnnounceType.BusinessSection, strBusinessPath);
            }
            else
            {
                string strBusinessTechnologyPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles", "OneStageSection");
                dicData.Add(AnnounceType.TechnologyBusiness, strBusinessTechnologyPath);
            }
            return dicData;
        }

        /// <summary>
        /// 判断是否上传了投标必须的文件（pdf、rar）
        /// </summary>
        public bool CheckExistBidFile()
        {
            // The result starts as true and is cleared by any failed check below. Most failures
            // also show a tip and return false at once.
            bool IsExist = true;
            //清单文件
            if (GlobalVariableEx.CurrentBidsection.IsEngineeringClear)
            {
                //清单文件
                string strPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "工程量清单.18atb");
                string strPath1 = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "工程量清单.xml");
                string strPath2 = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "工程量清单.18zhtb");
                // The three branches together accept the 工程量清单 requirement when at least one of
                // the .18atb, .xml or .18zhtb files exists. For example, with only the .xml file
                // present, the first branch sets false and then back to true. It is checked only
                // when IsEngineeringClear is set.
                if (!File.Exists(strPath))
                {
                    IsExist = false;
                    if (File.Exists(strPath1))
                    {
                        IsExist = true;
                    }
                    else if (File.Exists(strPath2))
                    {
                        IsExist = true;
                    }
                }
                else if (!File.Exists(strPath1))
                {
                    IsExist = false;
                    if (File.Exists(strPath))
                    {
                        IsExist = true;
                    }
                    else if (File.Exists(strPath2))
                    {
                        IsExist = true;
                    }
                }
                else if (!File.Exists(strPath2))
                {
                    IsExist = false;
                    if (File.Exists(strPath))
                    {
                        IsExist = true;
                    }
                    else if (File.Exists(strPath1))
                    {
                        IsExist = true;
                    }
                }

                if (!IsExist)
                {
                    MessageBoxWin.ShowTip($"该项目需要提供工程量清单！");
                    return false;
                }
            }

            if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
            {
                List<string> bidFileList = new List<string>();
                //查看技术标文件
                string strPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles", "TechnologySection", "BidFileList.xml");
                // In two-stage mode, each stage needs a BidFileList.xml that names at least one
                // file.
                if (!File.Exists(strPath))//没有投标文件列表文件的文档
                {
                    IsExist = false;
                    MessageBoxWin.ShowTip($"未导入一阶段文件");
                    return IsExist;
                }
                BidFileList bidFileListModel = XMLHelp.LoadFromXml<BidFileList>(strPath);
                var lstBidFileAttr = bidFileListModel.lstBidFileAttr;
                //添加技术标文件
                foreach (var bf in lstBidFileAttr)
                {
                    bidFileList.Add(bf.FilePath);
                }
                if (bidFileList.Count == 0)
                {
                    IsExist = false;
                    MessageBoxWin.ShowTip($"未导入一阶段文件");
                    return IsExist;
                }

                bool haveBidFile = false;//是否有投标文件
                // Every file listed for the stage must exist, and at least one must be a .pdf. A
                // missing file clears the result and shows a tip but does not stop the loop, so
                // the method can still end with false after the later stage passes.
                bidFileList.ForEach(l =>
                {
                    if (!File.Exists(l))
                    {
                        IsExist = false;
                        MessageBoxWin.ShowTip($"未导入一阶段文件");
                    }
                    else if (Path.GetExtension(l).ToLower() == ".pdf")
                    {
                        haveBidFile = true;
                    }
                });

                if (!haveBidFile)
                {
                    IsExist = false;
                    MessageBoxWin.ShowTip($"未导入一阶段文件");
                    return IsExist;
                }

                //查看商务标文件
                strPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles", "BusinessSection", "BidFileList.xml");
                if (!File.Exists(strPath))//没有投标文件列表文件的文档
                {
                    IsExist = false;
                    MessageBoxWin.ShowTip($"未导入二阶段文件");
                    return IsExist;
                }

                bidFileListModel = new BidFileList();
                //添加商务标文件
                bidFileListModel = XMLHelp.LoadFromXml<BidFileList>(strPath);
                lstBidFileAttr = new List<BidFileAttr>();
                lstBidFileAttr = bidFileListModel.lstBidFileAttr;
                foreach (var bf in lstBidFileAttr)
                {
                    // Business-stage paths are appended to the same list that already holds the
                    // technology-stage paths. The existence and PDF checks that follow run over
                    // lstBidFileAttr, which holds only the business-stage entries.
                    bidFileList.Add(bf.FilePath);
                }
                if (bidFileList.Count == 0)
                {
                    IsExist = false;
                    MessageBoxWin.ShowTip($"未导入二阶段文件");
                    return IsExist;
                }

                haveBidFile = false;//是否有投标文件
                lstBidFileAttr.ForEach(l =>
                {
                    if (!File.Exists(l.FilePath))
                    {
                        IsExist = false;
                        MessageBoxWin.ShowTip($"未导入二阶段文件");
                    }
                    else if (Path.GetExtension(l.FilePath).ToLower() == ".pdf")
                    {
                        haveBidFile = true;
                    }
                });

                if (!haveBidFile)
                {
                    IsExist = false;
                    MessageBoxWin.ShowTip($"未导入二阶段文件");
                    return IsExist;
                }
            }
            else
            {
                // The one-stage path requires three things in turn: a non-empty OneStageSection
                // list whose files all exist with at least one .pdf, the same for PriceSection,
                // and, when an itemized quote applies, the same for ItemizedQuoteSection. The
                // first failure shows a tip and returns false.
                string strPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles", "OneStageSection", "BidFileList.xml");
                if (!File.Exists(strPath))
                {
                    MessageBoxWin.ShowTip($"未导入商务技术文件");
                    return false;
                }
                BidFileList bidFileList = XMLHelp.LoadFromXml<BidFileList>(strPath);
                if (bidFileList == null || bidFileList.lstBidFileAttr == null || bidFileList.lstBidFileAttr.Count <= 0)
                {
                    MessageBoxWin.ShowTip($"未导入商务技术文件");
                    return false;
                }
                bool isPdf = false;
                foreach (BidFileAttr bidFileAtrr in bidFileList.lstBidFileAttr)
                {
                    if (string.IsNullOrWhiteSpace(bidFileAtrr.FilePath) || !File.Exists(bidFileAtrr.FilePath))
                    {
                        IsExist = false;
                        MessageBoxWin.ShowTip($"未导入商务技术");
                        return false;
                    }
                    if (Path.GetExtension(bidFileAtrr.FilePath).ToLower() == ".pdf")
                        isPdf = true;
                }
                if (!isPdf)
                {
                    MessageBoxWin.ShowTip($"未导入商务技术");
                    return false;
                }




                strPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles", "PriceSection", "BidFileList.xml");
                if (!File.Exists(strPath))
                {
                    MessageBoxWin.ShowTip($"未导入报价文件");
                    return false;
                }
                bidFileList = XMLHelp.LoadFromXml<BidFileList>(strPath);
                if (bidFileList == null || bidFileList.lstBidFileAttr == null || bidFileList.lstBidFileAttr.Count <= 0)
                {
                    MessageBoxWin.ShowTip($"未导入报价文件");
                    return false;
                }
                bool isPdf1 = false;
                foreach (BidFileAttr bidFileAtrr in bidFileList.lstBidFileAttr)
                {
                    if (string.IsNullOrWhiteSpace(bidFileAtrr.FilePath) || !File.Exists(bidFileAtrr.FilePath))
                    {
                        IsExist = false;
                        MessageBoxWin.ShowTip($"未导入报价文件");
                        return false;
                    }
                    if (Path.GetExtension(bidFileAtrr.FilePath).ToLower() == ".pdf")
                        isPdf1 = true;
                }
                if (!isPdf1)
                {
                    MessageBoxWin.ShowTip($"未导入报价文件");
                    return false;
                }

                if (GlobalVariableEx.CurrentBidsection.IsHaveItemizedQuote)
                {
                    strPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles", "ItemizedQuoteSection", "BidFileList.xml");
                    if (!File.Exists(strPath))
                    {
                        MessageBoxWin.ShowTip($"未导入分项报价表文件");
                        return false;
                    }
                    bidFileList = XMLHelp.LoadFromXml<BidFileList>(strPath);
                    if (bidFileList == null || bidFileList.lstBidFileAttr == null || bidFileList.lstBidFileAttr.Count <= 0)
                    {
                        MessageBoxWin.ShowTip($"未导入分项报价表文件");
                        return false;
                    }
                    isPdf = false;
                    foreach (BidFileAttr bidFileAtrr in bidFileList.lstBidFileAttr)
                    {
                        if (string.IsNullOrWhiteSpace(bidFileAtrr.FilePath) || !File.Exists(bidFileAtrr.FilePath))
                        {
                            IsExist = false;
                            MessageBoxWin.ShowTip($"未导入分项报价表文件");
                            return false;
                        }
                        // For the itemized quote, isPdf is reused to record a spreadsheet. An
                        // extension containing ".xls" (such as .xls or .xlsx) satisfies the check,
                        // and a PDF alone does not.
                        if (Path.GetExtension(bidFileAtrr.FilePath).ToLower().Contains(".xls"))
                            isPdf = true;
                    }
                    if (!isPdf)
                    {
                        MessageBoxWin.ShowTip($"未导入分项报价表文件");
                        return false;
                    }
                }
            }
            return IsExist;
        }

        /// <summary>
        /// 加载右侧 视图/备注
        /// </summary>
        /// <param name="isReadOnly"></param>
        private void LoadPDFControl(bool isReadOnly = false)
        {
            try
            {
                // Clearing plMain removes every control in it, including any previous viewer,
                // before a new one is created from the OcxState stored in this control's
                // resources.
                this.plMain.Controls.Clear();
                this.AxHWPostil1 = new AxActiveX();
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucImportFiles));
                ((System.ComponentModel.ISupportInitialize)(this.AxHWPostil1)).BeginInit();
                this.AxHWPostil1.Enabled = true;
                this.AxHWPostil1.Size = new System.Drawing.Size(631, 278);
                this.AxHWPostil1.Name = "AxHWPostil1";
                this.AxHWPostil1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("AxHWPostil1.OcxState")));
                this.AxHWPostil1.TabIndex = 4;
                this.AxHWPostil1.Visible = true;
                this.AxHWPostil1.Dock = DockStyle.Fill;
                this.AxHWPostil1.AfterControlReady += new EventHandler(this.AxHWPostil1_AfterControlReady);
                this.plMain.Controls.Add(this.AxHWPostil1);
                ((System.ComponentModel.ISupportInitialize)(this.AxHWPostil1)).EndInit();
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }

        private void AxHWPostil1_AfterControlReady(object sender, EventArgs e)
        {
            // Runs once the ActiveX control reports ready. It applies the license from
            // GlobalInI.DriveLicese, then hides the toolbar and the listed toolbar buttons so the
            // viewer is preview-only.
            this.AxHWPostil1.FX_SignPDF_AddAboutLicense(GlobalInI.DriveLicese);
            this.AxHWPostil1.XSSetAutoHideToolBar(0);
            this.AxHWPostil1.ShowToolBarButton(0, false);
            this.AxHWPostil1.ShowToolBarButton(1, false);
            this.AxHWPostil1.ShowToolBarButton(42, false);
            this.AxHWPostil1.ShowToolBarButton(36, false);
            this.AxHWPostil1.ShowToolBarButton(34, false);
            this.AxHWPostil1.ShowToolBar(false);
        }

        public void LoadOpenList()
        {
            // Two-stage sections prepare both the technology and business stage folders, in that
            // order. Everything else, including a null current section, prepares the single
            // one-stage folder.
            if (GlobalVariableEx.CurrentBidsection != null && GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
            {
                LoadOpenList(BidStageType.TechnologySection);
                LoadOpenList(BidStageType.BusinessSection);
            }
            else
            {
                LoadOpenList(BidStageType.OneStageSection);
            }
        }

        public void LoadOpenList(BidStageType bidStageType)
        {
            string rootPath = string.Empty;

            string bidSectionFolderPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles");
            // In two-stage mode, preparing the business stage also makes sure the
            // TechnologySection folder exists. The stage folder itself is created when missing.
            if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)//两阶段
            {
                if (bidStageType == BidStageType.TechnologySection)
                {
                    rootPath = Path.Combine(bidSectionFolderPath, "TechnologySection");
                }
                else if (bidStageType == BidStageType.BusinessSection)
                {
                    string TechnologySection = Path.Combine(bidSectionFolderPath, "TechnologySection");
                    if (!Directory.Exists(TechnologySection))
                    {
                        Directory.CreateDirectory(TechnologySection);
                    }
                    rootPath = Path.Combine(bidSectionFolderPath, "BusinessSection");
                }
            }
            else//一阶段
            {
                rootPath = Path.Combine(bidSectionFolderPath, "OneStageSection");
            }

            if (!Directory.Exists(rootPath))
            {
                Directory.CreateDirectory(rootPath);
            }

            #region 将模板开标一览表拷贝到当前标段文件夹下
            string mbOpenListPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "OpenList.xml");
            string wzOpenListPath = Path.Combine(rootPath, "OpenList.xml");

            // The section-level OpenList.xml is copied into the stage folder only when the stage
            // has no copy yet. Later edits to the stage copy are therefore kept across loads.
            if (!File.Exists(wzOpenListPath))//外部开标一览表文件不存在
            {
                if (File.Exists(mbOpenListPath))
                {
                    File.Copy(mbOpenListPath, wzOpenListPath, true);
                }
            }
            #endregion 将模板开标一览表拷贝到当前标段文件夹下

            //初始化开标一览表的保存数据
            List<OpenListResultVM> OpenListAllResult = new List<OpenListResultVM>();

            #region 获取开标一览表当前保存数据 
            string strOpenListResultPath = Path.Combine(rootPath, "OpenListResult.xml");
            // Nothing below runs when the stage folder still has no OpenList.xml, which happens
            // when the section-level template does not exist either. Saved answers are read from
            // OpenListResult.xml when present; otherwise the list starts empty.
            if (File.Exists(wzOpenListPath))
            {
                if (File.Exists(strOpenListResultPath))
                    OpenListAllResult = XMLHelp.LoadFromXml<List<OpenListResultVM>>(strOpenListResultPath);

                OpeningList openingList = XMLHelp.LoadFromXml<OpeningList>(wzOpenListPath);
                if (openingList == null || openingList.BidItems == null)
                {
                    GlobalVariableEx.CurrentBidsection.Unit = "元";
                    return;
                }
                if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
                {
                    // The two-stage migration is skipped only when IsTwoStage is nonzero and both
                    // OneStageMarkable and TwoStageMarkable are non-empty. Otherwise, items with
                    // no announce type or a blank name become BusinessSection items named by the
                    // enum's description, IsTwoStage is set to 1, and the stage copy is saved.
                    if (!(openingList.IsTwoStage != 0 && !string.IsNullOrEmpty(openingList.OneStageMarkable) && !string.IsNullOrEmpty(openingList.TwoStageMarkable)))
                    {
                        openingList.BidItems.ForEach(b =>
                        {
                            if (b.AnnounceType == AnnounceType.None || string.IsNullOrWhiteSpace(b.AnnounceName))
                            {
                                b.AnnounceType = AnnounceType.BusinessSection;
                                // The display name is taken from the first custom attribute on the
                                // enum field, cast to EnumDescriptionAttribute. An enum value
                                // without that attribute as its first attribute would throw here.
                                string strDescName = ((EnumDescriptionAttribute)b.AnnounceType.GetType().GetField(b.AnnounceType.ToString()).GetCustomAttributes(false)[0]).Description;
                                b.AnnounceName = strDescName;
                            }
                        });
                        openingList.IsTwoStage = 1;
                        XMLHelp.SaveToXML(wzOpenListPath, openingList);

                        int innerTechnologySectionCount = openingList.BidItems.Where(b => b.AnnounceType == AnnounceType.TechnologySection).Count();
                        // When no TechnologySection item exists, a checked "密封完整性" item of type 附件
                        // is added under TechnologySection. It is saved to both the stage copy and
                        // the section-level template, so later stage folders copied from the
                        // template include it.
                        if (!(innerTechnologySectionCount > 0))
                        {
                            //默认添加“密封情况”描述备注
                            BidItem item = new BidItem();
                            item.FieldID = Guid.NewGuid().ToString();
                            item.IsCheck = true;
                            item.FieldName = "密封完整性";
                            item.FieldType = FieldType.附件;
                            item.AnnounceType = AnnounceType.TechnologySection;
                            string strAnnounceName = ((EnumDescriptionAttribute)item.AnnounceType.GetType().GetField(item.AnnounceType.ToString()).GetCustomAttributes(false)[0]).Description;
                            item.AnnounceName = strAnnounceName;
                            item.FieldTypeName = "描述/备注";
                            openingList.BidItems.Add(item);
                            XMLHelp.SaveToXML(wzOpenListPath, openingList);
                            XMLHelp.SaveToXML(mbOpenListPath, openingList);
                        }
                    }
                }
                else
                {
                    // In one-stage mode, untyped or unnamed items become TechnologyBusiness items.
                    // The list is saved to both the stage copy and the template on every load.
                    openingList.BidItems.ForEach(b =>
                    {
                        if (b.AnnounceType == AnnounceType.None || string.IsNullOrWhiteSpace(b.AnnounceName))
                        {
                            b.AnnounceType = AnnounceType.TechnologyBusiness;
                            string strDescName = ((EnumDescriptionAttribute)b.AnnounceType.GetType().GetField(b.AnnounceType.ToString()).GetCustomAttributes(false)[0]).Description;
                            b.AnnounceName = strDescName;
                        }
                    });
                    XMLHelp.SaveToXML(wzOpenListPath, openingList);
                    XMLHelp.SaveToXML(mbOpenListPath, openingList);
                }
                List<BidItem> lstBidItem = new List<BidItem>();
                // Keeps only the items whose announce type matches the stage being prepared:
                // TechnologySection or BusinessSection in two-stage mode, and TechnologyBusiness
                // otherwise.
                if (GlobalVariableEx.CurrentBidsection != null && GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
                {
                    if (bidStageType == BidStageType.TechnologySection)
                    {
                        lstBidItem = openingList.BidItems.Where(item => item.AnnounceType == AnnounceType.TechnologySection).ToList();
                    }
                    else if (bidStageType == BidStageType.BusinessSection)
                    {
                        lstBidItem = openingList.BidItems.Where(item => item.AnnounceType == AnnounceType.BusinessSection).ToList();
                    }
                }
                else
                {
                    lstBidItem = openingList.BidItems.Where(item => item.AnnounceType == AnnounceType.TechnologyBusiness).ToList();
                }

                //设置单位
                GlobalVariableEx.CurrentBidsection.Unit = "元";
                if (openingList == null || openingList.BidItems == null)
                    return;
                if (!string.IsNullOrEmpty(openingList.QuoteUnit))
                {
                    GlobalVariableEx.CurrentBidsection.Unit = openingList.QuoteUnit;
                }

                // The table has four text columns (FieldID, ShowName, FieldName, Values), filled
                // with one row per stage item in ascending SortNum order.
                DataTable dtOpenListResult = new DataTable();
                DataColumn dc = new DataColumn();
                dc.ColumnName = "FieldID";
                dc.Caption = "字段序号";
                dtOpenListResult.Columns.Add(dc);


                dc = new DataColumn();
                dc.ColumnName = "ShowName";
                dc.Caption = "显示名称";
                dtOpenListResult.Columns.Add(dc);


                dc = new DataColumn();
                dc.ColumnName = "FieldName";
                dc.Caption = "开标数据项";

                dtOpenListResult.Columns.Add(dc);


                dc = new DataColumn();
                dc.ColumnName = "Values";
                dc.Caption = "内容/值";
                dtOpenListResult.Columns.Add(dc);
                lstBidItem = lstBidItem.OrderBy(t => t.SortNum).ToList();
                foreach (BidItem item in lstBidItem)
                {
                    // A seal item gets a default answer of 完整 only when no saved answer exists
                    // under either seal field name. The new answer is keyed by the item's field
                    // name, carries the item's FieldID as RealFieldID and the company ID as
                    // BidderID, and is saved at once.
                    if (item.FieldName == "密封情况" || item.FieldName == "密封完整性")
                    {
                        int count = OpenListAllResult.Where(r => r.FieldID == "密封情况" || r.FieldID == "密封完整性").Count();
                        if (count == 0)
                        {
                            OpenListResultVM openListResult = new OpenListResultVM();
                            openListResult.FieldID = item.FieldName;
                            openListResult.Value = "完整";
                            openListResult.RealFieldID = item.FieldID;
                            openListResult.BidderID = GlobalVariableEx.CurrentUser.Companyid;
                            OpenListAllResult.Add(openListResult);
                            XMLHelp.SaveToXML(strOpenListResultPath, OpenListAllResult);
                        }
                    }

                    string strValue = string.Empty;
                    // Saved answers are looked up first by field name (FieldID == FieldName) and
                    // then by RealFieldID == the item's FieldID. When neither is found, the value
                    // is empty.
                    OpenListResultVM openListResultVM = OpenListAllResult.Where(r => r.FieldID == item.FieldName).FirstOrDefault();
                    if (openListResultVM == null)
                    {
                        openListResultVM = OpenListAllResult.Where(r => r.RealFieldID == item.FieldID).FirstOrDefault();
                        if (openListResultVM == null)
                            strValue = string.Empty;
                        else
                            strValue = openListResultVM.Value;
                    }
                    else
                    {
                        strValue = openListResultVM.Value;
                    }
                    DataRow dr = dtOpenListResult.NewRow();
                    dr["FieldID"] = item.FieldID;
                    dr["FieldName"] = item.FieldName;
                    dr["ShowName"] = item.FieldName;
                    dr["Values"] = strValue;

                    // Items not of type 附件 that have a unit show it in their display name; for
                    // example, FieldName "X" with Unit "元" gives "X【 单位:元】". Attachments always
                    // show the plain field name.
                    if (item.FieldType != FieldType.附件)
                    {
                        if (!string.IsNullOrEmpty(item.Unit))
                        {
                            dr["ShowName"] = string.Format("{0}【 单位:{1}】", item.FieldName, item.Unit);
                        }
                    }
                    dtOpenListResult.Rows.Add(dr);
                }

            }
            #endregion 获取开标一览表当前保存数据 
        }
    }
}
