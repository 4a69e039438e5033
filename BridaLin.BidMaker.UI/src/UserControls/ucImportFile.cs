/*
 * Imports tender documents into a local per-section folder and tracks them in a list that is shown
 * in a grid and saved as BidFileList.xml next to the files. SetImportFileType picks the document
 * kind (a null kind means bill of quantities), and SetDefaultParam lays out labels and import
 * triggers for it; GetCurrentDirPath turns that kind into the folder that every load, save and
 * copy uses. Each import path copies or converts the chosen file, appends a BidFileAttr row,
 * rebinds the grid and calls SaveBidFileAtrr. On Load the saved list is read back and the control
 * switches to grid mode. Program.IsImportEditable locks re-upload until the re-edit button wipes
 * the section folder and unpacks the downloaded tender package again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BridaLin.Proxy.Utility;
using System.IO;
using BridaLin.Common.Utility;
using BridaLin.Common.Utility.PdfMerge;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using BridaLin.ViewModel;
using DevExpress.XtraGrid.Columns;
using BridaLin.IBLL;
using BridaLin.Word.Utility;
using System.ComponentModel;
using BridaLin.Base.Utility;
using BridaLin.QueryDTO;
using BridaLin.Model;
using BridaLin.ServiceLib.Utility;

namespace BridaLin.BidMaker.UI.UserControls
{
    /// <summary>
    /// Has two visual states: an empty state with a centred picture box and import button, and a
    /// list state with the grid and side buttons. Each import, delete and load switches between
    /// them by toggling visibility.
    /// </summary>
    public class ucImportFile : UserControl
    {


        /// <summary>
        /// Caption text from SetImportFileType. Only the two-stage labels use it; line breaks are
        /// stripped so the label stays on one line.
        /// </summary>
        private string ImportFileTitle { get; set; }
        /// <summary>
        /// Host callback for PDF display. It is called with true after an import and on preview,
        /// and with false just before a PDF is deleted from disk.
        /// </summary>
        public System.Action<string, bool> ShowPDF = null;
        /// <summary>
        /// True when the kind is null, i.e. bill-of-quantities mode. It sends GetCurrentDirPath to
        /// the ProjectXml folder in single-stage sections.
        /// </summary>
        bool isProjectXml = false;

        /// <summary>
        /// Working copy of the file rows. The grid is bound to this same instance, and
        /// SaveBidFileAtrr always writes this field to disk. Load replaces it with the list read
        /// from BidFileList.xml.
        /// </summary>
        List<BidFileAttr> lstBidFileAttr = new List<BidFileAttr>();

        /// <summary>
        /// Raised only after btnReEditFile_Click has rebuilt the section folder without error, so
        /// the parent form can carry on from there.
        /// </summary>
        public event Action ReEditBidFileEvt = null;
        /// <summary>
        /// Raised by the template download button; the handler that actually provides the template
        /// is supplied by the host.
        /// </summary>
        public event Action EvenDownQuoteTemp = null;

        /// <summary>
        /// Selects the folder, the target file names and the FileType stored on new rows. Null
        /// means bill of quantities. Change it only through SetImportFileType, so that isProjectXml
        /// and the layout stay in step with it.
        /// </summary>
        EmBidFileType? emBidFileType = EmBidFileType.BidFile;

        private RepositoryItemMyHyperLinkEdit DisableLinkEdit = null;

        /// <summary>
        /// Stored name of the imported bill of quantities. btnImportProjectFile_Click switches it
        /// to the .18zhtb or .xml form. The view and delete handlers strip the extension and
        /// compare the result with FileName to recognise the bill row.
        /// </summary>
        string ProjectFileName = "工程量清单.18atb";

        /// <summary>
        /// Builds the controls and wires the grid link handlers. In upload mode
        /// (GlobalVariableEx.IsUploadFile) it hides the side button panel and the delete column,
        /// leaving view-only rows.
        /// </summary>
        public ucImportFile()
        {
            InitializeComponent();
            InitDisableLinkEdit();
            // Extra files can be attached only after a main document exists; import and load turn
            // the button on again.
            btnAddAttach.Enabled = false;

            this.btnReEditFile.Visible = false;

            if (GlobalVariableEx.IsUploadFile)
            {
                this.flowLayoutPanel1.Visible = false;
                this.bgcDel.Visible = false;
            }
        }

        /// <summary>
        /// Chains to the default constructor and then sets button visibility. With isAddAttr the
        /// preview column and every side button are hidden. Otherwise the project-file button and
        /// the re-edit/attach buttons are mutually exclusive, depending on isShowProjectButton.
        /// </summary>
        public ucImportFile(bool isShowProjectButton, bool isAddAttr = false)
            : this()
        {

            if (isAddAttr)
            {
                this.bgView.Visible = false;
                this.btnImportProjectFile.Visible = false;
                this.btnReEditFile.Visible = false;
                this.btnAddAttach.Visible = false;
            }
            else
            {
                this.bgView.Visible = true;
                this.btnImportProjectFile.Visible = isShowProjectButton;
                this.btnReEditFile.Visible = !isShowProjectButton;
                this.btnAddAttach.Visible = !isShowProjectButton;
            }
        }



        /// <summary>
        /// Call this before the control loads. Load reads BidFileList.xml from GetCurrentDirPath,
        /// which depends on the kind set here, so a late call would read the default BidFile folder
        /// instead.
        /// </summary>
        public void SetImportFileType(EmBidFileType? BidFileType, string title = "")
        {
            // A missing kind switches the control to bill-of-quantities handling across
            // GetCurrentDirPath, SetDefaultParam and the import dispatch.
            if (!BidFileType.HasValue)
            {
                isProjectXml = true;
            }
            else
            {
                isProjectXml = false;
            }
            emBidFileType = BidFileType;
            ImportFileTitle = title;
            SetDefaultParam();
        }

        /// <summary>
        /// Removes each grid link handler before adding it, so calling this more than once still
        /// leaves exactly one subscription and a click runs its handler once.
        /// </summary>
        private void InitDisableLinkEdit()
        {
            repositoryItemHyperLinkEditReUpload.Click -= new EventHandler(RepositoryItemHyperLinkEditReUpload_Click);
            repositoryItemHyperLinkEditDel.Click -= new EventHandler(RepositoryItemHyperLinkEditDel_Click);
            repositoryItemHyperLinkEditView.Click -= new EventHandler(RepositoryItemHyperLinkEditView_Click);

            repositoryItemHyperLinkEditReUpload.Click += new EventHandler(RepositoryItemHyperLinkEditReUpload_Click);
            repositoryItemHyperLinkEditDel.Click += new EventHandler(RepositoryItemHyperLinkEditDel_Click);
            repositoryItemHyperLinkEditView.Click += new EventHandler(RepositoryItemHyperLinkEditView_Click);

            // Builds a grey, centred delete link with the same caption as the normal delete
            // column.
            DisableLinkEdit = new RepositoryItemMyHyperLinkEdit();
            DisableLinkEdit.Appearance.Options.UseTextOptions = true;
            DisableLinkEdit.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            DisableLinkEdit.Appearance.ForeColor = System.Drawing.Color.Gray;
            DisableLinkEdit.AutoHeight = false;
            DisableLinkEdit.Caption = "删除";
            DisableLinkEdit.NullText = "删除";
        }


        /// <summary>
        /// Shows a tip that imported files are read-only and points the user to the re-edit button.
        /// </summary>
        private void DisableLinkEdit_Click(object sender, EventArgs e)
        {
            MessageBoxWin.ShowTip("不可编辑,需要重新导入投标文件请点击[重新编制投标文件]按钮", BridaLin.Base.Utility.ConfirmButtonType.OK, this.FindForm(), "");
        }

        /// <summary>
        /// 上传附件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddAttach_Click(object sender, EventArgs e)
        {
            // Has two paths. An archive (.zip or .rar) is checked and handed to SaveRarXml. Any
            // other chosen file is checked for protection, copied into the current stage folder
            // under its own name and appended as a new row.
            OpenFileDialog oFile = new OpenFileDialog();
            oFile.Filter = "pdf文件或压缩包文件|*.pdf;*.zip;*.rar";

            if (oFile.ShowDialog(this) == DialogResult.OK)
            {
                string FileNameTemp = "";
                string filename = Path.GetExtension(oFile.FileName).ToLower();
                // The extension is lowered first, so .ZIP and .Rar take the archive path as well.
                if (filename == ".zip" || filename == ".rar")
                {
                    if (string.IsNullOrEmpty(oFile.FileName))
                    {
                        return;
                    }

                    // A file held open by another program is rejected before anything is copied.
                    if (CommonHelperEx.IsFileInUse(oFile.FileName))
                    {
                        MessageBoxWin.ShowTip("文件正在使用,请先关闭文件！", Base.Utility.ConfirmButtonType.OK);
                        return;
                    }
                    // The user must confirm that archives are attachments only, with no preview or
                    // signing; Cancel ends the import.
                    if (!MessageBoxWin.ShowQuestion("压缩包格式文件为附件，无法预览及签章，若需上传投标文件，请上传pdf文件。", BridaLin.Base.Utility.ConfirmButtonType.OKCancel,
                                    false, this.FindForm()))
                    {
                        return;
                    }

                    // Only one archive row per list: any existing row whose FilePath ends in .zip
                    // or .rar stops the import. The stage word in the message is filled in only
                    // for two-stage sections, so single-stage sections get it without a stage
                    // name.
                    foreach (BidFileAttr item in lstBidFileAttr)
                    {
                        string fileNameEx = Path.GetExtension(item.FilePath).ToLower();
                        if (fileNameEx == ".zip" || fileNameEx == ".rar")
                        {
                            string typeName = "";

                            if (emBidFileType == EmBidFileType.BusBidFile)
                            {
                                typeName = "二阶段";
                            }
                            else if (emBidFileType == EmBidFileType.TechBidFile)
                            {
                                typeName = "一阶段";
                            }


                            MessageBoxWin.ShowTip("已添加压缩包" + typeName + "附件！", Base.Utility.ConfirmButtonType.OK);
                            return;
                        }
                    }
                    // Size is bytes/1024/1024 as a double. The cap is 50 MB when IsSecondBid is 1
                    // and 100 MB otherwise. For example, 52,428,800 bytes is exactly 50.0 and
                    // passes, while one byte more is rejected in a two-stage section.
                    long size1 = new FileInfo(oFile.FileName).Length;
                    if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
                    {
                        if (size1 * 1.0 / 1024 / 1024 > 50)//附件必须小于50M
                        {
                            MessageBoxWin.ShowTip("两阶段项目附件文件大小不能超过50M！", Base.Utility.ConfirmButtonType.OK);
                            return;
                        }
                    }
                    else
                    {
                        if (size1 * 1.0 / 1024 / 1024 > 100)//附件必须小于100M
                        {
                            MessageBoxWin.ShowTip("附件文件大小不能超过100M！", Base.Utility.ConfirmButtonType.OK);
                            return;
                        }

                    }

                    // IO errors from SaveRarXml, such as a locked target or failed delete, are
                    // shown to the user instead of escaping the click handler.
                    try
                    {
                        SaveRarXml(oFile.FileName);
                    }
                    catch (Exception ex)
                    {
                        MessageBoxWin.ShowTip(ex.Message, Base.Utility.ConfirmButtonType.OK, this.FindForm());
                        return;
                    }
                }
                else
                {
                    // A PDF is rejected when IsEncrypedFile reports protection or the file has the
                    // read-only attribute. Any other extension is checked for the read-only
                    // attribute only.
                    bool isDenyEdit = false;
                    bool isReadOnlyFile = false;
                    if (Path.GetExtension(oFile.FileName).ToLower().Contains("pdf"))
                    {
                        // IsEncrypedFile also returns true when the PDF cannot be opened at all,
                        // so unreadable PDFs are refused here too.
                        isDenyEdit = IsEncrypedFile(oFile.FileName);
                        FileInfo fi = new FileInfo(oFile.FileName);
                        if (fi != null)
                        {
                            if (fi.IsReadOnly)
                            {
                                isReadOnlyFile = true;
                            }
                        }
                        if (isDenyEdit | isReadOnlyFile)
                        {
                            MessageBoxWin.ShowTip("当前文件已加密（只读）状态，请重新上传!", Base.Utility.ConfirmButtonType.OK);
                            return;
                        }
                    }
                    else
                    {
                        FileInfo fi = new FileInfo(oFile.FileName);
                        if (fi != null)
                        {
                            if (fi.IsReadOnly)
                            {
                                isReadOnlyFile = true;
                            }
                        }
                        if (isDenyEdit | isReadOnlyFile)
                        {
                            MessageBoxWin.ShowTip("当前文件已加密（只读）状态，请重新上传!", Base.Utility.ConfirmButtonType.OK);
                            return;
                        }
                    }

                    // The target is the stage folder from GetCurrentDirPath, keeping the original
                    // file name. An existing file of the same name there is overwritten.
                    string strDir = GetCurrentDirPath();
                    string DemofilePath = Path.Combine(strDir, Path.GetFileName(oFile.FileName));

                    File.Copy(oFile.FileName, DemofilePath, true);

                    // Rows are matched on the name without extension. If that name is already
                    // listed, nothing is added and nothing is saved.
                    FileNameTemp = Path.GetFileNameWithoutExtension(DemofilePath);
                    if (lstBidFileAttr.Where(item => item.FileName == FileNameTemp).Any())
                        return;
                    // New rows get an upper-case GUID as id, the company id as OperatorCode and a
                    // "yyyy-MM-dd HH:mm:ss" time string, which the grid shows as a DateTime
                    // through its display format.
                    BidFileAttr temp = new BidFileAttr();
                    temp.BidFileID = Guid.NewGuid().ToString().ToUpper();
                    temp.FileName = FileNameTemp;
                    temp.FilePath = DemofilePath;
                    temp.OperatorCode = GlobalVariableEx.CurrentUser.Companyid;
                    temp.Operator = GlobalVariableEx.CurrentUser.UserName;
                    temp.ImportTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    temp.UploadStatus = "已上传";

                    lstBidFileAttr.Add(temp);
                    btnAddAttach.Enabled = true;

                    // A List<T> sends no change notifications, so the data source is set to null
                    // and back to force the grid to rebuild its rows from the list.
                    gridControl1.DataSource = null;
                    gridControl1.DataSource = lstBidFileAttr;
                    gridControl1.Visible = true;

                    // Writes the list with the edit flag set, which also sets Program.IsEdit to
                    // true.
                    SaveBidFileAtrr(lstBidFileAttr, true);
                }
            }
        }


        /// <summary>
        /// 设置默认参数
        /// </summary>
        private void SetDefaultParam()
        {
            // Layout depends on three things: bill-of-quantities mode, two-stage sections
            // (IsSecondBid == 1) and the single-stage kind. Each branch sets the title, tooltip
            // and button text, shows one of the three stacked picture boxes and wires its click.
            if (!isProjectXml)
            {
                // In two-stage sections only TechBidFile and BusBidFile change the layout. Any
                // other kind keeps whatever labels and pictures were shown before.
                if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
                {
                    // The caller's title may contain line breaks; they are removed before the
                    // title is put into the label and tooltip.
                    if (ImportFileTitle != null) ImportFileTitle = ImportFileTitle.Replace("\n", "").Replace("\r", "");
                    if (emBidFileType == EmBidFileType.TechBidFile)
                    {
                        this.lblTile.Text = "投标文件(一阶段文件)";
                        toolTip1.SetToolTip(lblTile, "导入一阶段文件(建议导入PDF格式文件)");
                        if (!string.IsNullOrEmpty(ImportFileTitle))
                        {
                            this.lblTile.Text = string.Format("投标文件({0})", ImportFileTitle);
                            toolTip1.SetToolTip(lblTile, string.Format("导入一阶段文件 ({0},建议导入PDF格式文件)", ImportFileTitle));
                        }

                        this.btn_ImportBidFile.Text = "导入一阶段投标文件";
                        this.pb_importFile1.Visible = true;
                        this.pb_importFile2.Visible = false;
                        this.pb_importFile0.Visible = false;
                        // Remove-then-add keeps a single click handler, because this method runs
                        // again from SetImportFileType and RefreshGraphics.
                        this.pb_importFile1.Click -= new EventHandler(btn_ImportBidFile_Click);
                        this.pb_importFile1.Click += new EventHandler(btn_ImportBidFile_Click);

                        // The attach button stays disabled in the empty state; it is enabled only
                        // once a main document row exists.
                        this.btnAddAttach.Enabled = false;
                    }
                    else if (emBidFileType == EmBidFileType.BusBidFile)
                    {
                        this.lblTile.Text = "投标文件(二阶段文件)";
                        toolTip1.SetToolTip(lblTile, "导入二阶段文件(建议导入PDF格式文件)");
                        if (!string.IsNullOrEmpty(ImportFileTitle))
                        {
                            this.lblTile.Text = string.Format("投标文件({0})", ImportFileTitle);
                            toolTip1.SetToolTip(lblTile, string.Format("导入二阶段文件 ({0},建议导入PDF格式文件)", ImportFileTitle));
                        }

                        this.btn_ImportBidFile.Text = "导入二阶段投标文件";
                        this.pb_importFile1.Visible = false;
                        this.pb_importFile2.Visible = true; ;
                        this.pb_importFile0.Visible = false;
                        this.pb_importFile2.Click -= new EventHandler(btn_ImportBidFile_Click);
                        this.pb_importFile2.Click += new EventHandler(btn_ImportBidFile_Click);

                        this.btnAddAttach.Enabled = false;
                        this.btnImportProjectFile.Enabled = false;
                    }
                }
                else
                {
                    // The single-stage kind chooses the wording. PriceFile and
                    // ItemizedQuoteBidFile also hide the side button panel, and only
                    // ItemizedQuoteBidFile shows the template download panel.
                    switch (emBidFileType)
                    {
                        case EmBidFileType.BidFile:
                            this.lblTile.Text = "非报价文件";
                            toolTip1.SetToolTip(lblTile, "导入非报价文件(建议导入PDF格式文件)");
                            this.btn_ImportBidFile.Text = "导入非报价文件";
                            break;
                        case EmBidFileType.PriceFile:
                            this.lblTile.Text = "报价文件";
                            toolTip1.SetToolTip(lblTile, "导入报价文件(建议导入PDF格式文件)");
                            this.btn_ImportBidFile.Text = "导入报价文件";
                            this.flowLayoutPanel1.Visible = false;
                            break;
                        case EmBidFileType.ItemizedQuoteBidFile:
                            this.lblTile.Text = "分项报价表";
                            toolTip1.SetToolTip(lblTile, "导入分项报价表(建议导入PDF格式文件)");
                            this.btn_ImportBidFile.Text = "导入分项报价表";
                            this.flowLayoutPanel1.Visible = false;
                            this.panel1.Visible = true;
                            break;
                        default:
                            this.lblTile.Text = "投标文件";
                            toolTip1.SetToolTip(lblTile, "导入投标文件(建议导入PDF格式文件)");
                            this.btn_ImportBidFile.Text = "导入投标文件";
                            // When IsPrePart is "1", the default kind is worded as a
                            // prequalification document instead of a bid document.
                            if (GlobalVariableEx.CurrentBidsection.IsPrePart == "1")
                            {
                                this.lblTile.Text = "资格预审文件";
                                toolTip1.SetToolTip(lblTile, "导入资格预审文件(建议导入PDF格式文件)");
                                this.btn_ImportBidFile.Text = "导入资格预审文件";
                            }
                            break;
                    }

                    // Every single-stage kind uses the same centred picture box, pb_importFile0,
                    // which routes through the kind dispatcher.
                    this.pb_importFile1.Visible = false;
                    this.pb_importFile2.Visible = false;
                    this.pb_importFile0.Visible = true;
                    this.pb_importFile0.Click -= new EventHandler(btn_ImportBidFile_Click);
                    this.pb_importFile0.Click += new EventHandler(btn_ImportBidFile_Click);

                    this.btnAddAttach.Enabled = false;
                    this.btnImportProjectFile.Enabled = false;
                }
            }
            else
            {
                // Bill-of-quantities mode wires pb_importFile0 straight to the project-file
                // import, not to the kind dispatcher.
                this.lblTile.Text = "工程量清单(18atb/18zhtb)";
                toolTip1.SetToolTip(lblTile, "导入工程量清单(18atb/18zhtb)");
                this.btn_ImportBidFile.Text = "导入工程量清单";
                this.pb_importFile1.Visible = false;
                this.pb_importFile2.Visible = false;
                this.pb_importFile0.Visible = true;
                this.pb_importFile0.Click -= new EventHandler(btnImportProjectFile_Click);
                this.pb_importFile0.Click += new EventHandler(btnImportProjectFile_Click);

                this.btnAddAttach.Enabled = false;
                this.btnImportProjectFile.Enabled = false;
            }

            // The text button stays visible in every mode; the import methods hide it once a row
            // exists.
            this.btn_ImportBidFile.Visible = true;
        }

        private void btn_itemQue_Click(object sender, EventArgs e)
        {

            // Does nothing when no host has subscribed.
            if (EvenDownQuoteTemp != null)
            {
                EvenDownQuoteTemp();
            }
        }

        private void btnImprotRarFile_Click(object sender, EventArgs e)
        {

            // Copies an archive both to the section root and to the current stage folder, then
            // adds a row with FileType 103 that points at the root copy. There is no count limit
            // or confirmation here, unlike btnAddAttach_Click.
            var fileName = "";
            OpenFileDialog oFile = new OpenFileDialog();
            oFile.Filter = "压缩包文件|*.zip;*.rar";

            oFile.FilterIndex = 0;
            // The dialog result is ignored. Cancelling leaves FileName empty, and the check below
            // catches that.
            oFile.ShowDialog();
            if (string.IsNullOrEmpty(oFile.FileName))
            {
                return;
            }
            if (CommonHelperEx.IsFileInUse(oFile.FileName))
            {
                MessageBoxWin.ShowTip("文件正在使用,请先关闭文件！", Base.Utility.ConfirmButtonType.OK);
                return;
            }
            //压缩包不能超过100M
            long size = new FileInfo(oFile.FileName).Length;
            // Same megabyte arithmetic as the attachment path, with a flat 100 MB cap whatever the
            // section type.
            if (size * 1.0 / 1024 / 1024 > 100)
            {
                MessageBoxWin.ShowTip("文件大小不能超过100M！", Base.Utility.ConfirmButtonType.OK);
                return;
            }
            fileName = Path.GetFileName(oFile.FileName);

            string strDir = GetCurrentDirPath();
            // The XML path is built only to get the stage folder, which is created if it is
            // missing.
            string DocfilePath = Path.Combine(strDir, "RarFileList.xml");
            string Demofile = Path.Combine(strDir, fileName);

            string DocdifName = Path.GetDirectoryName(DocfilePath);

            if (!Directory.Exists(DocdifName))
            {
                Directory.CreateDirectory(DocdifName);
            }

            //保存文件的路径
            string RarPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, fileName);

            BidFileAttr temp = lstBidFileAttr.Where(item => item.FileName == fileName).FirstOrDefault();
            // Both copies overwrite existing files of the same name; the row records the
            // section-root copy.
            File.Copy(oFile.FileName, RarPath, true);
            File.Copy(oFile.FileName, Demofile, true);

            BidFileAttr bidTemp = new BidFileAttr();
            bidTemp.BidFileID = Guid.NewGuid().ToString().ToUpper();
            bidTemp.FileName = fileName;
            bidTemp.FilePath = RarPath;
            // 103 is the FileType given to archive rows; SaveRarXml uses the same value.
            bidTemp.FileType = 103;
            bidTemp.OperatorCode = GlobalVariableEx.CurrentUser.Companyid;
            bidTemp.Operator = GlobalVariableEx.CurrentUser.UserName;
            bidTemp.ImportTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            bidTemp.UploadStatus = "已上传";
            lstBidFileAttr.Add(bidTemp);

            gridControl1.DataSource = null;
            gridControl1.DataSource = lstBidFileAttr;
            gridControl1.Visible = true;

            SaveBidFileAtrr(lstBidFileAttr, true);

            pb_importFile0.Visible = false;
            this.btn_ImportBidFile.Visible = false;

        }

        private void SaveRarXml(string fileName)
        {
            // The stored name gets a stage prefix in two-stage sections. For example, a.zip
            // imported as BusBidFile becomes "(二阶段)a.zip", so archives from different stages get
            // distinct names.
            string demoName = Path.GetFileName(fileName);
            if (emBidFileType == EmBidFileType.BusBidFile)
            {
                demoName = "(二阶段)" + demoName;

            }
            else if (emBidFileType == EmBidFileType.TechBidFile)
            {
                demoName = "(一阶段)" + demoName;
            }
            else if (emBidFileType == EmBidFileType.BidFile)
            {
                demoName = demoName ?? "";
            }

            // Archives go into the current stage folder, which is created if it is missing.
            string strDir = GetCurrentDirPath();
            string DocfilePath = Path.Combine(strDir, "RarFileList.xml");
            string Demofile = Path.Combine(strDir, demoName);

            string DocdifName = Path.GetDirectoryName(DocfilePath);

            if (!Directory.Exists(DocdifName))
            {
                Directory.CreateDirectory(DocdifName);
            }
            // A file with the prefixed name already present means the same archive was added
            // before. The method shows a tip and returns without throwing, so the caller finishes
            // with no new row.
            if (File.Exists(Demofile))
            {
                MessageBoxWin.ShowTip("当前附件已上传！", Base.Utility.ConfirmButtonType.OK);
                return;
            }
            //清除旧附件
            DirectoryInfo folder = new DirectoryInfo(strDir);
            // Removes every .zip and .rar in the stage folder before copying, so the folder holds
            // at most one archive on disk.
            foreach (FileInfo file in folder.GetFiles())
            {
                if (file.Extension.ToLower() == ".rar" || file.Extension.ToLower() == ".zip")
                {
                    File.Delete(file.FullName);
                }
            }


            // The copy is made only after the old archives are cleared, so the new file is never
            // deleted by that loop.
            File.Copy(fileName, Demofile, true);

            BidFileAttr temp = new BidFileAttr();
            temp.BidFileID = Guid.NewGuid().ToString().ToUpper();
            temp.FileName = demoName;
            temp.FilePath = Demofile;
            temp.FileType = 103;
            temp.OperatorCode = GlobalVariableEx.CurrentUser.Companyid;
            temp.Operator = GlobalVariableEx.CurrentUser.UserName;
            temp.ImportTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            temp.UploadStatus = "已上传";
            // 99 puts the archive after rows with a smaller SortNumber when LoadBidFileAttr sorts
            // the list on reload.
            temp.SortNumber = 99;
            lstBidFileAttr.Add(temp);

            gridControl1.DataSource = null;
            gridControl1.DataSource = lstBidFileAttr;
            gridControl1.Visible = true;

            SaveBidFileAtrr(lstBidFileAttr, true);

        }

        /// <summary>
        /// Maps the section type and kind to
        /// DocumentTemp\&lt;bidSectionID&gt;\BidFiles\&lt;stage&gt;. For example, IsSecondBid 1
        /// with TechBidFile gives ...\BidFiles\TechnologySection. In a two-stage section, a kind
        /// other than Tech, Bus or null returns an empty string.
        /// </summary>
        private string GetCurrentDirPath()
        {
            string DocfilePath = "";

            if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
            {
                if (emBidFileType == EmBidFileType.TechBidFile)
                    DocfilePath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles", "TechnologySection");  //保存文件的路径
                else if (emBidFileType == EmBidFileType.BusBidFile)
                    DocfilePath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles", "BusinessSection"); //保存文件的路径
                else if (emBidFileType == null)
                {
                    DocfilePath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles", "ProjectXml");  //保存文件的路径
                }
            }
            else
            {
                // In single-stage sections, PriceFile and ItemizedQuoteBidFile get their own
                // folders. Everything else, including BidFile and the null kind, falls to default.
                switch (emBidFileType)
                {
                    case EmBidFileType.PriceFile:
                        DocfilePath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles", "PriceSection");  //保存文件的路径
                        break;
                    case EmBidFileType.ItemizedQuoteBidFile:
                        DocfilePath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles", "ItemizedQuoteSection");  //保存文件的路径
                        break;
                    default:
                        // Default uses isProjectXml to choose between ProjectXml and
                        // OneStageSection. This keeps the bill of quantities apart from the main
                        // document.
                        DocfilePath = isProjectXml ? Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles", "ProjectXml") : Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles", "OneStageSection");  //保存文件的路径
                        break;
                }
            }
            return DocfilePath;
        }

        private void btn_ImportBidFile_Click(object sender, EventArgs e)
        {
            // The picture boxes and the text button all run through this method. A null kind opens
            // the project-file import, the itemized quote kind goes to the server-checked
            // spreadsheet import, and every other kind goes to ImportBidFile.
            if (!emBidFileType.HasValue)
            {
                btnImportProjectFile_Click(null, null);
            }
            else
            {
                if (emBidFileType == EmBidFileType.ItemizedQuoteBidFile)
                {
                    ImportItemizedQuoteBidFile();
                }
                else
                {
                    ImportBidFile(emBidFileType.Value);
                }
            }
        }

        public bool AddInputFile(string file)
        {
            // Only files with pdf in the extension are tested; any other file returns true without
            // being opened.
            if (!Path.GetExtension(file).ToLower().Contains("pdf"))
            {
                return true;
            }

            // Combiner.TestSourceFile classifies the PDF. ok passes; weAreRotating and
            // sourceIsLocked both show the encryption tip and return false.
            switch (Combiner.TestSourceFile(file))
            {
                case Combiner.SourceTestResult.ok:
                    return true;
                case Combiner.SourceTestResult.weAreRotating:
                    MessageBoxWin.ShowTip("请检查PDF文件是否已加密！", Base.Utility.ConfirmButtonType.OK, this.FindForm());
                    return false;
                case Combiner.SourceTestResult.sourceIsLocked:
                    MessageBoxWin.ShowTip("请检查PDF文件是否已加密！", Base.Utility.ConfirmButtonType.OK, this.FindForm());
                    return false;
            }
            // Any other result re-enables the control and returns false without a message.
            this.Enabled = true;
            return false;
        }


        public void ImportBidFile(EmBidFileType flg = EmBidFileType.BidFile, bool IsReUpload = false, BidFileAttr BidFileInfo = null)
        {
            // Nothing can be imported until a bid section is selected, because every path below is
            // built from its bidSectionID.
            if (GlobalVariableEx.CurrentBidsection == null)
            {
                MessageBoxWin.ShowTip("未选择项目,请先选择项目", Base.Utility.ConfirmButtonType.OK, this.FindForm());
                return;
            }
            // Each stage keeps its main document as a PDF with a fixed name. A Word file is
            // converted to that PDF, a PDF is copied over it, and the row then points at the
            // converted copy.
            string pdfTempPath = "";
            OpenFileDialog oFile = new OpenFileDialog();
            oFile.Filter = "word或pdf文件|*.doc*;*.pdf";
            if (oFile.ShowDialog(this) != DialogResult.OK)
                return;
            if (CommonHelperEx.IsFileInUse(oFile.FileName))
            {
                MessageBoxWin.ShowTip("文件正在使用,请先关闭文件！", Base.Utility.ConfirmButtonType.OK);
                return;
            }
            long size = new FileInfo(oFile.FileName).Length;
            // Same megabyte arithmetic with a 300 MB cap. The message names the document by
            // IsPrePart, the same way the title label does.
            if (size * 1.0 / 1024 / 1024 > 300)
            {
                string typeName = "投标文件";
                if (GlobalVariableEx.CurrentBidsection.IsPrePart == "1")
                {
                    typeName = "资格预审文件";
                }
                MessageBoxWin.ShowTip(typeName + "大小不能超过300M！", Base.Utility.ConfirmButtonType.OK);
                return;
            }
            else
            {
                bool isDenyEdit = false;
                bool isReadOnlyFile = false;
                // Both branches apply IsEncrypedFile and the read-only attribute. For Word files
                // IsEncrypedFile tests write protection, and a file it cannot open counts as
                // protected.
                if (Path.GetExtension(oFile.FileName).ToLower().Contains("pdf"))
                {
                    isDenyEdit = IsEncrypedFile(oFile.FileName);
                    FileInfo fi = new FileInfo(oFile.FileName);
                    if (fi != null)
                    {
                        if (fi.IsReadOnly)
                        {
                            isReadOnlyFile = true;
                        }
                    }
                    if (isDenyEdit | isReadOnlyFile)
                    {

                        MessageBoxWin.ShowTip("当前文件已加密（只读）状态，请重新上传!", Base.Utility.ConfirmButtonType.OK);
                        return;
                    }
                }
                else
                {
                    FileInfo fi = new FileInfo(oFile.FileName);
                    if (fi != null)
                    {
                        if (fi.IsReadOnly)
                        {
                            isReadOnlyFile = true;
                        }
                    }
                    isDenyEdit = IsEncrypedFile(oFile.FileName);
                    if (isDenyEdit | isReadOnlyFile)
                    {
                        MessageBoxWin.ShowTip("当前文件已加密（只读）状态，请重新上传!", Base.Utility.ConfirmButtonType.OK);
                        return;
                    }
                }

                // Stores "<TendProjectName>_<TendProjectId><source extension>" in the global
                // Documentfile; the local target path below does not use it.
                string FileName = GlobalVariableEx.CurrentProject.TendProjectName + "_" + GlobalVariableEx.CurrentProject.TendProjectId + Path.GetExtension(oFile.FileName);
                GlobalVariableEx.Documentfile = FileName;
                string tempParentPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles");
                // Fixed target names mean re-importing the same stage overwrites the earlier PDF
                // in place. Two-stage sections give only Tech and Bus a path.
                if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
                {
                    if (flg == EmBidFileType.TechBidFile)
                    {
                        pdfTempPath = Path.Combine(tempParentPath, "TechnologySection", "投标文件（技术标）.pdf");
                    }
                    else if (flg == EmBidFileType.BusBidFile)
                    {
                        pdfTempPath = Path.Combine(tempParentPath, "BusinessSection", "投标文件（商务标）.pdf");
                    }
                }
                else
                {
                    switch (flg)
                    {
                        case EmBidFileType.BidFile:
                            pdfTempPath = Path.Combine(tempParentPath, "OneStageSection", "投标文件（商务技术）.pdf");
                            break;
                        case EmBidFileType.PriceFile:
                            pdfTempPath = Path.Combine(tempParentPath, "PriceSection", "投标文件（报价）.pdf");
                            break;
                        case EmBidFileType.ItemizedQuoteBidFile:
                            pdfTempPath = Path.Combine(tempParentPath, "ItemizedQuoteSection", "投标文件（分项报价）.pdf");
                            break;
                        default:
                            pdfTempPath = Path.Combine(tempParentPath, "OneStageSection", "投标文件.pdf");
                            break;
                    }
                }

                // The copy or conversion runs inside the DoAction callback while the modal waiting
                // form is open. The code after ShowDialog runs once that form closes.
                bool convertFailed = false;
                frmWaiting waiting = new frmWaiting(true, 30000);
                waiting.DoAction += new Action<BackgroundWorker>((bkw) =>
                {

                    // The progress text follows IsPrePart, matching the label wording.
                    if (GlobalVariableEx.CurrentBidsection.IsPrePart == "1")
                    {
                        bkw.ReportProgress(0, "正在处理资格预审文件,请稍等...");
                    }
                    else
                    {
                        bkw.ReportProgress(0, "正在处理投标文件,请稍等...");
                    }

                    // The stage folder is created on demand, because the first import of a section
                    // may find it missing.
                    string oldParentPath = Path.GetDirectoryName(pdfTempPath);
                    if (!Directory.Exists(oldParentPath))
                    {
                        Directory.CreateDirectory(oldParentPath);
                    }
                    // Only an exact .pdf extension is copied; .doc and .docx go through
                    // conversion.
                    if (Path.GetExtension(oFile.FileName).ToLower() == ".pdf")
                    {
                        File.Copy(oFile.FileName, pdfTempPath, true);
                    }
                    else
                    {
                        // Conversion first tries PdfHelper.Word2PDF and falls back to
                        // Aspose.Words. If both fail, the host is not called and the import
                        // stops with a message once the waiting form closes.
                        try
                        {
                            PdfHelper.Word2PDF(oFile.FileName, pdfTempPath);
                        }
                        catch (Exception)
                        {
                            try
                            {
                                Aspose.Words.Document doc = new Aspose.Words.Document(oFile.FileName);
                                doc.Save(pdfTempPath, Aspose.Words.SaveFormat.Pdf);
                            }
                            catch
                            {
                                convertFailed = true;
                                return;
                            }

                        }


                    }
                    // The host receives the new PDF path with true so it can display it straight
                    // away.
                    if (ShowPDF != null)
                    {
                        ShowPDF(pdfTempPath, true);
                    }

                });
                waiting.ShowDialog();
                if (convertFailed)
                {
                    MessageBoxWin.ShowTip("文件转换PDF失败，请检查文件！", Base.Utility.ConfirmButtonType.OK, this.FindForm());
                    return;
                }
                // On re-upload the PDF at the fixed path has already been replaced. Only the
                // matching row's ImportTime changes before the list is saved.
                if (IsReUpload)
                {
                    BidFileAttr temp = lstBidFileAttr.Where(item => item.BidFileID == BidFileInfo.BidFileID).FirstOrDefault();
                    temp.ImportTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    this.btn_ImportBidFile.Visible = false;


                    SaveBidFileAtrr(lstBidFileAttr, true);
                }
                else
                {
                    string fileName = Path.GetFileNameWithoutExtension(oFile.FileName);
                    // A row is added only when the target PDF exists, which skips the case where
                    // Word conversion failed. The displayed name is the source file's name without
                    // extension.
                    if (File.Exists(pdfTempPath))
                    {
                        BidFileAttr temp = new BidFileAttr();
                        temp.BidFileID = Guid.NewGuid().ToString().ToUpper();
                        temp.FileName = fileName;
                        temp.FilePath = pdfTempPath;
                        temp.OperatorCode = GlobalVariableEx.CurrentUser.Companyid;
                        temp.Operator = GlobalVariableEx.CurrentUser.UserName;
                        temp.ImportTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        temp.UploadStatus = "已上传";
                        // FileType stores the numeric value of the kind field, not of the flg
                        // argument; the dispatcher passes that same kind.
                        temp.FileType = (int)emBidFileType;
                        lstBidFileAttr.Add(temp);

                        this.btn_ImportBidFile.Visible = false;
                        this.btnAddAttach.Enabled = true;
                        this.btnImportProjectFile.Enabled = true;
                        // Hides the picture box that matches the kind. For PriceFile it hides the
                        // side panel instead.
                        if (emBidFileType == EmBidFileType.TechBidFile)
                        {
                            this.pb_importFile1.Visible = false;
                        }
                        else if (emBidFileType == EmBidFileType.BusBidFile)
                        {
                            this.pb_importFile2.Visible = false;
                        }
                        else if (emBidFileType == EmBidFileType.BidFile)
                        {
                            this.pb_importFile0.Visible = false;
                        }
                        else if (emBidFileType == EmBidFileType.PriceFile)
                        {
                            this.flowLayoutPanel1.Visible = false;
                        }

                        // Saved here only when a row was added, so a failed conversion leaves
                        // BidFileList.xml unchanged.
                        SaveBidFileAtrr(lstBidFileAttr, true);
                    }
                }

                // The grid is rebound and shown whether or not a row was added, and the re-edit
                // button is revealed.
                gridControl1.DataSource = null;
                gridControl1.DataSource = lstBidFileAttr;
                gridControl1.Visible = true;
                btnReEditFile.Visible = true;

                this.pb_importFile0.Visible = false;
            }
        }

        public void ImportItemizedQuoteBidFile(bool IsReUpload = false, BidFileAttr BidFileInfo = null)
        {

            //获取分项报价表Api地址
            ISystemConfigBLL bll = ContractMrg.CreateProxy<ISystemConfigBLL>();
            // The verification service base URL comes from system configuration under a fixed key.
            // A missing entry or empty Parameter stops the import before any file dialog opens.
            SystemConfigVM config = bll.GetVMByName("分项报价表Api地址");
            if (config == null || string.IsNullOrEmpty(config.Parameter))
            {
                MessageBoxWin.ShowTip("获取分项报价表Api地址失败！", Base.Utility.ConfirmButtonType.OK);
                return;
            }
            string apiurl = config.Parameter;

            string xlsTempPath = "";
            // The section is needed for both the target folder and the projectId form field sent
            // to the service.
            if (GlobalVariableEx.CurrentBidsection == null)
            {
                MessageBoxWin.ShowTip("未选择项目,请先选择项目", Base.Utility.ConfirmButtonType.OK, this.FindForm());
                return;
            }
            OpenFileDialog oFile = new OpenFileDialog();
            oFile.Filter = "分项报价表文件|*.xls*;*.xlsx";
            if (oFile.ShowDialog(this) != DialogResult.OK)
                return;
            if (CommonHelperEx.IsFileInUse(oFile.FileName))
            {
                MessageBoxWin.ShowTip("文件正在使用,请先关闭文件！", Base.Utility.ConfirmButtonType.OK);
                return;
            }
            // The FileInfo is reused for the size, the read-only check and the target extension.
            var fi = new FileInfo(oFile.FileName);
            long size = fi.Length;
            if (size * 1.0 / 1024 / 1024 > 300)
            {
                MessageBoxWin.ShowTip("分项报价表文件大小不能超过300M！", Base.Utility.ConfirmButtonType.OK);
                return;
            }

            // Only the read-only attribute is checked here; spreadsheets are not opened locally
            // before upload.
            if (fi != null)
            {
                if (fi.IsReadOnly)
                {
                    MessageBoxWin.ShowTip("当前文件只读状态，请重新上传!", Base.Utility.ConfirmButtonType.OK);
                    return;
                }
            }

            string FileName = GlobalVariableEx.CurrentProject.TendProjectName + "_" + GlobalVariableEx.CurrentProject.TendProjectId + Path.GetExtension(oFile.FileName);
            GlobalVariableEx.Documentfile = FileName;
            string tempParentPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles");
            // The target keeps the source extension. For example, a chosen .xlsx is stored as
            // 投标文件（分项报价）.xlsx in ItemizedQuoteSection.
            xlsTempPath = Path.Combine(tempParentPath, "ItemizedQuoteSection", "投标文件（分项报价）" + fi.Extension);

            // importerror is set inside the background action and read after the dialog closes. A
            // non-empty value means the upload was rejected.
            string importerror = "";
            // A provisional lower-case GUID is sent as attRelaId. On success the id the server
            // returns replaces it and becomes the row's BidFileID.
            string bidFileID = Guid.NewGuid().ToString().ToLower();

            frmWaiting waiting = new frmWaiting(true, 30000);
            waiting.DoAction += new Action<BackgroundWorker>((bkw) =>
            {
                bkw.ReportProgress(0, "正在处理投标文件（分项报价）,请稍等...");

                string oldParentPath = Path.GetDirectoryName(xlsTempPath);
                if (!Directory.Exists(oldParentPath))
                {
                    Directory.CreateDirectory(oldParentPath);
                }

                // The copy is made before the upload, so the server receives the stored copy and a
                // failure can delete it afterwards.
                File.Copy(oFile.FileName, xlsTempPath, true);


                using (Stream fs = new FileStream(xlsTempPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    // The whole copy is read into memory for the multipart upload. The 300 MB cap
                    // keeps Length within int range for the cast.
                    byte[] btFile = new byte[fs.Length];
                    fs.Read(btFile, 0, (int)fs.Length);

                    fs.Close();
                    fs.Dispose();

                    // Form fields sent with the file: relation id, company id, company name,
                    // section id and the section's NoPriceAttRelaId.
                    Dictionary<string, string> dic = new Dictionary<string, string>();
                    dic.Add("attRelaId", bidFileID);
                    dic.Add("userId", GlobalVariableEx.CurrentUser.Companyid);
                    dic.Add("userName", GlobalVariableEx.CurrentUser.UserCompany);
                    dic.Add("projectId", GlobalVariableEx.CurrentBidsection.bidSectionID);
                    dic.Add("tenderFileRelateId", GlobalVariableEx.CurrentBidsection.NoPriceAttRelaId.ToString());

                    // Posts the bytes as the "file" part to <apiurl>/file/analysis/verification,
                    // using the original file name, and parses a ResultDto<string>.
                    ResultDto<string> res = HttpClientHelper.GetModelByFile<ResultDto<string>>(apiurl + "/file/analysis/verification", dic, "file", Path.GetFileName(oFile.FileName), btFile);

                    // Success requires code 1000 and non-blank data. Server text is shown only for
                    // a non-1000 code that carries text. A null response, or code 1000 with empty
                    // data, gets the generic failure message.
                    if (res != null && res.code == 1000 && !string.IsNullOrWhiteSpace(res.data))
                    {
                        bidFileID = res.data;
                    }
                    else
                    {
                        importerror = (res != null && res.code != 1000 && !string.IsNullOrWhiteSpace(res.text)) ? res.text : "上传分项报价服务器失败";
                    }
                }
            });

            waiting.ShowDialog(this);

            // A rejected upload deletes the local copy and leaves the list and grid as they were.
            if (!string.IsNullOrWhiteSpace(importerror))
            {
                File.Delete(xlsTempPath);
                MessageBoxWin.ShowTip(importerror, Base.Utility.ConfirmButtonType.OK);
                return;
            }

            // Re-upload keeps the old row and its id and refreshes only ImportTime.
            if (IsReUpload)
            {
                BidFileAttr temp = lstBidFileAttr.Where(item => item.BidFileID == BidFileInfo.BidFileID).FirstOrDefault();
                temp.ImportTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                this.btn_ImportBidFile.Visible = false;
                SaveBidFileAtrr(lstBidFileAttr, true);
            }
            else
            {
                string fileName = Path.GetFileNameWithoutExtension(oFile.FileName);

                if (File.Exists(xlsTempPath))
                {
                    BidFileAttr temp = new BidFileAttr();
                    // The new row is keyed by the id the server returned, which ties the local
                    // entry to the server-side analysis.
                    temp.BidFileID = bidFileID;
                    temp.FileName = fileName;
                    temp.FilePath = xlsTempPath;
                    temp.OperatorCode = GlobalVariableEx.CurrentUser.Companyid;
                    temp.Operator = GlobalVariableEx.CurrentUser.UserName;
                    temp.ImportTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    temp.UploadStatus = "已上传";
                    temp.FileType = (int)emBidFileType;
                    lstBidFileAttr.Add(temp);

                    this.btn_ImportBidFile.Visible = false;
                    this.btnAddAttach.Enabled = true;
                    this.btnImportProjectFile.Enabled = true;
                    SaveBidFileAtrr(lstBidFileAttr, true);
                }
            }

            gridControl1.DataSource = null;
            gridControl1.DataSource = lstBidFileAttr;
            gridControl1.Visible = true;
            btnReEditFile.Visible = true;

            this.pb_importFile0.Visible = false;
            // The side button panel is hidden for itemized quotes, matching SetDefaultParam for
            // this kind.
            this.flowLayoutPanel1.Visible = false;
        }

        /// <summary>
        /// Returns true when the file must be refused. For a PDF this is Aspose.Pdf's IsEncrypted,
        /// and for anything else Aspose.Words write protection. Any exception while opening also
        /// returns true, so unreadable or corrupt files count as protected.
        /// </summary>
        static bool IsEncrypedFile(string fileName)
        {
            try
            {
                if (Path.GetExtension(fileName).ToLower().Contains("pdf"))
                {
                    using (Aspose.Pdf.Document doc = new Aspose.Pdf.Document(fileName))
                    {
                        return doc.IsEncrypted;
                    }
                }
                else
                {
                    Aspose.Words.Document doc = new Aspose.Words.Document(fileName);
                    if (doc.WriteProtection.IsWriteProtected)
                    {
                        return true;
                    }
                    return false;
                }
            }
            catch (Exception)
            {
                return true;
            }
        }


        /// <summary>
        /// Starts with the grid hidden. If BidFileList.xml in the current stage folder has rows,
        /// the list is adopted and the list state is shown. Program.IsImportEditable is then
        /// cleared, so re-upload is refused until the user chooses to re-edit.
        /// </summary>
        private void ucImportFile_Load(object sender, EventArgs e)
        {
            gridControl1.Visible = false;
            List<BidFileAttr> lstBidAttr = LoadBidFileAttr();
            if (lstBidAttr.Any())
            {
                lstBidFileAttr = lstBidAttr;
                gridControl1.DataSource = null;
                gridControl1.DataSource = lstBidAttr;
                gridControl1.Visible = true;
                btn_ImportBidFile.Visible = false;
                btnAddAttach.Enabled = true;
                btnImportProjectFile.Enabled = true;

                btnReEditFile.Visible = true;

                this.pb_importFile0.Visible = false;
                this.pb_importFile1.Visible = false;
                this.pb_importFile2.Visible = false;
                Program.IsImportEditable = false;
            }
        }

        /// <summary>
        /// Reads a fresh copy from disk rather than returning the working list, and sets
        /// Program.IsEdit from the stored flag as a side effect.
        /// </summary>
        public List<BidFileAttr> GetBidFileAttrList()
        {
            List<BidFileAttr> lstBidAttr = LoadBidFileAttr();
            return lstBidAttr;
        }

        /// <summary>
        /// 当添加数据源时，刷新界面状态
        /// </summary>
        public void RefreshGraphics()
        {
            // Clears the working list, then uses whether the saved list on disk has rows to
            // choose the layout; any loaded rows become the working list and are rebound. With no
            // saved rows, the grid and re-edit button are hidden and the empty-state layout is
            // rebuilt.
            lstBidFileAttr.Clear();
            List<BidFileAttr> lstBidAttr = LoadBidFileAttr();
            if (lstBidAttr.Any())
            {
                lstBidFileAttr = lstBidAttr;
                gridControl1.DataSource = null;
                gridControl1.DataSource = lstBidFileAttr;
                btn_ImportBidFile.Visible = false;
                btnAddAttach.Enabled = true;
            }
            else
            {
                gridControl1.Visible = false;
                btnReEditFile.Visible = false;
                SetDefaultParam();
            }
        }

        /// <summary>
        /// 生成投标明细行号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bandedGridView1_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            // Shows 1-based row numbers in the indicator column: row handle 0 is drawn as "1".
            if (e.Info.IsRowIndicator)
            {
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
        }

        /// <summary>
        /// 重新导入文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RepositoryItemHyperLinkEditReUpload_Click(object sender, EventArgs e)
        {
            // Re-upload is allowed only after the re-edit button has set Program.IsImportEditable.
            // Rows restored on Load are otherwise locked.
            if (!Program.IsImportEditable)
            {
                MessageBoxWin.ShowTip("文件已上传,如需操作,请点击【重新编制投标文件】按钮！", Base.Utility.ConfirmButtonType.OK);
                return;
            }

            List<BidFileAttr> lst = this.gridControl1.DataSource as List<BidFileAttr>;
            if (lst == null)
                return;
            BidFileAttr FocucedInfo = this.bandedGridView1.GetFocusedRow() as BidFileAttr;

            // The first row (handle 0) is treated as the stage's main document and re-imported
            // through ImportBidFile with conversion, for the itemized quote kind through the
            // spreadsheet import, or in bill-of-quantities mode (no kind) through the
            // project-file import. Any other row is replaced as a plain PDF by ReImportFile.
            if (bandedGridView1.FocusedRowHandle == 0)
            {
                if (!emBidFileType.HasValue)
                    btnImportProjectFile_Click(null, null);
                else if (emBidFileType == EmBidFileType.ItemizedQuoteBidFile)
                    ImportItemizedQuoteBidFile(true, FocucedInfo);
                else
                    ImportBidFile(emBidFileType.Value, true, FocucedInfo);
            }
            else
            {
                ReImportFile(FocucedInfo);
            }

        }

        private void ReImportFile(BidFileAttr fileAttr)
        {
            // Replaces one row's file with another PDF while keeping the row's id. The new file is
            // copied into the current stage folder under its own name.
            OpenFileDialog oFile = new OpenFileDialog();
            oFile.Filter = "pdf文件|*.pdf";
            if (oFile.ShowDialog(this) == DialogResult.OK)
            {
                string strDir = GetCurrentDirPath();
                string DemofilePath = Path.Combine(strDir, Path.GetFileName(oFile.SafeFileName));

                // Refuses when any stored FilePath contains the chosen file name. This is a
                // substring match on the whole path, not an equality test on the name.
                if (lstBidFileAttr.Where(item => item.FilePath.Contains(oFile.SafeFileName)).Any())
                {
                    MessageBoxWin.ShowTip("无法上传相同的文件！", Base.Utility.ConfirmButtonType.OK, this.FindForm());
                    return;
                }
                File.Copy(oFile.FileName, DemofilePath, true);

                // The row is looked up again by BidFileID. Its old file is deleted after the new
                // copy is in place, and its name, path and time are updated.
                BidFileAttr temp = lstBidFileAttr.Where(item => item.BidFileID == fileAttr.BidFileID).FirstOrDefault();
                File.Delete(temp.FilePath);
                temp.FileName = oFile.SafeFileName;
                temp.FilePath = DemofilePath;
                temp.ImportTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                SaveBidFileAtrr(lstBidFileAttr, true);
                gridControl1.DataSource = null;
                gridControl1.DataSource = lstBidFileAttr;
                gridControl1.Visible = true;
            }
        }




        private void SaveBidFileAtrr(List<BidFileAttr> lstTempAttr, bool IsEdit = false)
        {
            // Sets Program.IsEdit and writes the working list, a save timestamp and the edit flag
            // to BidFileList.xml in the current stage folder. The list argument is not what gets
            // written; the working field is.
            Program.IsEdit = IsEdit;
            string strDir = GetCurrentDirPath();
            string BidFileListPath = Path.Combine(strDir, "BidFileList.xml");
            BidFileList lstInfo = new BidFileList();
            lstInfo.lstBidFileAttr = lstBidFileAttr;
            lstInfo.LastUpdateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            lstInfo.bFileEdit = IsEdit;
            XMLHelp.SaveToXML(BidFileListPath, lstInfo);
        }

        private List<BidFileAttr> LoadBidFileAttr()
        {
            List<BidFileAttr> lst = new List<BidFileAttr>();
            string strDir = GetCurrentDirPath();
            string BidFileListPath = Path.Combine(strDir, "BidFileList.xml");
            // A missing BidFileList.xml leaves the empty list, so callers always get a list. When
            // the file exists, its bFileEdit flag is copied into Program.IsEdit.
            if (File.Exists(BidFileListPath))
            {
                var lstBidFile = XMLHelp.LoadFromXml<BidFileList>(BidFileListPath);
                lst = lstBidFile.lstBidFileAttr;
                Program.IsEdit = lstBidFile.bFileEdit;
            }
            // Rows come back ordered by SortNumber. OrderBy is a stable sort, so rows with equal
            // keys keep their order from the file.
            if (lst != null)
                lst = lst.OrderBy(b => b.SortNumber).ToList();
            return lst;
        }

        private void RepositoryItemHyperLinkEditView_Click(object sender, EventArgs e)
        {
            List<BidFileAttr> lst = this.gridControl1.DataSource as List<BidFileAttr>;
            if (lst == null)
                return;
            BidFileAttr FocucedInfo = this.bandedGridView1.GetFocusedRow() as BidFileAttr;
            // A bill row is recognised by comparing FileName with ProjectFileName minus its
            // extension. With "工程量清单.18atb" the first test strips to "工程量清单" and matches; the
            // second Replace leaves the .18atb name unchanged. Whichever extension is current,
            // exactly one of these tests strips it.
            if (FocucedInfo.FileName.ToLower() == ProjectFileName.ToLower().Replace(".18atb", "").Trim())
            {
                this.SafeInvoke(new ExtensionMethod.InvokeHandler(delegate
                {
                    MessageBoxWin.ShowTip("请到制作投标工程量清单的相应的造价软件中预览！", Base.Utility.ConfirmButtonType.OK, this.FindForm());
                }));
            }
            else if (FocucedInfo.FileName.ToLower() == ProjectFileName.ToLower().Replace(".18zhtb", "").Trim())
            {
                this.SafeInvoke(new ExtensionMethod.InvokeHandler(delegate
                {
                    MessageBoxWin.ShowTip("请到制作投标工程量清单的相应的造价软件中预览！", Base.Utility.ConfirmButtonType.OK, this.FindForm());
                }));
            }
            else if (FocucedInfo.FileName.ToLower() == ProjectFileName.ToLower().Replace(".xml", "").Trim())
            {

                // An .xml bill of quantities opens in the clearing dialog for review; its result
                // is not used here.
                frmBidProjectFileClear frmProFileClear = new frmBidProjectFileClear(FocucedInfo.FilePath);
                DialogResult dxResult = frmProFileClear.ShowDialog(this);
            }
            else if (Path.GetExtension(FocucedInfo.FilePath).ToLower() == ".rar")
            {
                // Archives have no preview, so both .rar and .zip only show a tip.
                this.SafeInvoke(new ExtensionMethod.InvokeHandler(delegate
                {
                    MessageBoxWin.ShowTip("压缩包文件不能预览！", Base.Utility.ConfirmButtonType.OK, this.FindForm());
                }));
            }
            else if (Path.GetExtension(FocucedInfo.FilePath).ToLower() == ".zip")
            {
                this.SafeInvoke(new ExtensionMethod.InvokeHandler(delegate
                {
                    MessageBoxWin.ShowTip("压缩包文件不能预览！", Base.Utility.ConfirmButtonType.OK, this.FindForm());
                }));

            }
            else if (Path.GetExtension(FocucedInfo.FilePath).ToLower() == ".xls" || Path.GetExtension(FocucedInfo.FilePath).ToLower() == ".xlsx")
            {
                // Spreadsheets (the itemized quote) open in the Excel viewer as a modal dialog.
                frmExcelShow frmExcelShow = new frmExcelShow(FocucedInfo.FilePath);
                frmExcelShow.ShowDialog(this);
            }
            else
            {
                // Every other row is assumed to be a PDF and handed to the host with true.
                if (ShowPDF != null)
                {
                    ShowPDF(FocucedInfo.FilePath, true);
                }
            }

        }


        /// <summary>
        /// 删除本地保存的文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RepositoryItemHyperLinkEditDel_Click(object sender, EventArgs e)
        {

            // Deletion removes the focused row and its file on disk, after the user confirms.
            List<BidFileAttr> lst = this.gridControl1.DataSource as List<BidFileAttr>;
            if (lst == null)
                return;
            if (!MessageBoxWin.ShowQuestion("是否确认删除?", Base.Utility.ConfirmButtonType.OKCancel, false, this.FindForm()))
                return;

            //判断本地工程项目文件是否存在
            string strDir = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID);
            // EvalItemBind.xml at the section root holds bound page numbers. When it exists, the
            // user's choice on clearing them is stored in Program.IsClearBindPage.
            string BindFileName = Path.Combine(strDir, "EvalItemBind.xml");
            string TempFileName = Guid.NewGuid().ToString() + ".xml";

            if (File.Exists(BindFileName))
            {
                bool isClearPage = MessageBoxWin.ShowQuestion("是否清空已绑定的页码?", Base.Utility.ConfirmButtonType.OKCancel, false, this.FindForm());
                if (!isClearPage)
                {
                    Program.IsClearBindPage = false;
                }
                else
                {
                    Program.IsClearBindPage = true;
                }
            }

            BidFileAttr FocucedInfo = this.bandedGridView1.GetFocusedRow() as BidFileAttr;

            // The file is deleted only if it exists, but the row is removed either way.
            if (File.Exists(FocucedInfo.FilePath))
            {
                // The host is told with false before deletion; this happens only for .pdf rows.
                if (ShowPDF != null && Path.GetExtension(FocucedInfo.FilePath).ToLower() == ".pdf")
                {
                    ShowPDF(FocucedInfo.FilePath, false);
                }
                File.Delete(FocucedInfo.FilePath);
            }
            // lst is the grid's data source, which is the working list instance, so removing from
            // it updates the working list too.
            lst.Remove(FocucedInfo);
            gridControl1.DataSource = null;
            gridControl1.DataSource = lstBidFileAttr;

            // Stripping all three extensions from ProjectFileName gives the bill row's name.
            // Deleting that row enables the project import button again.
            if (FocucedInfo.FileName.ToLower() == ProjectFileName.ToLower().Replace(".18atb", "").Replace(".xml", "").Replace(".18zhtb", "").Trim())
            {
                btnImportProjectFile.Enabled = true;
            }


            // An empty list returns the control to its empty state and disables the side buttons
            // until a main document is imported again.
            if (lstBidFileAttr == null || lstBidFileAttr.Count == 0)
            {
                this.pb_importFile0.Visible = true;
                SetDefaultParam();
                this.btn_ImportBidFile.Visible = true;
                gridControl1.Visible = false;
                btnAddAttach.Enabled = false;
                btnImportProjectFile.Enabled = false;
            }
            // The list is saved whether or not it is now empty, so an empty BidFileList.xml
            // remains and Load will stay in the empty state.
            SaveBidFileAtrr(lstBidFileAttr, true);

        }

        #region 重新编制投标文件
        private void btnReEditFile_Click(object sender, EventArgs e)
        {
            // The user must accept that re-importing means signing again. Only then does editing
            // unlock.
            if (!MessageBoxWin.ShowQuestion("重新导入投标文件需要重新进行签章操作,是否继续?", BridaLin.Base.Utility.ConfirmButtonType.OKCancel,
                false, this.FindForm()))
            {
                return;
            }

            // Unlocks re-upload before the folder is rebuilt, so the grid links work after this
            // method returns.
            Program.IsImportEditable = true;

            try
            {

                //判断本地工程项目文件是否存在
                string strDir = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID);

                // Bound page numbers live in the section folder, which is about to be deleted.
                string BindFileName = Path.Combine(strDir, "EvalItemBind.xml");
                string TempFileName = Guid.NewGuid().ToString() + ".xml";
                string TempFilePath = Path.Combine(GlobalVariableEx.DocumentTemp, TempFileName);

                if (File.Exists(BindFileName))
                {
                    bool isClearPage = MessageBoxWin.ShowQuestion("是否清空已绑定的页码?", Base.Utility.ConfirmButtonType.OKCancel, false, this.FindForm());
                    if (!isClearPage)
                    {

                        // Keeping page bindings copies EvalItemBind.xml to a GUID-named file in
                        // DocumentTemp, outside the section folder, so the copy survives the
                        // recursive delete.
                        File.Copy(BindFileName, TempFilePath);
                        Program.IsClearBindPage = false;
                    }
                    else
                    {
                        Program.IsClearBindPage = true;
                    }

                }

                //重新解压文件1.清空本地文件2.重新解压已下载的文件 存本地
                if (Directory.Exists(strDir))
                {
                    // Recursive delete removes every stage folder, every imported file and
                    // BidFileList.xml for the section. The empty folder is then recreated for
                    // decompression.
                    Directory.Delete(strDir, true);
                }
                Directory.CreateDirectory(strDir);


                // Tender packages are read from DownLoadFilePath\<bidSectionID>; the folder is
                // created if it is missing.
                string downPath = Path.Combine(GlobalVariableEx.DownLoadFilePath, GlobalVariableEx.CurrentBidsection.bidSectionID);

                if (!Directory.Exists(downPath))
                    Directory.CreateDirectory(downPath);

                List<AttachmentVM> lstAttach = CommonHelperEx.GetTendFileAttachmentInfo();

                // The package to unpack is the first attachment returned by
                // GetTendFileAttachmentInfo, located by its AttViewName in the download folder.
                string path = Path.Combine(downPath, lstAttach[0].AttViewName);
                string errorMsg = "";
                bool res = true;
                frmWaiting waiting = new frmWaiting(true, 30000);
                waiting.DoAction += new Action<BackgroundWorker>((bw) =>
                {
                    bw.ReportProgress(1, "正在解压文件");

                    // Decompression runs under the waiting dialog and fills errorMsg on failure.
                    res = CommonHelperEx.DecompressFile(path, ref errorMsg);

                });
                waiting.ShowDialog(this);

                // The kept bindings are copied back into the rebuilt section folder, and the
                // temporary copy is deleted.
                if (File.Exists(TempFilePath))
                {
                    File.Copy(TempFilePath, BindFileName);
                    File.Delete(TempFilePath);
                }

                // A decompression error is shown and the method returns before the grid refresh
                // and before the parent event is raised.
                if (!string.IsNullOrEmpty(errorMsg))
                {
                    MessageBoxWin.ShowTip(errorMsg, Base.Utility.ConfirmButtonType.OK);
                    return;
                }
            }
            catch (Exception)
            {
                // Any exception in the rebuild shows a generic retry message and skips the event,
                // while Program.IsImportEditable stays true.
                MessageBoxWin.ShowTip("清空本地文件失败,请重试！", Base.Utility.ConfirmButtonType.OK);
                return;
            }

            this.bandedGridView1.RefreshData();
            this.Refresh();

            // The attach button is enabled once the section folder has been rebuilt.
            this.btnAddAttach.Enabled = true;

            //重新编制投标文件断点下载后的操作由父窗体处理
            if (ReEditBidFileEvt != null)
            {
                // The parent handles what follows the rebuild; nothing else in this control runs
                // after it.
                ReEditBidFileEvt();
            }
        }
        #endregion

        /// <summary>
        /// Cell drawing is left to the grid's default rendering.
        /// </summary>
        private void bandedGridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
        }

        private void btnImportProjectFile_Click(object sender, EventArgs e)
        {
            // Imports a bill of quantities. A .18atb or .18zhtb file must parse with FileType 3
            // and no ErrorMsg. An .xml file must not be declined in the clearing dialog. The file
            // is then copied to the section root and to the stage folder.
            OpenFileDialog oFile = new OpenFileDialog();
            oFile.Filter = "投标工程量清单文件|*.18atb;*.18Atb;*.18ATb;*.18ATB;*.18zhtb;*.18ZHTB";

            oFile.FilterIndex = 0;
            // The result is ignored; cancelling leaves FileName empty and ends the import.
            oFile.ShowDialog();
            if (string.IsNullOrEmpty(oFile.FileName))
            {
                return;
            }
            var clearModel = new DataClearModel();

            if (Path.GetExtension(oFile.FileName).ToLower().Trim() == ".18atb" || Path.GetExtension(oFile.FileName).ToLower().Trim() == ".18zhtb")
            {
                // XMLHelp reads the project file's metadata. Only FileType 3 is accepted, and any
                // ErrorMsg it reports is shown and stops the import.
                clearModel = XMLHelp.GetClearInfoByXML(oFile.FileName);
                if (clearModel.FileType != 3)
                {
                    this.SafeInvoke(new ExtensionMethod.InvokeHandler(delegate
                    {
                        MessageBoxWin.ShowTip("工程量清单文件格式不正确，请检查文件！", Base.Utility.ConfirmButtonType.OK, this.FindForm());
                    }));
                    return;
                }
                if (!string.IsNullOrEmpty(clearModel.ErrorMsg))
                {
                    this.SafeInvoke(new ExtensionMethod.InvokeHandler(delegate
                    {
                        MessageBoxWin.ShowTip(clearModel.ErrorMsg, Base.Utility.ConfirmButtonType.OK, this.FindForm());
                    }));
                    return;
                }
                // The stored name follows the source extension, which the view and delete handlers
                // later strip to find the bill row.
                ProjectFileName = "工程量清单.18atb";
                if (Path.GetExtension(oFile.FileName).ToLower().Trim() == ".18zhtb")
                {
                    ProjectFileName = "工程量清单.18zhtb";
                }
            }
            else if (Path.GetExtension(oFile.FileName).ToLower().Trim() == ".xml")
            {
                frmBidProjectFileClear frmProFileClear = new frmBidProjectFileClear(oFile.FileName);
                DialogResult dxResult = frmProFileClear.ShowDialog(this);
                // Only an explicit No from the clearing dialog stops an .xml import; any other
                // result carries on.
                if (dxResult == DialogResult.No)
                    return;
                ProjectFileName = "工程量清单.xml";
            }


            string strDir = GetCurrentDirPath();
            string BidFileListPath = Path.Combine(strDir, "BidFileList.xml");
            // The stage copy keeps the stored bill name; the folder holding BidFileList.xml is
            // created if it is missing.
            string DocfilePath = Path.Combine(strDir, ProjectFileName);

            string DocdifName = Path.GetDirectoryName(BidFileListPath);

            if (!Directory.Exists(DocdifName))
            {
                Directory.CreateDirectory(DocdifName);
            }

            //保存文件的路径
            string InfoPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, ProjectFileName);

            // Only one bill of quantities per list. A row with the same base name triggers an
            // overwrite prompt, and accepting removes that row before the new one is added.
            string FileNameTemp = Path.GetFileNameWithoutExtension(InfoPath);
            BidFileAttr temp = lstBidFileAttr.Where(item => item.FileName == FileNameTemp).FirstOrDefault();
            if (temp != null)
            {
                bool isNewst = MessageBoxWin.ShowQuestion("工程量清单只能上传一份\n是否覆盖？", BridaLin.Base.Utility.ConfirmButtonType.YesNo
                                         , false, this.FindForm());

                if (!isNewst)
                {
                    return;
                }
                lstBidFileAttr.Remove(temp);
            }

            // Both copies overwrite existing files. The row's FilePath is the section-root copy,
            // InfoPath.
            File.Copy(oFile.FileName, InfoPath, true);
            File.Copy(oFile.FileName, DocfilePath, true);

            BidFileAttr bidTemp = new BidFileAttr();
            bidTemp.BidFileID = Guid.NewGuid().ToString().ToUpper();
            bidTemp.FileName = FileNameTemp;
            bidTemp.FilePath = InfoPath;
            bidTemp.FileType = 102;//工程量清单
            bidTemp.OperatorCode = GlobalVariableEx.CurrentUser.Companyid;
            bidTemp.Operator = GlobalVariableEx.CurrentUser.UserName;
            bidTemp.ImportTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            bidTemp.UploadStatus = "已上传";


            lstBidFileAttr.Add(bidTemp);
            gridControl1.DataSource = null;
            gridControl1.DataSource = lstBidFileAttr;
            gridControl1.Visible = true;
            SaveBidFileAtrr(lstBidFileAttr, true);

            // Once any row exists, the control moves to the list state and keeps the project
            // button enabled for later replacement.
            if (lstBidFileAttr != null && lstBidFileAttr.Count > 0)
            {
                pb_importFile0.Visible = false;
                this.btn_ImportBidFile.Visible = false;
                btnImportProjectFile.Enabled = true;
            }
        }


        /// <summary>
        /// Disposes the designer container, which owns toolTip1, together with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region 组件设计器生成的代码

        /// <summary>
        /// Designer container created in InitializeComponent; toolTip1 is registered with it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnl_TenderFile_Body = new System.Windows.Forms.Panel();
            this.pb_importFile0 = new System.Windows.Forms.PictureBox();
            this.pb_importFile2 = new System.Windows.Forms.PictureBox();
            this.pb_importFile1 = new System.Windows.Forms.PictureBox();
            this.btn_ImportBidFile = new BridaLin.Base.Utility.RoundBorderButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.bandedGridView1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBand7 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bgName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bgcOperName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand5 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bgcImportTime = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bgcUploadStaus = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bgcReUpload = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemHyperLinkEditReUpload = new BridaLin.BidMaker.UI.RepositoryItemMyHyperLinkEdit();
            this.bgView = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemHyperLinkEditView = new BridaLin.BidMaker.UI.RepositoryItemMyHyperLinkEdit();
            this.bgcDel = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemHyperLinkEditDel = new BridaLin.BidMaker.UI.RepositoryItemMyHyperLinkEdit();
            this.pnl_TenderFile_Title = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_itemQue = new BridaLin.Base.Utility.RoundBorderButton();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnAddAttach = new BridaLin.Base.Utility.RoundBorderButton();
            this.btnImportProjectFile = new BridaLin.Base.Utility.RoundBorderButton();
            this.btnReEditFile = new BridaLin.Base.Utility.RoundBorderButton();
            this.lblTile = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblUser = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnl_TenderFile_Body.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_importFile0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_importFile2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_importFile1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEditReUpload)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEditView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEditDel)).BeginInit();
            this.pnl_TenderFile_Title.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_TenderFile_Body
            // 
            this.pnl_TenderFile_Body.BackColor = System.Drawing.Color.Transparent;
            this.pnl_TenderFile_Body.Controls.Add(this.pb_importFile0);
            this.pnl_TenderFile_Body.Controls.Add(this.pb_importFile2);
            this.pnl_TenderFile_Body.Controls.Add(this.pb_importFile1);
            this.pnl_TenderFile_Body.Controls.Add(this.btn_ImportBidFile);
            this.pnl_TenderFile_Body.Controls.Add(this.gridControl1);
            this.pnl_TenderFile_Body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_TenderFile_Body.Location = new System.Drawing.Point(0, 46);
            this.pnl_TenderFile_Body.Name = "pnl_TenderFile_Body";
            this.pnl_TenderFile_Body.Size = new System.Drawing.Size(852, 135);
            this.pnl_TenderFile_Body.TabIndex = 7;
            // 
            // pb_importFile0
            // 
            this.pb_importFile0.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pb_importFile0.BackColor = System.Drawing.Color.Transparent;
            this.pb_importFile0.Image = global::BridaLin.BidMaker.UI.Properties.Resources.导入投标文件;
            this.pb_importFile0.Location = new System.Drawing.Point(393, 11);
            this.pb_importFile0.Name = "pb_importFile0";
            this.pb_importFile0.Size = new System.Drawing.Size(79, 73);
            this.pb_importFile0.TabIndex = 17;
            this.pb_importFile0.TabStop = false;
            // 
            // pb_importFile2
            // 
            this.pb_importFile2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pb_importFile2.BackColor = System.Drawing.Color.Transparent;
            this.pb_importFile2.Image = global::BridaLin.BidMaker.UI.Properties.Resources.导入投标文件;
            this.pb_importFile2.Location = new System.Drawing.Point(393, 11);
            this.pb_importFile2.Name = "pb_importFile2";
            this.pb_importFile2.Size = new System.Drawing.Size(79, 73);
            this.pb_importFile2.TabIndex = 17;
            this.pb_importFile2.TabStop = false;
            // 
            // pb_importFile1
            // 
            this.pb_importFile1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pb_importFile1.BackColor = System.Drawing.Color.Transparent;
            this.pb_importFile1.Image = global::BridaLin.BidMaker.UI.Properties.Resources.导入投标文件;
            this.pb_importFile1.Location = new System.Drawing.Point(393, 11);
            this.pb_importFile1.Name = "pb_importFile1";
            this.pb_importFile1.Size = new System.Drawing.Size(79, 73);
            this.pb_importFile1.TabIndex = 16;
            this.pb_importFile1.TabStop = false;
            // 
            // btn_ImportBidFile
            // 
            this.btn_ImportBidFile.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_ImportBidFile.BaseColor = System.Drawing.Color.Transparent;
            this.btn_ImportBidFile.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_ImportBidFile.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(131)))), ((int)(((byte)(255)))));
            this.btn_ImportBidFile.Location = new System.Drawing.Point(355, 90);
            this.btn_ImportBidFile.Name = "btn_ImportBidFile";
            this.btn_ImportBidFile.Size = new System.Drawing.Size(130, 28);
            this.btn_ImportBidFile.TabIndex = 10;
            this.btn_ImportBidFile.Text = "导入一阶段投标文件";
            this.btn_ImportBidFile.UseVisualStyleBackColor = true;
            this.btn_ImportBidFile.Click += new System.EventHandler(this.btn_ImportBidFile_Click);
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.bandedGridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemHyperLinkEditView,
            this.repositoryItemHyperLinkEditDel,
            this.repositoryItemHyperLinkEditReUpload});
            this.gridControl1.Size = new System.Drawing.Size(852, 135);
            this.gridControl1.TabIndex = 15;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bandedGridView1});
            // 
            // bandedGridView1
            // 
            this.bandedGridView1.Appearance.VertLine.BackColor = System.Drawing.Color.White;
            this.bandedGridView1.Appearance.VertLine.Options.UseBackColor = true;
            this.bandedGridView1.BandPanelRowHeight = 30;
            this.bandedGridView1.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand7,
            this.gridBand4,
            this.gridBand5,
            this.gridBand1,
            this.gridBand2});
            this.bandedGridView1.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.bgName,
            this.bgcOperName,
            this.bgcImportTime,
            this.bgcUploadStaus,
            this.bgcReUpload,
            this.bgView,
            this.bgcDel});
            this.bandedGridView1.GridControl = this.gridControl1;
            this.bandedGridView1.GroupRowHeight = 30;
            this.bandedGridView1.IndicatorWidth = 30;
            this.bandedGridView1.Name = "bandedGridView1";
            this.bandedGridView1.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.bandedGridView1.OptionsView.ShowColumnHeaders = false;
            this.bandedGridView1.OptionsView.ShowGroupPanel = false;
            this.bandedGridView1.RowHeight = 30;
            this.bandedGridView1.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.bandedGridView1_CustomDrawRowIndicator);
            this.bandedGridView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.bandedGridView1_CustomDrawCell);
            // 
            // gridBand7
            // 
            this.gridBand7.AppearanceHeader.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gridBand7.AppearanceHeader.Options.UseFont = true;
            this.gridBand7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand7.Caption = "名称";
            this.gridBand7.Columns.Add(this.bgName);
            this.gridBand7.Name = "gridBand7";
            this.gridBand7.VisibleIndex = 0;
            this.gridBand7.Width = 187;
            // 
            // bgName
            // 
            this.bgName.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.bgName.AppearanceCell.Options.UseFont = true;
            this.bgName.AppearanceCell.Options.UseTextOptions = true;
            this.bgName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bgName.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.bgName.AppearanceHeader.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bgName.AppearanceHeader.Options.UseFont = true;
            this.bgName.AppearanceHeader.Options.UseTextOptions = true;
            this.bgName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bgName.Caption = "名称";
            this.bgName.FieldName = "FileName";
            this.bgName.Name = "bgName";
            this.bgName.OptionsColumn.AllowEdit = false;
            this.bgName.Visible = true;
            this.bgName.Width = 187;
            // 
            // gridBand4
            // 
            this.gridBand4.AppearanceHeader.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.gridBand4.AppearanceHeader.Options.UseFont = true;
            this.gridBand4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand4.Caption = "操作人";
            this.gridBand4.Columns.Add(this.bgcOperName);
            this.gridBand4.Name = "gridBand4";
            this.gridBand4.Visible = false;
            this.gridBand4.VisibleIndex = -1;
            this.gridBand4.Width = 131;
            // 
            // bgcOperName
            // 
            this.bgcOperName.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.bgcOperName.AppearanceCell.Options.UseFont = true;
            this.bgcOperName.AppearanceCell.Options.UseTextOptions = true;
            this.bgcOperName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bgcOperName.Caption = "操作人";
            this.bgcOperName.FieldName = "Operator";
            this.bgcOperName.Name = "bgcOperName";
            this.bgcOperName.OptionsColumn.AllowEdit = false;
            this.bgcOperName.Width = 131;
            // 
            // gridBand5
            // 
            this.gridBand5.AppearanceHeader.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.gridBand5.AppearanceHeader.Options.UseFont = true;
            this.gridBand5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand5.Caption = "导入时间";
            this.gridBand5.Columns.Add(this.bgcImportTime);
            this.gridBand5.Name = "gridBand5";
            this.gridBand5.Visible = false;
            this.gridBand5.VisibleIndex = -1;
            this.gridBand5.Width = 121;
            // 
            // bgcImportTime
            // 
            this.bgcImportTime.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.bgcImportTime.AppearanceCell.Options.UseFont = true;
            this.bgcImportTime.AppearanceCell.Options.UseTextOptions = true;
            this.bgcImportTime.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bgcImportTime.Caption = "导入时间";
            this.bgcImportTime.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm";
            this.bgcImportTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.bgcImportTime.FieldName = "ImportTime";
            this.bgcImportTime.Name = "bgcImportTime";
            this.bgcImportTime.OptionsColumn.AllowEdit = false;
            this.bgcImportTime.Width = 121;
            // 
            // gridBand1
            // 
            this.gridBand1.AppearanceHeader.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.gridBand1.AppearanceHeader.Options.UseFont = true;
            this.gridBand1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand1.Caption = "文件状态";
            this.gridBand1.Columns.Add(this.bgcUploadStaus);
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.Visible = false;
            this.gridBand1.VisibleIndex = -1;
            this.gridBand1.Width = 114;
            // 
            // bgcUploadStaus
            // 
            this.bgcUploadStaus.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.bgcUploadStaus.AppearanceCell.Options.UseFont = true;
            this.bgcUploadStaus.AppearanceCell.Options.UseTextOptions = true;
            this.bgcUploadStaus.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bgcUploadStaus.Caption = "文件状态";
            this.bgcUploadStaus.FieldName = "UploadStatus";
            this.bgcUploadStaus.Name = "bgcUploadStaus";
            this.bgcUploadStaus.Width = 114;
            // 
            // gridBand2
            // 
            this.gridBand2.AppearanceHeader.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.gridBand2.AppearanceHeader.Options.UseFont = true;
            this.gridBand2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand2.Caption = "操作";
            this.gridBand2.Columns.Add(this.bgcReUpload);
            this.gridBand2.Columns.Add(this.bgView);
            this.gridBand2.Columns.Add(this.bgcDel);
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.VisibleIndex = 1;
            this.gridBand2.Width = 104;
            // 
            // bgcReUpload
            // 
            this.bgcReUpload.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.bgcReUpload.AppearanceCell.Options.UseFont = true;
            this.bgcReUpload.AppearanceCell.Options.UseTextOptions = true;
            this.bgcReUpload.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bgcReUpload.AppearanceHeader.Options.UseTextOptions = true;
            this.bgcReUpload.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bgcReUpload.Caption = "重新上传";
            this.bgcReUpload.ColumnEdit = this.repositoryItemHyperLinkEditReUpload;
            this.bgcReUpload.Name = "bgcReUpload";
            this.bgcReUpload.Width = 57;
            // 
            // repositoryItemHyperLinkEditReUpload
            // 
            this.repositoryItemHyperLinkEditReUpload.AutoHeight = false;
            this.repositoryItemHyperLinkEditReUpload.Caption = "重新上传";
            this.repositoryItemHyperLinkEditReUpload.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(131)))), ((int)(((byte)(255)))));
            this.repositoryItemHyperLinkEditReUpload.Name = "repositoryItemHyperLinkEditReUpload";
            this.repositoryItemHyperLinkEditReUpload.NullText = "重新上传";
            // 
            // bgView
            // 
            this.bgView.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.bgView.AppearanceCell.Options.UseFont = true;
            this.bgView.AppearanceCell.Options.UseTextOptions = true;
            this.bgView.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bgView.AppearanceHeader.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.bgView.AppearanceHeader.Options.UseFont = true;
            this.bgView.AppearanceHeader.Options.UseTextOptions = true;
            this.bgView.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bgView.Caption = "预览";
            this.bgView.ColumnEdit = this.repositoryItemHyperLinkEditView;
            this.bgView.Name = "bgView";
            this.bgView.Visible = true;
            this.bgView.Width = 52;
            // 
            // repositoryItemHyperLinkEditView
            // 
            this.repositoryItemHyperLinkEditView.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.repositoryItemHyperLinkEditView.Appearance.Options.UseFont = true;
            this.repositoryItemHyperLinkEditView.Appearance.Options.UseTextOptions = true;
            this.repositoryItemHyperLinkEditView.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repositoryItemHyperLinkEditView.AutoHeight = false;
            this.repositoryItemHyperLinkEditView.Caption = "预览";
            this.repositoryItemHyperLinkEditView.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(131)))), ((int)(((byte)(255)))));
            this.repositoryItemHyperLinkEditView.Name = "repositoryItemHyperLinkEditView";
            this.repositoryItemHyperLinkEditView.NullText = "预览";
            // 
            // bgcDel
            // 
            this.bgcDel.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.bgcDel.AppearanceCell.Options.UseFont = true;
            this.bgcDel.AppearanceCell.Options.UseTextOptions = true;
            this.bgcDel.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bgcDel.AppearanceHeader.Options.UseTextOptions = true;
            this.bgcDel.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bgcDel.Caption = "删除";
            this.bgcDel.ColumnEdit = this.repositoryItemHyperLinkEditDel;
            this.bgcDel.Name = "bgcDel";
            this.bgcDel.Visible = true;
            this.bgcDel.Width = 52;
            // 
            // repositoryItemHyperLinkEditDel
            // 
            this.repositoryItemHyperLinkEditDel.AutoHeight = false;
            this.repositoryItemHyperLinkEditDel.Caption = "删除";
            this.repositoryItemHyperLinkEditDel.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(131)))), ((int)(((byte)(255)))));
            this.repositoryItemHyperLinkEditDel.Name = "repositoryItemHyperLinkEditDel";
            this.repositoryItemHyperLinkEditDel.NullText = "删除";
            // 
            // pnl_TenderFile_Title
            // 
            this.pnl_TenderFile_Title.BackColor = System.Drawing.Color.Transparent;
            this.pnl_TenderFile_Title.Controls.Add(this.panel1);
            this.pnl_TenderFile_Title.Controls.Add(this.flowLayoutPanel1);
            this.pnl_TenderFile_Title.Controls.Add(this.lblTile);
            this.pnl_TenderFile_Title.Controls.Add(this.label3);
            this.pnl_TenderFile_Title.Controls.Add(this.lblUser);
            this.pnl_TenderFile_Title.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_TenderFile_Title.Location = new System.Drawing.Point(0, 0);
            this.pnl_TenderFile_Title.Name = "pnl_TenderFile_Title";
            this.pnl_TenderFile_Title.Size = new System.Drawing.Size(852, 46);
            this.pnl_TenderFile_Title.TabIndex = 6;
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.btn_itemQue);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(683, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(169, 46);
            this.panel1.TabIndex = 8;
            this.panel1.Visible = false;
            // 
            // btn_itemQue
            // 
            this.btn_itemQue.BaseColor = System.Drawing.Color.Transparent;
            this.btn_itemQue.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_itemQue.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(131)))), ((int)(((byte)(255)))));
            this.btn_itemQue.Location = new System.Drawing.Point(35, 9);
            this.btn_itemQue.Name = "btn_itemQue";
            this.btn_itemQue.Size = new System.Drawing.Size(131, 28);
            this.btn_itemQue.TabIndex = 12;
            this.btn_itemQue.Text = "+下载分项报价模板";
            this.toolTip1.SetToolTip(this.btn_itemQue, "上传分项报价必须保存和模板一致");
            this.btn_itemQue.UseVisualStyleBackColor = true;
            this.btn_itemQue.Click += new System.EventHandler(this.btn_itemQue_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.Controls.Add(this.btnAddAttach);
            this.flowLayoutPanel1.Controls.Add(this.btnImportProjectFile);
            this.flowLayoutPanel1.Controls.Add(this.btnReEditFile);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(697, 6);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(146, 37);
            this.flowLayoutPanel1.TabIndex = 7;
            // 
            // btnAddAttach
            // 
            this.btnAddAttach.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnAddAttach.BaseColor = System.Drawing.Color.Transparent;
            this.btnAddAttach.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAddAttach.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(131)))), ((int)(((byte)(255)))));
            this.btnAddAttach.Location = new System.Drawing.Point(43, 3);
            this.btnAddAttach.Name = "btnAddAttach";
            this.btnAddAttach.Size = new System.Drawing.Size(100, 28);
            this.btnAddAttach.TabIndex = 9;
            this.btnAddAttach.Text = "+导入文件";
            this.toolTip1.SetToolTip(this.btnAddAttach, "可导入PDF文件或压缩包附件");
            this.btnAddAttach.UseVisualStyleBackColor = true;
            this.btnAddAttach.Click += new System.EventHandler(this.btnAddAttach_Click);
            // 
            // btnImportProjectFile
            // 
            this.btnImportProjectFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImportProjectFile.BaseColor = System.Drawing.Color.Transparent;
            this.btnImportProjectFile.Enabled = false;
            this.btnImportProjectFile.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnImportProjectFile.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(131)))), ((int)(((byte)(255)))));
            this.btnImportProjectFile.Location = new System.Drawing.Point(17, 37);
            this.btnImportProjectFile.Name = "btnImportProjectFile";
            this.btnImportProjectFile.Size = new System.Drawing.Size(126, 28);
            this.btnImportProjectFile.TabIndex = 11;
            this.btnImportProjectFile.Text = "导入工程量清单";
            this.btnImportProjectFile.UseVisualStyleBackColor = true;
            this.btnImportProjectFile.Click += new System.EventHandler(this.btnImportProjectFile_Click);
            // 
            // btnReEditFile
            // 
            this.btnReEditFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReEditFile.BaseColor = System.Drawing.Color.Transparent;
            this.btnReEditFile.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReEditFile.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(131)))), ((int)(((byte)(255)))));
            this.btnReEditFile.Location = new System.Drawing.Point(17, 71);
            this.btnReEditFile.Name = "btnReEditFile";
            this.btnReEditFile.Size = new System.Drawing.Size(126, 28);
            this.btnReEditFile.TabIndex = 11;
            this.btnReEditFile.Text = "重新编制投标文件";
            this.btnReEditFile.UseVisualStyleBackColor = true;
            this.btnReEditFile.Visible = false;
            this.btnReEditFile.Click += new System.EventHandler(this.btnReEditFile_Click);
            // 
            // lblTile
            // 
            this.lblTile.AutoSize = true;
            this.lblTile.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTile.Location = new System.Drawing.Point(23, 13);
            this.lblTile.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblTile.Name = "lblTile";
            this.lblTile.Size = new System.Drawing.Size(275, 21);
            this.lblTile.TabIndex = 6;
            this.lblTile.Text = "导入投标文件(建议导入PDF格式文件)";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(0, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(852, 2);
            this.label3.TabIndex = 5;
            // 
            // lblUser
            // 
            this.lblUser.AutoSize = true;
            this.lblUser.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUser.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(132)))), ((int)(((byte)(255)))));
            this.lblUser.Location = new System.Drawing.Point(8, 13);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(20, 21);
            this.lblUser.TabIndex = 4;
            this.lblUser.Text = "▍";
            // 
            // ucImportFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnl_TenderFile_Body);
            this.Controls.Add(this.pnl_TenderFile_Title);
            this.Name = "ucImportFile";
            this.Size = new System.Drawing.Size(852, 181);
            this.Load += new System.EventHandler(this.ucImportFile_Load);
            this.pnl_TenderFile_Body.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_importFile0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_importFile2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_importFile1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEditReUpload)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEditView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEditDel)).EndInit();
            this.pnl_TenderFile_Title.ResumeLayout(false);
            this.pnl_TenderFile_Title.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        private Panel pnl_TenderFile_Body;
        private RoundBorderButton btn_ImportBidFile;
        private Panel pnl_TenderFile_Title;
        private RoundBorderButton btnAddAttach;
        private Label lblTile;
        private Label label3;
        private Label lblUser;
        /// <summary>
        /// Bound to the working list. Columns read FileName, Operator, ImportTime and UploadStatus;
        /// only the name band and the operation band are visible.
        /// </summary>
        private GridControl gridControl1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcOperName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcImportTime;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcUploadStaus;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcReUpload;
        private RepositoryItemMyHyperLinkEdit repositoryItemHyperLinkEditReUpload;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgView;
        private RepositoryItemMyHyperLinkEdit repositoryItemHyperLinkEditView;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcDel;
        private RepositoryItemMyHyperLinkEdit repositoryItemHyperLinkEditDel;
        /// <summary>
        /// Holds the attach, project-import and re-edit buttons. It is hidden in upload mode and
        /// for the price and itemized quote kinds.
        /// </summary>
        private FlowLayoutPanel flowLayoutPanel1;
        private RoundBorderButton btnReEditFile;
        /// <summary>
        /// The three picture boxes share one location, and SetDefaultParam shows only one of them
        /// per kind: pb_importFile1 for stage one, pb_importFile2 for stage two and pb_importFile0
        /// otherwise.
        /// </summary>
        private PictureBox pb_importFile1;
        private PictureBox pb_importFile2;
        private PictureBox pb_importFile0;
        private RoundBorderButton btnImportProjectFile;
        private ToolTip toolTip1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand7;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        /// <summary>
        /// Contains only the template download button; SetDefaultParam shows it for the itemized
        /// quote kind.
        /// </summary>
        private Panel panel1;
        private RoundBorderButton btn_itemQue;

    }
}
