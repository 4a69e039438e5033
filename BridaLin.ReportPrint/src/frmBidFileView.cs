/*
 * Shows the submitted bid PDFs of one bidder at a time in an embedded viewer control, with a
 * bidder list on the left and, for two-stage sections, a tab strip over the files. Picking a
 * bidder runs DoAction, which queries the attachments through GetBidAttFile and hands one to
 * ChangeTab. ChangeTab saves the outgoing reading position into GlobalInI.BidFilePosition,
 * resolves the local path under pdfDir\<bidder ID>, and then either loads the local file and
 * restores the position or downloads it through FrmDownload from the intranet or public FTP
 * server. currentBidder and pdfPath are shared state that ChangeTab, SetPosition, SavePosition and
 * the batch routines all read and overwrite. Batch download fetches only the files that are
 * missing locally, and save-all zips only the files that already exist on disk.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using BridaLin.Common.Utility;
using BridaLin.Base.Utility;
using BridaLin.ViewModel;
using BridaLin.IBLL;
using BridaLin.QueryDTO;
using BridaLin.Proxy.Utility;
using BridaLin.Control.Utility;
using BridaLin.Model;
using System.IO;
using Ionic.Zip;

namespace BridaLin.ReportPrint
{
    public partial class frmBidFileView : BaseUI
    {
        /// <summary>
        /// Bidders passed in by the caller; the left menu, the batch download, save-all and the
        /// comparison button all iterate this list.
        /// </summary>
        private List<BidderVM> lstBidder = null;
        /// <summary>
        /// Bidder whose files are currently shown; its ID names the local subfolder under pdfDir
        /// and filters the chapter records in SetPosition.
        /// </summary>
        private BidderVM currentBidder = null;
        /// <summary>
        /// Chapter to jump to; while it is set and records exist, SetPosition uses the chapter's
        /// page instead of the saved reading position.
        /// </summary>
        private String currentChapterID = null;
        /// <summary>
        /// Local path of the file last resolved; GetDownloadFileList, btnSaveAll_Click and
        /// DowmloadAllFile also reassign it while they scan, and SetPosition's saved-position
        /// lookup is keyed on it.
        /// </summary>
        private string pdfPath = string.Empty;

        /// <summary>
        /// PDF文件保存目录
        /// </summary>
        private string pdfDir = string.Empty;
        /// <summary>
        /// Section under evaluation; its IsTwoStage, IsUseCA, IDs and TendProjectId decide which
        /// attachments are queried and where they sit on the FTP server.
        /// </summary>
        private BidSectionVM CurrentBidSection = null;

        /// <summary>
        /// 是否多阶段招标的文件
        /// </summary>
        private bool IsTwoStage = false;
        /// <summary>
        /// 文件章节记录
        /// </summary>
        public List<FileChapterRecordVM> lstReocrd = new List<FileChapterRecordVM>();

        /// <summary>
        /// 附件
        /// </summary>
        public List<AttachmentVM> lstAtt = new List<AttachmentVM>();
        /// <summary>
        /// 文件传输信息,合并专用
        /// </summary>
        public string FileTransferInfo = string.Empty;

        /// <summary>
        /// Single search dialog instance, reused while open and reset to null when it closes so the
        /// next click builds a new one.
        /// </summary>
        private frmSearch searchDlg = null;

        /// <summary>
        /// 文件标题
        /// </summary>
        public string FileTitle = "";

        public enum OpenMode
        {
            FastMode = 1,//快速模式
            CheckMode = 2//验章模式
        }

        /// <summary>
        /// 当前文件打开方式
        /// </summary>
        private OpenMode pdfOpenMode = OpenMode.FastMode;

        /// <summary>
        /// Builds only the designer layout and never creates the PDF control, because
        /// LoadPDFControl runs only from the other constructor.
        /// </summary>
        public frmBidFileView()
        {
            InitializeComponent();
        }
        /// <param name="list">投标人列表</param>
        /// <param name="_pdfDir">PDF文件夹</param>
        /// <param name="bidderid">需要选中的投标人ID</param>
        public frmBidFileView(List<BidderVM> list, string _pdfDir, BidSectionVM bidSection, string bidderid = "", string chapter = null, List<FileChapterRecordVM> LstReocrd = null, string fileTitle = "")
        {
            InitializeComponent();
            // The viewer is created after InitializeComponent because it is added into pnlPdf,
            // which must already exist.
            LoadPDFControl();
            CurrentBidSection = bidSection;
            // The file tab strip shows only when IsTwoStage equals 1; null or any other value
            // hides it.
            if (CurrentBidSection.IsTwoStage == null || CurrentBidSection.IsTwoStage != 1)
            {
                pnlFileTab.Visible = false;
            }
            pdfDir = _pdfDir;
            lstBidder = list;
            FileTitle = fileTitle;

            // Hides the comparison button when the screen is opened for the title "投标文件（报价）".
            if (!string.IsNullOrEmpty(FileTitle) && FileTitle == "投标文件（报价）")
            {
                roundBorderButton1.Visible = false;
            }

            // Preselects the bidder whose ID matches bidderid. With no match, including the
            // default empty ID, the first bidder is used. With an empty list currentBidder stays
            // null, and the Load handler then opens nothing.
            currentBidder = this.lstBidder.Where(b => b.ID == bidderid).FirstOrDefault();
            if (currentBidder == null && lstBidder != null && lstBidder.Count > 0)
            {
                currentBidder = lstBidder[0];
            }
            currentChapterID = chapter;
            // May be null; both SetPosition overloads check for null and empty before using it.
            lstReocrd = LstReocrd;
            // Wires the menu click handlers before the Load handler triggers the first DoAction.
            SetLeftMenu();
        }

        /// <summary>
        /// 二次开标,导入的tab标记
        /// </summary>
        /// <param name="lstAtt"></param>
        private void InitTabControl(List<AttachmentVM> lstAtt)
        {
            if (lstAtt == null)
            {
                return;
            }
            // Each tab key is a short label: a title containing "技术标" or "商务标" collapses to that
            // word, and any other title is kept whole. The attachment is stored as the value that
            // comes back to ChangeTab.
            ArrayList list = new ArrayList();
            foreach (AttachmentVM att in lstAtt)
            {
                System.Collections.DictionaryEntry de = new System.Collections.DictionaryEntry();
                if (att.FileTitle.IndexOf("技术标") >= 0)
                {
                    de.Key = "技术标";
                }
                else if (att.FileTitle.IndexOf("商务标") >= 0)
                {
                    de.Key = "商务标";
                }
                else
                {
                    de.Key = att.FileTitle;
                }
                de.Value = att;
                list.Add(de);
            }

            // Detaches before attaching, so repeated calls (one per bidder selection) leave
            // exactly one ChangeTab handler.
            ucTab.ClickAction -= ChangeTab;
            ucTab.ClickAction += ChangeTab;
            ucTab.Init(list);

            // Opens the first attachment straight away; an empty list leaves the tab strip empty.
            if (lstAtt.Count > 0)
            {
                ChangeTab(lstAtt[0]);
            }
        }

        /// <summary>
        /// Takes an object because the tab control hands back the DictionaryEntry value; any value
        /// that is not an AttachmentVM closes the viewer and shows a warning.
        /// </summary>
        private void ChangeTab(object value)
        {
            try
            {
                // Records the outgoing document's position under its path before switching, so
                // that file reopens at the same place.
                var cpage = AxHWPostil1.GetCurrPagePos(1);
                if (GlobalInI.BidFilePosition.ContainsKey(AxHWPostil1.PathName))
                {
                    GlobalInI.BidFilePosition[AxHWPostil1.PathName] = cpage;
                }
                else
                {
                    GlobalInI.BidFilePosition.Add(AxHWPostil1.PathName, cpage);
                }

                // Each bidder's files live in pdfDir\<bidder ID>, created on demand.
                string bidderFolder = Path.Combine(pdfDir, currentBidder.ID);
                if (!Directory.Exists(bidderFolder)) Directory.CreateDirectory(bidderFolder);

                AttachmentVM att = value as AttachmentVM;
                if (att == null)
                {
                    AxHWPostil1.CloseDoc(0);
                    MessageBox.Show("暂无投标文件!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                //更改当前文件路径
                pdfPath = Path.Combine(bidderFolder, att.AttFileName);

                //先关闭文件
                AxHWPostil1.CloseDoc(0);

                // Local copy found: load it and restore the position without any server calls.
                if (File.Exists(pdfPath))
                {
                    //加载文件
                    AxHWPostil1.SafeInvoke(() => { AxHWPostil1.LoadFile(pdfPath); });
                    SetPosition();
                    return;
                }

                //调用Service获取文件传输信息
                var _BidSectionBLL = ContractMrg.CreateProxy<IBidSectionBLL>();
                // Fetches the section again to read its current FileTransferInfo.
                var existsBidSection = _BidSectionBLL.GetVM(CurrentBidSection.BidSectionID.ToGuid());

                string fileTransferInfo = existsBidSection.FileTransferInfo;
                // When transfer info is present and LoginType is "2", no download is attempted and
                // a missing file leaves the viewer empty.
                if (!string.IsNullOrEmpty(fileTransferInfo) && GlobalInI.LoginType == "2")
                {
                    //避免合并文件类型报错，分包是只显示开标记录表，对于包含分包
                }
                else
                {
                    FrmDownload downloadwin = null;
                    try
                    {
                        //文件较大.采用FTP方式
                        ISystemConfigBLL _SystemConfigBLL = ContractMrg.CreateProxy<ISystemConfigBLL>(EnumConnectMode.API);

                        //专线网URL
                        SystemConfigDto dto = new SystemConfigDto();
                        // Reads the intranet FTP address from system config, keyed by enterprise,
                        // module "通用" and key "FTP_Intranet".
                        dto.EnterpriseID = GlobalXml.EnterpriseID;
                        dto.Modular = "通用";
                        dto.KeyValue = "FTP_Intranet";
                        SystemConfigVM config = _SystemConfigBLL.GetSystemEncryptKey(dto);
                        string intranetUrl = config.Parameter;

                        // FileExist probes through the static FtpServerIP, so it is set before the
                        // probe and stays set for later FTP calls.
                        FtpFileUpDownload.FtpServerIP = intranetUrl;

                        // Remote path is /<TendProjectId>/<AttPath>.
                        string projectAttPath = string.Format("/{0}/{1}", CurrentBidSection.TendProjectId, att.AttPath);
                        var intranetExist = FtpFileUpDownload.FileExist(projectAttPath);
                        // Item1 false means the file is not on the intranet server, so the
                        // public-network config entry is used, or a fixed fallback address if that
                        // entry is missing. When the file is found, Item2 supplies the server URL.
                        if (!intranetExist.Item1)
                        {
                            //公网URL
                            dto = new SystemConfigDto();
                            dto.EnterpriseID = GlobalXml.EnterpriseID;
                            dto.Modular = "通用";
                            dto.KeyValue = "FTP_AliYun";
                            config = _SystemConfigBLL.GetSystemEncryptKey(dto);

                            if (config != null)
                            {
                                intranetUrl = config.Parameter;
                            }
                            else
                            {
                                intranetUrl = "ftp://203.0.113.10:21";
                            }
                        }
                        else
                        {
                            intranetUrl = intranetExist.Item2;
                        }

                        // The transfer writes to a temporary <SectionSourceID>.pdf in the bidder
                        // folder and is moved onto pdfPath on completion, so pdfPath exists only
                        // after a finished download.
                        string desFilePath = Path.Combine(bidderFolder, string.Format("{0}.pdf", att.SectionSourceID));
                        //文件较大.采用FTP方式
                        downloadwin = new FrmDownload(intranetUrl, att.AttFileName, CurrentBidSection.TendProjectId, att.AttPath, desFilePath, currentBidder.Name + "_投标文件");
                        downloadwin.StartPosition = FormStartPosition.CenterScreen;
                        downloadwin.Owner = this.FindForm();
                        // The completion callback wraps the viewer calls in SafeInvoke. Copying
                        // with overwrite and then deleting acts as a move that tolerates an
                        // existing target.
                        downloadwin.DownloadOver += new FrmDownload.DownFileOver((object sender, string fileName, string url, ref object responseData) =>
                        {
                            if (File.Exists(desFilePath))
                            {
                                File.Copy(desFilePath, pdfPath, true);
                                File.Delete(desFilePath);
                            }

                            AxHWPostil1.SafeInvoke(() =>
                            {
                                AxHWPostil1.CloseDoc(0);
                                AxHWPostil1.LoadFile(pdfPath);
                            });
                        });

                        // On a failed transfer: log the error, show the message and close the
                        // window on the UI thread, then stop the download task.
                        downloadwin.DownFileOverExceptionEvent += new FrmDownload.DownFileOverException((Exception ex) =>
                        {
                            LogHelper.WriteException(ex);
                            this.SafeInvoke(() =>
                            {
                                MessageBox.Show("文件服务器找不到该投标文件", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                if (downloadwin != null)
                                {
                                    downloadwin.Close();
                                    downloadwin.Dispose();
                                }
                            });
                            downloadwin.downTask.Stop();
                        });
                        // Blocks until the download window closes; any temporary file still
                        // present afterwards is deleted.
                        downloadwin.ShowDialog();
                        if (File.Exists(desFilePath))
                        {
                            File.Delete(desFilePath);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Config or FTP lookup failures are logged and reported to the user, and
                        // the download window is closed if it was created.
                        LogHelper.WriteException(ex);
                        MessageBox.Show("获取投标文件失败!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        if (downloadwin != null)
                        {
                            downloadwin.Close();
                            downloadwin.Dispose();
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Anything else, including the position saving at the top, is logged and the view
                // is left as it was.
                LogHelper.WriteException(ex);
            }
        }

        /// <summary>
        /// 定位批注
        /// </summary>
        public void SetPosition()
        {
            //定位查询结果,只有查看投标文件的时候才走这条
            if (!string.IsNullOrEmpty(currentChapterID) && lstReocrd != null && lstReocrd.Count > 0)
            {
                // Chapter mode: finds the record for the current bidder and chapter and opens its
                // page at offset 0,0; a record without a page number is ignored.
                FileChapterRecordVM record = lstReocrd.Where(a => a.BidderID == currentBidder.ID && a.ChapterID == currentChapterID).FirstOrDefault();
                if (record != null && record.PageNumber.HasValue)
                {
                    AxHWPostil1.GotoPosition(4, "", record.PageNumber.Value, 0, 0);
                }
            }
            else if (GlobalInI.BidFilePosition.ContainsKey(pdfPath) && !string.IsNullOrEmpty(GlobalInI.BidFilePosition[pdfPath]))
            {
                // Otherwise restores the saved position, parsed as "page,x,y": for example
                // "12,0,340" goes to page 12 at x 0, y 340. A value with any other field count is
                // ignored.
                string[] position = GlobalInI.BidFilePosition[pdfPath].Split(',');
                if (position != null && position.Count() == 3)
                {
                    int page = int.Parse(position[0]);
                    int x = int.Parse(position[1]);
                    int y = int.Parse(position[2]);
                    AxHWPostil1.GotoPosition(4, "", page, x, y);
                }
            }
        }

        /// <summary>
        /// 保存查看位置
        /// </summary>
        public void SavePosition()
        {
            // Stores the viewer's current position under the open document's PathName, replacing
            // any earlier entry; ChangeTab runs the same steps before switching files.
            var cpage = AxHWPostil1.GetCurrPagePos(1);
            string path = AxHWPostil1.PathName;
            if (GlobalInI.BidFilePosition.ContainsKey(path))
            {
                GlobalInI.BidFilePosition[path] = cpage;
            }
            else
            {
                GlobalInI.BidFilePosition.Add(path, cpage);
            }
        }

        /// <summary>
        /// 定位批注(外部调用)
        /// </summary>
        public void SetPosition(string bidderID, string chapterID)
        {
            //定位查询结果,只有查看投标文件的时候才走这条
            if (!string.IsNullOrEmpty(chapterID) && lstReocrd != null && lstReocrd.Count > 0)
            {
                // Sets the chapter and bidder first so that DoAction, through ChangeTab and
                // SetPosition, already applies the chapter page when it opens the bidder's first
                // file.
                currentChapterID = chapterID;
                currentBidder = lstBidder.Where(a => a.ID == bidderID).FirstOrDefault();
                // Highlights the bidder in the left menu, then reloads that bidder's attachment
                // list.
                ucLeft1.ChoseItem(currentBidder.Name);
                DoAction(OperationMenuType.BidderList, currentBidder);

                FileChapterRecordVM recordVM = lstReocrd.Where(a => a.BidderID == bidderID && a.ChapterID == chapterID).FirstOrDefault();

                //投标文件选择tab
                if (recordVM != null && lstAtt != null && lstAtt.Count >= 1)
                {
                    // For multi-file bidders, selects the tab whose attachment ID equals the
                    // record's FileID.
                    AttachmentVM att = lstAtt.Where(a => a.ID == recordVM.FileID).FirstOrDefault();
                    if (att != null)
                    {
                        ucTab.ChoseItem(att);
                    }
                }

                if (recordVM != null && recordVM.PageNumber.HasValue)
                {
                    // Jumps to the record's page in whatever document is loaded after the tab
                    // selection.
                    AxHWPostil1.GotoPosition(4, "", recordVM.PageNumber.Value, 0, 0);
                }
            }
            else if (GlobalInI.BidFilePosition.ContainsKey(pdfPath) && !string.IsNullOrEmpty(GlobalInI.BidFilePosition[pdfPath]))
            {
                // Without a chapter, falls back to the saved position of pdfPath, exactly as
                // SetPosition() does.
                string[] position = GlobalInI.BidFilePosition[pdfPath].Split(',');
                if (position != null && position.Count() == 3)
                {
                    int page = int.Parse(position[0]);
                    int x = int.Parse(position[1]);
                    int y = int.Parse(position[2]);
                    AxHWPostil1.GotoPosition(4, "", page, x, y);
                }
            }
        }

        /// <summary>
        /// Creates the viewer control in code, docks it to fill pnlPdf and restores its OcxState
        /// from the form's resources.
        /// </summary>
        private void LoadPDFControl()
        {
            this.SafeInvoke(() =>
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBidFileView));
                this.AxHWPostil1 = new AxHWTDPOSTILLib.AxHWTDPostil();
                ((System.ComponentModel.ISupportInitialize)(this.AxHWPostil1)).BeginInit();
                this.AxHWPostil1.Enabled = true;
                this.AxHWPostil1.Size = this.pnlPdf.ClientSize;
                this.AxHWPostil1.Name = "AxHWPostil1";
                // OcxState is assigned between BeginInit and EndInit, the usual order for an
                // ActiveX host to take a stored state.
                this.AxHWPostil1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("AxHWPostil1.OcxState")));
                this.AxHWPostil1.TabIndex = 4;
                this.AxHWPostil1.Visible = true;
                this.AxHWPostil1.Dock = DockStyle.Fill;
                this.pnlPdf.Controls.Add(this.AxHWPostil1);
                ((System.ComponentModel.ISupportInitialize)(this.AxHWPostil1)).EndInit();
                // The viewer's own toolbar and default menu are switched off; this screen's
                // buttons replace them.
                AxHWPostil1.ShowToolBar = 0;

                AxHWPostil1.ShowDefMenu = 0;
            });
        }

        private void SetLeftMenu()
        {
            try
            {
                #region 投标人菜单
                // Each menu entry pairs a bidder's name (shown) with its BidderVM (passed back to
                // DoAction).
                ArrayList list = new ArrayList();
                foreach (var bidder in lstBidder)
                {
                    System.Collections.DictionaryEntry de = new System.Collections.DictionaryEntry();
                    de.Key = bidder.Name;
                    de.Value = bidder;
                    list.Add(de);
                }
                // Detaches before attaching so DoAction is registered once.
                ucLeft1.ClickAction -= DoAction;
                ucLeft1.ClickAction += new Action<OperationMenuType, object>(DoAction);
                ucLeft1.HeadText("投标人列表");
                ucLeft1.Init(OperationMenuType.BidderList, list);
                // Attached without a detach; SetLeftMenu runs only from the constructor, so this
                // handler is added once.
                ucLeft1.DownAllFile += new ucLeft.downAllFile(ucLeft1_DownAllFile);
                #endregion



            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }

        private void ucLeft1_DownAllFile(object obj, EventArgs args)
        {
            MultiDownFile();
        }

        private void frmBidFileView_Load(object sender, EventArgs e)
        {
            // Runs the initial DoAction through SafeInvoke from a pool thread instead of directly
            // inside the Load handler.
            TaskFactory factory = new TaskFactory();
            factory.StartNew(() =>
            {
                this.SafeInvoke(() =>
                {
                    if (currentBidder != null)
                    {
                        DoAction(OperationMenuType.BidderList, currentBidder);
                    }
                });
            });
        }

        private void DoAction(OperationMenuType menuType, object key)
        {
            try
            {
                switch (menuType)
                {
                    #region 投标人列表
                    case OperationMenuType.BidderList:
                        // A BidderVM key replaces currentBidder; any other key keeps the current
                        // bidder and reloads its files.
                        if (key is BidderVM)
                        {
                            currentBidder = key as BidderVM;
                        }

                        if (currentBidder != null)
                        {
                            // Passes FileTitle, so a screen opened for a specific title lists only
                            // those files when the section uses CA.
                            lstAtt = GetBidAttFile(null, FileTitle);
                            // No files: close any open document so the previous bidder's PDF is
                            // not left showing.
                            if (lstAtt.Count == 0)
                            {
                                AxHWPostil1.SafeInvoke(() => {
                                    AxHWPostil1.CloseDoc(0); });
                                return;
                            }

                            // Two-stage sections rebuild the tab strip, which opens the first
                            // file; other sections open the first attachment directly.
                            if (CurrentBidSection.IsTwoStage == 1)
                            {
                                InitTabControl(lstAtt);
                            }
                            else
                            {
                                ChangeTab(lstAtt[0]);
                            }
                        }
                        break;
                    #endregion
                    default: break;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }

        /// <summary>
        /// 根据投标人获取投标文件
        /// </summary>
        /// <param name="bidderParm">为空时默认取currentBidder</param>
        /// <param name="fileTitle">为空时，默认查询封装的投标文件</param>
        private List<AttachmentVM> GetBidAttFile(BidderVM bidderParm = null, String fileTitle = "")
        {
            // Falls back to currentBidder when no bidder is passed.
            BidderVM bidder = currentBidder;
            if (bidderParm != null)
            {
                bidder = bidderParm;
            }
            List<AttachmentVM> lstAtt = new List<AttachmentVM>();
            // With IsUseCA equal to 1, the files come from IBidFileKeysBLL and an empty title
            // defaults to "投标文件". Two-stage sections ignore the title and fetch the technical
            // file, then the commercial file, keeping only rows with IsImportSuccess 1, so
            // technical files come first in the list.
            if (CurrentBidSection.IsUseCA == 1)
            {
                if (string.IsNullOrEmpty(fileTitle))
                {
                    fileTitle = "投标文件";
                }
                if (CurrentBidSection.IsTwoStage == 1)
                {
                    List<AttachmentVM> atts1 = ContractMrg.CreateProxy<IBidFileKeysBLL>().GetFileListBySectinID(new AttachmentDto()
                    {
                        BidderID = bidder.ID,
                        BidSectionID = CurrentBidSection.BidSectionID,
                        SectionSourceID = CurrentBidSection.SectionSourceID,
                        FileType = (int)AttFileType.投标文件,
                        FileTitle = "投标文件（技术标）"
                    });

                    List<AttachmentVM> atts2 = ContractMrg.CreateProxy<IBidFileKeysBLL>().GetFileListBySectinID(new AttachmentDto()
                    {
                        BidderID = bidder.ID,
                        BidSectionID = CurrentBidSection.BidSectionID,
                        SectionSourceID = CurrentBidSection.SectionSourceID,
                        FileType = (int)AttFileType.投标文件,
                        FileTitle = "投标文件（商务标）"
                    });

                    atts1 = atts1.Where(item => item.IsImportSuccess == 1).ToList();
                    atts2 = atts2.Where(item => item.IsImportSuccess == 1).ToList();

                    lstAtt.AddRange(atts1);
                    lstAtt.AddRange(atts2);
                }
                else
                {
                    lstAtt = ContractMrg.CreateProxy<IBidFileKeysBLL>().GetFileListBySectinID(new AttachmentDto()
                    {
                        BidderID = bidder.ID,
                        BidSectionID = CurrentBidSection.BidSectionID,
                        SectionSourceID = CurrentBidSection.SectionSourceID,
                        FileType = (int)AttFileType.投标文件,
                        FileTitle = fileTitle
                    });
                }
            }
            else
            {
                // Without CA the files come from IEvalBidBLL. Both BidSectionID and
                // SectionSourceID are sent as SectionSourceID, and fileTitle is not used.
                lstAtt = ContractMrg.CreateProxy<IEvalBidBLL>().GetBidderAttFileList(new AttachmentDto()
                {
                    BidderID = bidder.ID,
                    BidSectionID = CurrentBidSection.SectionSourceID,
                    SectionSourceID = CurrentBidSection.SectionSourceID,
                    FileType = (int)AttFileType.投标文件
                });
            }

            return lstAtt;
        }

        private void frmBidFileView_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves the open file's reading position so it reopens at the same place.
            SavePosition();
        }

        /// <summary>
        /// 下载全部文件（旧）
        /// </summary>
        private void DowmloadAllFile()
        {
            // The worker body wraps the whole loop in SafeInvoke, so the loop and each modal
            // download window run on the UI thread, one bidder after another.
            System.ComponentModel.BackgroundWorker worker = new System.ComponentModel.BackgroundWorker();
            worker.DoWork += new System.ComponentModel.DoWorkEventHandler(
                (object sender, System.ComponentModel.DoWorkEventArgs e) =>
                {
                    try
                    {
                        this.SafeInvoke(() =>
                        {
                            foreach (BidderVM _bidder in lstBidder)
                            {
                                List<AttachmentVM> lstAtt = GetBidAttFile(_bidder);

                                if (lstAtt.Count == 0) continue;

                                string _bidderFolder = Path.Combine(pdfDir, _bidder.ID);

                                if (!Directory.Exists(_bidderFolder)) Directory.CreateDirectory(_bidderFolder);

                                // Only each bidder's first attachment is considered, and files
                                // already on disk are skipped.
                                AttachmentVM att = lstAtt[0];
                                if (att == null)
                                {
                                    MessageBox.Show("暂无投标文件!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    continue;
                                }

                                //更改当前文件路径
                                pdfPath = Path.Combine(_bidderFolder, att.AttFileName);
                                if (File.Exists(pdfPath))
                                {
                                    continue;
                                }

                                FrmDownload downloadwin = null;
                                try
                                {
                                    //调用Service获取文件传输信息
                                    ISystemConfigBLL _SystemConfigBLL = ContractMrg.CreateProxy<ISystemConfigBLL>(EnumConnectMode.API);

                                    //专线网URL
                                    SystemConfigDto dto = new SystemConfigDto();
                                    dto.EnterpriseID = GlobalXml.EnterpriseID;
                                    dto.Modular = "通用";
                                    dto.KeyValue = "FTP_Intranet";
                                    SystemConfigVM config = _SystemConfigBLL.GetSystemEncryptKey(dto);
                                    string intranetUrl = config.Parameter;

                                    string tendProjectID = CurrentBidSection.TendProjectId;
                                    string name = _bidder.Name + "_投标文件";
                                    // Downloads straight onto pdfPath using the intranet URL only,
                                    // with no public-network fallback.
                                    downloadwin = new FrmDownload(intranetUrl, att.AttFileName, tendProjectID, att.AttPath, pdfPath, name);
                                    downloadwin.StartPosition = FormStartPosition.CenterScreen;
                                    downloadwin.Owner = this;

                                    downloadwin.ShowDialog();

                                    downloadwin.Close();
                                    downloadwin.Dispose();
                                }
                                catch (Exception ex)
                                {
                                    LogHelper.WriteException(ex);
                                    if (downloadwin != null)
                                    {
                                        downloadwin.Close();
                                        downloadwin.Dispose();
                                    }
                                }
                            }
                        });
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteException(ex);
                    }
                });
            worker.RunWorkerAsync();
        }

        private List<AttachmentVM> GetDownloadFileList()
        {
            // Collects, across all bidders, the attachments missing from pdfDir\<bidder ID>,
            // creating the folders and stamping each attachment with its bidder's ID.
            List<AttachmentVM> downFileList = new List<AttachmentVM>();
            foreach (var bidder in lstBidder)
            {
                List<AttachmentVM> lstAtt = GetBidAttFile(bidder);

                if (lstAtt.Count == 0) continue;

                string _bidderFolder = Path.Combine(pdfDir, bidder.ID);

                if (!Directory.Exists(_bidderFolder)) Directory.CreateDirectory(_bidderFolder);

                foreach (var att in lstAtt)
                {
                    att.BidderID = bidder.ID;
                    if (att == null)
                    {
                        continue;
                    }

                    //更改当前文件路径
                    pdfPath = Path.Combine(_bidderFolder, att.AttFileName);
                    if (File.Exists(pdfPath))
                    {
                        continue;
                    }

                    downFileList.Add(att);
                }
            }

            return downFileList;
        }

        /// <summary>
        /// 批量下载投标文件
        /// </summary>
        private void MultiDownFile()
        {
            try
            {
                // Only missing files are listed; when every file is already local, no window is
                // shown.
                var downloadList = GetDownloadFileList();

                if (downloadList.Count > 0)
                {
                    //调用Service获取文件传输信息
                    ISystemConfigBLL _SystemConfigBLL = ContractMrg.CreateProxy<ISystemConfigBLL>(EnumConnectMode.API);

                    //专线网URL
                    SystemConfigDto dto = new SystemConfigDto();
                    dto.EnterpriseID = GlobalXml.EnterpriseID;
                    dto.Modular = "通用";
                    dto.KeyValue = "FTP_Intranet";
                    SystemConfigVM config = _SystemConfigBLL.GetSystemEncryptKey(dto);
                    // The batch window receives the intranet URL only.
                    string intranetUrl = config.Parameter;

                    // FrmDownloadEx takes the whole file list plus the bidders and
                    // pdfDir for the target folders.
                    var win = new FrmDownloadEx(intranetUrl, CurrentBidSection.TendProjectId, downloadList, lstBidder, pdfDir, AttFileType.投标文件);
                    win.DownFileOverExceptionEvent += new FrmDownloadEx.DownFileOverException((Exception ex) =>
                    {
                        LogHelper.WriteException(ex);
                    });
                    win.Owner = this;
                    win.ShowDialog();

                }
            }
            catch (Exception ex)
            {
                // Any failure, including a config lookup error, is logged and this form is closed.
                LogHelper.WriteException(ex);
                if (this != null)
                {
                    this.Close();
                    this.Dispose();
                }
            }
        }

        #region 文件查找
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Reuses the open dialog; it is shown modeless, so the user can keep reading while
            // searching.
            if (searchDlg == null)
            {
                searchDlg = new frmSearch();
                searchDlg.SearchTextEvt += new Action<string>(SearchDlg_SearchTextEvt);
                searchDlg.FormClosed += new FormClosedEventHandler(SearchDlg_FormClosed);
            }

            searchDlg.StartPosition = FormStartPosition.CenterScreen;
            searchDlg.Show();
            searchDlg.BringToFront();
        }
        #endregion

        private void SearchDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            searchDlg = null;
        }

        /// <summary>
        /// 搜索文件
        /// </summary>
        private void SearchDlg_SearchTextEvt(string obj)
        {
            //按全文查找
            AxHWPostil1.SearchText(obj, 1, 1);
        }

        private void btnWritePen_Click(object sender, EventArgs e)
        {
            // Does nothing when no document is open.
            if (AxHWPostil1.IsOpened() == 0) return;
            // The button text holds the toggle state: "批注" switches pen mode on, and any other
            // text ends it.
            if (btnWritePen.Text == "批注")
            {
                btnWritePen.Text = "取消批注";
                AxHWPostil1.RunCommand(0, (int)EnumAxHWSPostilWPSCmdID.ID_WritePen, 0);
            }
            else
            {
                // Leaving pen mode saves the position, closes with CloseDoc(1) where the other
                // switches use 0, reloads the same path and restores the position, so the reloaded
                // file opens at the same place.
                btnWritePen.Text = "批注";
                SavePosition();
                string path = AxHWPostil1.PathName;
                AxHWPostil1.CloseDoc(1);
                AxHWPostil1.LoadFile(path);
                SetPosition();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnSaveAll_Click(object sender, EventArgs e)
        {
            // Maps each local file path to its bidder's name, and only files already downloaded
            // are included. Two attachments resolving to the same path would make Add throw.
            Dictionary<string, string> BidFileList = new Dictionary<string, string>();
            foreach (BidderVM _bidder in lstBidder)
            {
                List<AttachmentVM> lstAtt = GetBidAttFile(_bidder);
                string _bidderFolder = Path.Combine(pdfDir, _bidder.ID);
                foreach (var att in lstAtt)
                {
                    att.BidderID = _bidder.ID;
                    if (att == null)
                    {
                        continue;
                    }
                    if (att.AttFileName == null) continue;
                    //更改当前文件路径
                    pdfPath = Path.Combine(_bidderFolder, att.AttFileName);
                    if (File.Exists(pdfPath))
                    {
                        BidFileList.Add(pdfPath, _bidder.Name);
                    }
                }
            }
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.RestoreDirectory = true;
            // The default archive name is the section name plus number, with "*" turned into "X",
            // the characters \ / | < > " ? removed, and "投标文件" appended. For example, name "A*B"
            // with number "01" gives "AXB01投标文件".
            dialog.FileName = (CurrentBidSection != null ? CurrentBidSection.BidSectionName + CurrentBidSection.BidSectionNum : string.Empty).Replace("*", "X").Replace(@"\", "").Replace("/", "").Replace(@"|", "").Replace(@"<", "").Replace(@">", "").Replace("\"", "").Replace("?", "") + "投标文件";
            dialog.Filter = "zip (*.zip)|*.zip";

            if (dialog.ShowDialog() != DialogResult.OK) return;
            try
            {
                // frmWaiting runs the DoAction delegate with a BackgroundWorker and is given 30 *
                // 1000 (30 000); one progress message is reported before zipping.
                frmWaiting frm = new frmWaiting(true, 30 * 1000);
                frm.DoAction += new System.Action<System.ComponentModel.BackgroundWorker>((System.ComponentModel.BackgroundWorker bkw) =>
                {
                    bkw.ReportProgress(0, "正在压缩文件,请稍等...");

                    // Entry names are encoded as UTF-8.
                    using (ZipFile zip = new ZipFile(System.Text.Encoding.UTF8))
                    {
                        foreach (KeyValuePair<string, string> pair in BidFileList)
                        {
                            // Files deleted since the scan are skipped.
                            if (!File.Exists(pair.Key)) continue;
                            // AddFile's second argument is the folder inside the archive, so each
                            // bidder's files land in a folder named after that bidder.
                            ZipEntry entry = zip.AddFile(pair.Key, pair.Value);
                            entry.Comment = "添加文件" + pair.Key;
                        }

                        //添加ZIP注释
                        zip.Comment = string.Format("保存时间" + DateTime.Now.ToString(), System.Net.Dns.GetHostName());

                        //调用生成Zip文件函数
                        zip.Save(dialog.FileName);
                    }
                });
                // Blocks until the worker finishes.
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                BridaLin.Base.Utility.MessageBoxWin.Show("保存失败");
            }
        }

        private void radBtnFastMode_Click(object sender, EventArgs e)
        {
        }

        private void radBtnCheckMode_Click(object sender, EventArgs e)
        {
        }

        private void roundBorderButton1_Click(object sender, EventArgs e)
        {
            // With fewer than three bidders in a single-stage section, the comparison view opens
            // directly for all bidders with 0 as the last argument. Otherwise the user first picks
            // the bidders, and the selector's isTecOrBiness value is passed through.
            if (lstBidder.Count < 3 && CurrentBidSection.IsTwoStage != 1)
            {
                frmBidFilesCheckView frm = new frmBidFilesCheckView(lstBidder,pdfDir, CurrentBidSection.IsTwoStage,0);
                // Comparison windows are modeless, so several can be open beside this screen.
                frm.Show();
            }
            else
            {
                frmSelectBidder frm = new frmSelectBidder(lstBidder, CurrentBidSection.IsTwoStage);
                frm.ShowDialog();
                //0：技术标 1：商务标 
                if (frm.DialogResult == DialogResult.OK)
                {
                    // An empty selection stops with a message.
                    if (frm.lstBidder == null || frm.lstBidder.Count <= 0)
                    {
                        MessageBox.Show("未选择投标人！");
                        return;
                    }
                    frmBidFilesCheckView frmView = new frmBidFilesCheckView(frm.lstBidder,pdfDir, CurrentBidSection.IsTwoStage, frm.isTecOrBiness);
                    frmView.Show();
                }
            }
        }
    }
}
