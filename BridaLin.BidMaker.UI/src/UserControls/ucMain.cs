/*
 * Hosts the bidder's main workspace. The constructor shows the project number and name, reloads
 * the opening-list flags for the current bid section and starts a one-second timer and a
 * five-minute timer. It also relabels the import, export and check buttons for prequalification
 * sections, builds the step nodes and moves any staged rar or zip attachment into the bid file
 * list. Button and page-event handlers swap pages inside panelContent, usually clearing it first
 * and marking a level-one step finished through FinishSysNode. A separate timer polls the server
 * for remote bid opening and, once it has started, shows plButtonList and tries to launch the
 * video conference client. Most state is shared through GlobalVariableEx: the current project, bid
 * section and user, and the system node list.
 */
using CSharp.Common;
using DevExpress.Utils.Design;
using BridaLin.Base.Utility;
using BridaLin.Common.Utility;
using BridaLin.Interface.Utility;
using BridaLin.Model;
using BridaLin.Proxy.Utility;
using BridaLin.QueryDTO;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BridaLin.Model.Word;
using BridaLin.ViewModel;
using BridaLin.BidMaker.UI.Ctls;
using BridaLin.IBLL;

namespace BridaLin.BidMaker.UI.UserControls
{
    public partial class ucMain : UserControl
    {
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panelCheck;
        private System.Windows.Forms.Panel panelContent;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.PictureBox imageClock;
        private System.Windows.Forms.Label lblCurrentTime;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panelCountDown;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel plButtonList;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label lblProjectName;
        private System.Windows.Forms.Panel panelNodes;
        private BridaLin.Base.Utility.ImageButton btnCheckTenderFile;
        private BridaLin.Base.Utility.ImageButton btnImportBidFile;
        private BridaLin.Base.Utility.ImageButton btnExportBidFile;

        private System.ComponentModel.IContainer components = null;

        SystemNodeVM CurrentNodeVM = null;

        /// <summary>
        /// 监控远程开评标  定时器
        /// </summary>
        private System.Windows.Forms.Timer BidderRemoteBidTimer = null;

        /// <summary>
        /// Set after the first failed conference launch, so the install prompt appears only once
        /// while polling goes on.
        /// </summary>
        private bool IsHSTToolInstalled = false;

        /// <summary>
        /// Width of the step node page, recorded whenever ucUpload_revertSuccess rebuilds that
        /// page.
        /// </summary>
        private int nodePageWidth = 0;

        /// <summary>
        /// Globals must already hold the current bid section, because the opening-list path, the
        /// prequalification check and RarFileReset all read it. InitSysNode runs before
        /// RarFileReset, and the import and export flags are switched on last.
        /// </summary>
        public ucMain()
        {
            InitializeComponent();

            //项目名称
            if (GlobalVariableEx.CurrentProject != null)
            {
                // Stays empty when the project number equals the section number, so the label
                // reads 【No】Name. Otherwise, for example, project P1 with section S2 gives
                // 【P1/S2】Name.
                string BidSectionNumStr = "";

                if (GlobalVariableEx.CurrentProject.TendProjectNo != GlobalVariableEx.CurrentProject.BidSectionNum)
                {
                    BidSectionNumStr = "/" + GlobalVariableEx.CurrentProject.BidSectionNum;
                }

                lblProjectName.Text = "【" + GlobalVariableEx.CurrentProject.TendProjectNo + BidSectionNumStr + "】" + GlobalVariableEx.CurrentProject.TendProjectName;

                
            }

            // Opening-list XML kept under the section's temp folder. When it is present, its
            // equipment and engineering clearing flags are copied onto the current bid section.
            string JsPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "OpenList.xml");

            if (File.Exists(JsPath))
            {
                OpeningList openlist = XMLHelp.LoadFromXml<OpeningList>(JsPath);

                GlobalVariableEx.CurrentBidsection.IsEquipmentClear = openlist.IsEquipmentClear;
                GlobalVariableEx.CurrentBidsection.IsEngineeringClear = openlist.IsEngineeringClear;

                // With equipment clearing on, EquipClearDAL.AlterColumn runs every time this
                // control is constructed.
                if (GlobalVariableEx.CurrentBidsection.IsEquipmentClear == true)
                {
                    EquipClearDAL equipClearDAL = new EquipClearDAL();
                    equipClearDAL.AlterColumn();

                }

            }


            // timer1 ticks every second and timer2 every 5 × 60 × 1000 = 300000 ms. Both handlers
            // are attached and both timers started here, as soon as the control is built.
            timer1.Tick += new EventHandler(timer1_Tick);
            timer1.Interval = 1000;
            timer1.Start();

            timer2.Tick += new EventHandler(timer2_Tick);
            timer2.Interval = 5 * 60 * 1000;
            timer2.Start();

            // The remote-presentation timer polls every 5 seconds; ucMain_Load starts it once the
            // opening time has passed.
            BidderRemoteBidTimer = new System.Windows.Forms.Timer(this.components);
            BidderRemoteBidTimer.Tick += new EventHandler(BidderRemoteBidTimer_Tick);
            BidderRemoteBidTimer.Interval = 5 * 1000;

            // IsPrePart is held as a string, and "1" marks a prequalification section. Its three
            // buttons drop their images, switch to a 14-pixel font and take longer captions.
            // Import and export each grow 50 pixels wider to fit, and export also shifts 40 pixels
            // right.
            if (GlobalVariableEx.CurrentBidsection.IsPrePart == "1")
            {
                btnImportBidFile.Font = new Font("宋体", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
                btnExportBidFile.Font = new Font("宋体", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
                btnCheckTenderFile.Font = new Font("宋体", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));

                this.btnImportBidFile.Image = null;
                this.btnImportBidFile.Text = "导入资格预审申请文件";
                this.btnImportBidFile.Width += 50;
                this.btnImportBidFile.Location = new Point(this.btnImportBidFile.Location.X, this.btnImportBidFile.Location.Y);
                this.btnExportBidFile.Image = null;
                this.btnExportBidFile.Width += 50;
                this.btnExportBidFile.Text = "导出资格预审申请文件";
                this.btnExportBidFile.Location = new Point(this.btnExportBidFile.Location.X + 40, this.btnExportBidFile.Location.Y);
                this.btnCheckTenderFile.Image = null;
                this.btnCheckTenderFile.Text = "资格预审文件";
        
            }

            // RarFileReset catches and logs its own errors behind a tip, so the page still
            // finishes loading if the archive step fails.
            InitSysNode();
            RarFileReset();

            // Both toolbar flags are set back to enabled on every construction;
            // UcUpload_OpenRemoteEvent is where they are turned off.
            GlobalVariableEx.ImportButtonEnabled = true;
            GlobalVariableEx.ExportButtonEnabled = true;

        }

        /// <summary>
        /// RAR文件处理
        /// </summary>
        private void RarFileReset()
        {
            try
            {
                // All paths hang off DocumentTemp/<bidSectionID>. Second-bid sections (IsSecondBid
                // == 1) use TechBid and TechnologySection, all others BasicBid and
                // OneStageSection.
                string paths = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID);

                string BidFileCretPath = Path.Combine(paths, "BidFilesCreate");
                string FileObjPath = Path.Combine(BidFileCretPath, "BasicBid");

                if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
                {
                    FileObjPath = Path.Combine(BidFileCretPath, "TechBid");
                }

                // RarXml is a staging folder. While it exists and holds BidFileList.xml, that
                // list's first entry names an archive sitting in the section root, waiting to be
                // moved into the real file list.
                string RarPath = Path.Combine(paths, "BidFiles", "RarXml");
                string BidFileListPath;
                if (Directory.Exists(RarPath))
                {
                    BidFileListPath = Path.Combine(paths, "BidFiles", "OneStageSection");
                    if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
                    {
                        BidFileListPath = Path.Combine(paths, "BidFiles", "TechnologySection");
                    }

                    //获取BidFileLst
                    string BidFileListXmlPath = Path.Combine(BidFileListPath, "BidFileList.xml");
                    BidFileList listobj = XMLHelp.LoadFromXml<BidFileList>(BidFileListXmlPath);

                    string RarXmlPath = Path.Combine(RarPath, "BidFileList.xml");
                    if (File.Exists(RarXmlPath))
                    {
                        //有rar或者zip格式的文件
                        if (listobj.lstBidFileAttr.Where(bid => bid.FileName.ToLower().Contains(".rar") || bid.FileName.ToLower().Contains(".zip")).Count() == 0)
                        {

                            BidFileList RarBidLst = XMLHelp.LoadFromXml<BidFileList>(RarXmlPath);
                            BidFileAttr RarAttr = RarBidLst.lstBidFileAttr.FirstOrDefault();

                            // The original name is kept for locating the source. For second-bid
                            // sections the listed and target name gains the (一阶段) prefix, so a.zip
                            // becomes (一阶段)a.zip.
                            string RarName = RarAttr.FileName;
                            if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1) RarAttr.FileName = "(一阶段)" + RarAttr.FileName;

                            string RarTargetPath = Path.Combine(BidFileListPath, RarAttr.FileName);

                            RarAttr.SortNumber = 99;

                            string RarSourcePath = RarAttr.FilePath;
                            // The path stored in the staging XML is replaced, so the source is
                            // always the section root plus the original name.
                            RarSourcePath = Path.Combine(paths, RarName);

                            // Without the source archive nothing is copied or deleted, and the
                            // staging folder stays in place for a later attempt.
                            if (!File.Exists(RarSourcePath))
                            {
                                MessageBoxWin.ShowTip("未找到附件文件，请从列表中点击重新编制进入！", ConfirmButtonType.Ok);
                                return;
                            }

                            // Older archives in the list folder are deleted first, because
                            // File.Copy without the overwrite flag throws when the target already
                            // exists.
                            DirectoryInfo dirinfo = new DirectoryInfo(BidFileListPath);
                            foreach (var file in dirinfo.GetFiles())
                            {
                                if (file.Extension.ToLower() == ".rar" || file.Extension.ToLower() == ".zip") File.Delete(file.FullName);
                            }

                            File.Copy(RarSourcePath, RarTargetPath);

                            RarAttr.FilePath = RarTargetPath;
                            listobj.lstBidFileAttr.Add(RarAttr);

                            // The same archive is also copied into the BidFilesCreate subfolder
                            // when that folder exists, again after clearing any archives already
                            // there.
                            if (Directory.Exists(FileObjPath))
                            {
                                DirectoryInfo dirinfoObj = new DirectoryInfo(FileObjPath);
                                foreach (var file in dirinfoObj.GetFiles())
                                {
                                    if (file.Extension.ToLower() == ".rar" || file.Extension.ToLower() == ".zip") File.Delete(file.FullName);
                                }

                                File.Copy(RarSourcePath, Path.Combine(FileObjPath, RarAttr.FileName));
                            }

                            // Cleanup comes only after both copies. The staging files and folder
                            // go first, then the source archive, and the updated list is saved
                            // last.
                            DirectoryInfo olddirinfo = new DirectoryInfo(RarPath);
                            foreach (var file in olddirinfo.GetFiles())
                            {
                                File.Delete(file.FullName);
                            }

                            Directory.Delete(RarPath);
                            File.Delete(RarSourcePath);
                            XMLHelp.SaveToXML(BidFileListXmlPath, listobj);

                        }
                    }
                }

                
         

                //删除工具栏目下的RAR文件
                if (Directory.Exists(BidFileCretPath))
                {
                    // Runs whether or not staging happened. At most one archive lying directly in
                    // BidFilesCreate is removed (the first one found), and subfolders are left
                    // alone.
                    DirectoryInfo dirinfo = new DirectoryInfo(BidFileCretPath);
                    FileInfo[] Files = dirinfo.GetFiles();

                    FileInfo OldFile = Files.Where(f => f.Extension.ToLower() == ".rar" || f.Extension.ToLower() == ".zip").FirstOrDefault();

                    if (OldFile != null) { 
                        if (File.Exists(OldFile.FullName))
                        {
                            File.Delete(OldFile.FullName);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception in the steps above lands here. The user is told to reopen editing
                // from the list, and the exception is logged.
                MessageBoxWin.ShowTip("附件文件出现问题，请从列表中点击重新编制进入！", ConfirmButtonType.Ok);
                LogHelper.WriteException(ex);
            }
        }

        /// <summary>
        /// Raised by the home button with null EventArgs; without a subscriber the button does
        /// nothing at all.
        /// </summary>
        public event Action<object, EventArgs> GoHomePage;

        /// <summary>
        /// 监控远程开评标委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BidderRemoteBidTimer_Tick(object sender, EventArgs e)
        {
            // Polling is skipped while no user is logged in, because the request needs the user's
            // company id.
            if (GlobalVariableEx.CurrentUser == null)
            {
                return;
            }

            // Each tick creates a new proxy and asks the record service whether remote opening is
            // on for this section, company and prequalification flag.
            var recorder = ContractMrg.CreateProxy<IRecordBLL>();

            BidderRemoteBidDto dto = new BidderRemoteBidDto();
            dto.BidSectionID = GlobalVariableEx.CurrentBidsection.bidSectionID;
            dto.EnterpriseID = GlobalVariableEx.CurrentUser.Companyid;
            dto.IsPrePart = GlobalVariableEx.CurrentBidsection.IsPrePart.ToInt32();

            var bidderRecordVM = recorder.GetBidderRemoteBidInfo(dto);
            // IsRemoteBid is nullable, and only a value of 1 counts as started. A null reply
            // changes nothing, while any other reply hides the button list.
            if (bidderRecordVM != null && bidderRecordVM.IsRemoteBid != null && bidderRecordVM.IsRemoteBid == 1)
            {
                this.SafeInvoke(() =>
                {
                    LoadBidderRemoteBidButton();
                    plButtonList.Visible = true;
                });

                UserInfoVM user = new UserInfoVM();

                #region 应急 因为enmu类型错误  所以错误在这里更改
                user.UserGroup = 5;
                #endregion

                // The bidder name returned by the server becomes the user code for joining the
                // conference, with the group fixed at 5.
                user.UserCode = bidderRecordVM.BidderName;
                bool result = HSTServiceHelper.Instance().AutoRunHSTVideoConferencing(user, false);
                // A successful launch stops polling for good. A failed one leaves the timer
                // running, so the next tick tries again.
                if (result)
                {
                    //这个只执行一次

                    BidderRemoteBidTimer.Stop();

                }


                // The install prompt with its download is shown at most once per control instance,
                // on the first failed launch. The flag only records that the prompt was shown.
                if (!result && !IsHSTToolInstalled)
                {
                    IsHSTToolInstalled = true;
                    MessageBoxWin.ShowTip("请先下载文件,解压并安装好视通云会议系统！", ConfirmButtonType.Ok, this.FindForm(), "http://toolcdn.vendor.example/tools/FMDesktop.rar");
                }

            }
            else if (bidderRecordVM != null)
            {
                this.SafeInvoke(() =>
                {
                    plButtonList.Visible = false;
                });
            }
        }

        int stage = 0;

        /// <summary>
        /// Step node page created by ucUpload_revertSuccess; its ClickEvent is routed to
        /// nodepage_ClickEvent.
        /// </summary>
        ucNodePage nodePage = null;

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // Keeps the project label centred horizontally. For example, a 1000-pixel control with
            // a 400-pixel label puts it at x = 300, while its y is left as it was.
            var centerX = (int)(0.5 * (Width - this.lblProjectName.Width));
            var Y = this.lblProjectName.Location.Y;
            this.lblProjectName.Location = new Point(centerX, Y);

        }

        /// <summary>
        /// 设置倒计时控件的值
        /// </summary>
        /// <param name="control"></param>
        /// <param name="str"></param>
        private void SetlblTimeText(System.Windows.Forms.Control control, string str)
        {
            // The passed control is used only for SafeInvoke; the label, tooltip and panel changed
            // are always this control's own. Errors are logged, not rethrown.
            control.SafeInvoke(() =>
            {
                try
                {
                    lblCurrentTime.Text = str;
                    toolTip1.SetToolTip(lblCurrentTime, str);

                    // The countdown panel width is the clock image plus the label plus a 50-pixel
                    // margin, e.g. 32 + 200 + 50 = 282. The panel is only resized when that value
                    // differs.
                    int width = this.imageClock.Width + this.lblCurrentTime.Width + 50;
                    if (panelCountDown.Width != width)
                    {
                        panelCountDown.Width = width;
                    }




                }
                catch (Exception ex)
                {
                    LogHelper.WriteException(ex);
                }

            });

        }




        private void ucMain_VisibleChanged(object sender, EventArgs e)
        {
        }

        private void btnCheckTenderFile_Click(object sender, EventArgs e)
        {
            CheckTendFile();
        }

        private void btnImportBidFile_Click(object sender, EventArgs e)
        {
            ImportBidFile();
        }

        private void btnEditFile_Click(object sender, EventArgs e)
        {
            // CommonHelperEx.getInstance supplies the editing page hosted in panelContent, docked
            // to fill, and the action is then called on it. Import, export and save to local below
            // follow the same pattern.
            ucNewPdfEditEx control = CommonHelperEx.getInstance<ucNewPdfEditEx, Panel>(panelContent, DockStyle.Fill, true);
            control.EditFile();
        }

        private void btnImportFile_Click(object sender, EventArgs e)
        {
            ucNewPdfEditEx currentPage = CommonHelperEx.getInstance<ucNewPdfEditEx, Panel>(panelContent, DockStyle.Fill, true);
            currentPage.ImportFile();
        }

        private void btnExportFile_Click(object sender, EventArgs e)
        {
            ucNewPdfEditEx currentPage = CommonHelperEx.getInstance<ucNewPdfEditEx, Panel>(panelContent, DockStyle.Fill, true);
            currentPage.ExportFile();
        }

        private void btnSaveFileTolocal_Click(object sender, EventArgs e)
        {
            ucNewPdfEditEx currentPage = CommonHelperEx.getInstance<ucNewPdfEditEx, Panel>(panelContent, DockStyle.Fill, true);
            currentPage.SaveToLocaMachine();
        }

        private void btnToHomepage_Click(object sender, EventArgs e)
        {
            // Without a GoHomePage handler nothing happens. If an editing page is first in
            // panelContent, its PDF is closed and it is disposed before the panel is cleared, then
            // the handler is raised.
            if (GoHomePage != null)
            {
                if (this.panelContent.Controls.Count >= 1 && this.panelContent.Controls[0] is ucNewPdfEditEx)
                {
                    ucNewPdfEditEx uc = (ucNewPdfEditEx)this.panelContent.Controls[0] as ucNewPdfEditEx;
                    uc.ClosePDF();
                    uc.Dispose();
                    panelContent.Controls.Clear();
                }

                GoHomePage(this, null);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {

            // Printing goes through the PDF view page obtained the same way as the editing page.
            ucNewPdfView currentPage = CommonHelperEx.getInstance<ucNewPdfView, Panel>(panelContent, DockStyle.Fill, true);
            currentPage.PrintFile();
        }

        private void btnCreatePDFFile_Click(object sender, EventArgs e)
        {
            // The click is ignored unless the signing page is already the first control in
            // panelContent.
            if (!(this.panelContent.Controls.Count >= 1 && this.panelContent.Controls[0] is ucNewSignBidFileEx)) return;
            ucNewSignBidFileEx currentPage = CommonHelperEx.getInstance<ucNewSignBidFileEx, Panel>(panelContent, DockStyle.Fill, true);
            currentPage.Create();
        }

        private void btnGoToSealFile_Click(object sender, EventArgs e)
        {
            //检查是否导出开标一览表
            ucNewPdfEditEx currentPage = CommonHelperEx.getInstance<ucNewPdfEditEx, Panel>(panelContent, DockStyle.Fill, true);
            // Moving on to signing requires the editing page to confirm the opening list was
            // exported; on false the page stays where it is.
            bool bRes = currentPage.CheckOpenListResult();
            if (!bRes) return;

            // The level-one edit-body step is marked finished when it exists, then the panel is
            // replaced by a fresh signing page.
            SystemNodeVM nodeVM = GlobalVariableEx.lstSystemNode.Where(a => a.Level == 1 && a.NodeType == (int)NodeType.EditBodyFile).FirstOrDefault();
            if (nodeVM != null)
            {
                FinishSysNode(nodeVM);
            }

            panelContent.Controls.Clear();

            // panelCheck is made visible whenever a page after editing replaces the content.
            panelCheck.Visible = true;
            ucNewSignBidFileEx uc = new ucNewSignBidFileEx();
            // Removing the handler before adding it keeps subPageChanged attached exactly once;
            // every page event in this class is wired with the same -=/+= pair.
            uc.subPageChanged -= uc_subPageChanged;
            uc.subPageChanged += uc_subPageChanged;

            uc.Dock = DockStyle.Fill;
            panelContent.Controls.Add(uc);
        }

        private void btnGoPreviewFile_Click(object sender, EventArgs e)
        {
            // Preview needs both generated PDFs: the basic and price files for single-stage
            // sections, the technical and business files for second-bid sections.
            string filesPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFilesCreate");
            SystemNodeVM nodeVM = null;

            if (GlobalVariableEx.CurrentBidsection.IsSecondBid != 1)
            {
                // While the signing page is showing, the click is handed to its
                // GotoSealBusinessBid and nothing else happens here.
                if (panelContent.Controls != null && panelContent.Controls.Count > 0 && (this.panelContent.Controls[0] is ucNewSignBidFileEx))
                {
                    ucNewSignBidFileEx uc = (ucNewSignBidFileEx)this.panelContent.Controls[0] as ucNewSignBidFileEx;

                    uc.GotoSealBusinessBid();

                    return;
                }

                string path = Path.Combine(filesPath, "BasicBid", "投标文件.pdf");

                string pathTwo = Path.Combine(filesPath, "PriceSection", "投标文件（报价）.pdf");

                if (!File.Exists(path) || !File.Exists(pathTwo))
                {

                    MessageBoxWin.ShowTip("请先生成投标文件，然后在进行预览！", ConfirmButtonType.Ok);
                    return;
                }

                nodeVM = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == (int)NodeType.ConfirmFile && a.Level == 1).FirstOrDefault();
                // The step to finish is the child with the highest SortNum under the level-one
                // confirm-file step; for example, children sorted 1, 2 and 3 give the one with 3.
                nodeVM = GlobalVariableEx.lstSystemNode.Where(a => a.ParentID == nodeVM.ID).OrderBy(a => a.SortNum).LastOrDefault();
            }
            else
            {

                if (panelContent.Controls != null && panelContent.Controls.Count > 0 && (this.panelContent.Controls[0] is ucNewSignBidFileEx))
                {
                    ucNewSignBidFileEx uc = (ucNewSignBidFileEx)this.panelContent.Controls[0] as ucNewSignBidFileEx;

                    uc.GotoSealBusinessBid();

                    return;
                }


                string path = Path.Combine(filesPath, "TechBid", "投标文件（技术标）.pdf");

                string pathTwo = Path.Combine(filesPath, "BusBid", "投标文件（商务标）.pdf");

                if (!File.Exists(path) || !File.Exists(pathTwo))
                {

                    MessageBoxWin.ShowTip("请先生成投标文件，然后在进行预览！", ConfirmButtonType.Ok);
                    return;
                }


                nodeVM = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == (int)NodeType.ConfirmFile && a.Level == 1).FirstOrDefault();
                nodeVM = GlobalVariableEx.lstSystemNode.Where(a => a.ParentID == nodeVM.ID).OrderBy(a => a.SortNum).LastOrDefault();
            }

            // After that step is marked finished, the panel is cleared and the evaluation-method
            // page is placed into it.
            FinishSysNode(nodeVM);
            panelContent.Controls.Clear();

            panelCheck.Visible = true;


            ucBindEvalMethod evalMethodPage = CommonHelperEx.getInstance<ucBindEvalMethod, Panel>(panelContent, DockStyle.Fill, true);

        }

        /// <summary>
        /// 导出 回到上传界面 
        /// </summary>
        private void GotoUpload()
        {
            // Resources are released before the content panel and the button list are emptied. A
            // new upload page is then added, with its three events wired.
            ReleaseResource();
            panelContent.Controls.Clear();

            plButtonList.Controls.Clear();

            ucUploadFile ucUpload = new ucUploadFile("", false);
            ucUpload.OpenRemoteEvent -= UcUpload_OpenRemoteEvent;
            ucUpload.OpenRemoteEvent += UcUpload_OpenRemoteEvent;

            ucUpload.gotoOpenBidEvent -= ucUpload_gotoOpenBidEvent;
            ucUpload.gotoOpenBidEvent += ucUpload_gotoOpenBidEvent;

            ucUpload.revertSuccess -= ucUpload_revertSuccess;
            ucUpload.revertSuccess += ucUpload_revertSuccess;

            this.panelContent.Controls.Add(ucUpload);
            ucUpload.Dock = DockStyle.Fill;

            SystemNodeVM nodeVM = new SystemNodeVM();

            // The step marked finished depends on encryption: EncryptType 0 finishes the
            // confirm-file step, and any other value finishes the sign-point step.
            if (GlobalVariableEx.CurrentBidsection.EncryptType == 0)
            {
                nodeVM = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == (int)NodeType.ConfirmFile && a.Level == 1).FirstOrDefault();
            }
            else
            {
                nodeVM = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == (int)NodeType.SignPointProcess && a.Level == 1).FirstOrDefault();
            }

            FinishSysNode(nodeVM);
        }

        /// <summary>
        ///  上传投标文件中 --开启远程开评标
        /// </summary>
        private void UcUpload_OpenRemoteEvent()
        {
            // Starting remote opening finishes the upload step and disables import and export
            // through the global flags, until this control is constructed again.
            SystemNodeVM nodeVM = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == (int)NodeType.BidUpload && a.Level == 1).FirstOrDefault();
            FinishSysNode(nodeVM);

            GlobalVariableEx.ImportButtonEnabled = false;
            GlobalVariableEx.ExportButtonEnabled = false;
        }

        private void ucUpload_revertSuccess()
        {
            // After a revert the step list is rebuilt and a new node page replaces the old one.
            // panelNodes and nodePageWidth take that page's size before it is docked to fill.
            InitSysNode();
            panelNodes.Controls.Clear();

            #region 重置页面
            List<SystemNodeVM> LevelNode = GlobalVariableEx.lstSystemNode.Where(a => a.Level == 1).ToList();
            nodePage = new ucNodePage(LevelNode);
            nodePage.ClickEvent -= nodepage_ClickEvent;
            nodePage.ClickEvent += nodepage_ClickEvent;
            panelNodes.Controls.Add(nodePage);

            panelNodes.Width = nodePage.Width;
            this.nodePageWidth = nodePage.Width;
            panelNodes.Height = nodePage.Height;
            nodePage.Dock = DockStyle.Fill;

            #endregion

            #region 重置当前所在投标步骤
            // The first level-one step whose state is OnGoing is clicked, restoring the bidder's
            // current step on the rebuilt page.
            SystemNodeVM Node = LevelNode.Where(item => item.SysNodeState == (int)NodeState.OnGoing).FirstOrDefault();
            nodePage.ClickOneNode(Node);
            #endregion

        }

        /// <summary>
        ///   上传投标文件中 --进入开标页面
        /// </summary>
        private void ucUpload_gotoOpenBidEvent(object arg1, EventArgs arg2)
        {
            // Entering bid opening finishes the upload step and shows a new bid-opening page. Its
            // GotoEvalBid and RefreshLevelOneNode events are handled by this control.
            panelContent.Controls.Clear();
            panelCheck.Visible = true;

            SystemNodeVM nodeVM = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == (int)NodeType.BidUpload && a.Level == 1).FirstOrDefault();

            FinishSysNode(nodeVM);

            ucNewOpenBidCtrl uc = new ucNewOpenBidCtrl();
            uc.GotoEvalBid -= openbid_GotoEvalBid;
            uc.GotoEvalBid += openbid_GotoEvalBid;
            uc.RefreshLevelOneNode -= openbid_RefreshLevelOneNode;
            uc.RefreshLevelOneNode += openbid_RefreshLevelOneNode;
            panelContent.Controls.Add(uc);
            uc.Dock = DockStyle.Fill;
        }
    }
}
