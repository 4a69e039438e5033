/*
 * Shows a generated bid PDF in an embedded ActiveX viewer on the right, and a column of ucOpenList
 * entry controls for the bid-opening items on the left. Both are read from the section's
 * BidFilesCreate folder under GlobalVariableEx.DocumentTemp. On load the control drops any old
 * viewer, creates a new one, opens the default PDF and then builds the item list, in that order,
 * because each item control reads its page count from the open document. The two radio buttons
 * switch documents, and for two-stage sections (IsSecondBid == 1) they also rebuild the list for
 * the technical or commercial stage. Item controls move the viewer through the ToPage and
 * IndexFunc callbacks. GetOpenListResult later rereads OpenList.xml and OpenListResult.xml for
 * every stage folder, checks each value by field type and hands the values to the caller.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using BridaLin.Model;
using BridaLin.Common.Utility;
using BridaLin.ViewModel;
using BridaLin.BidMaker.UI.UserControls;

using BridaLin.Model.Word;
using BridaLin.Base.Utility;
using BridaLin.Word.Utility;
using System.Data;
using DevExpress.XtraEditors;
using System.IO.Compression;
using TenderInfoClear.ViewModel;
using System.Text.RegularExpressions;
using System.Drawing.Drawing2D;
using System.Drawing;
namespace BridaLin.BidMaker.UI.NewStyleBidTool
{
    /// <summary>
    /// 编制开标项
    /// </summary>
    public partial class ucOpenListIndex : UserControl
    {
        /// <summary>
        /// 是否为技术标
        /// </summary>
        private string currBidFileType { get; set; }
        /// <summary>
        /// Set from GetCurPageNo right after a PDF is opened in OpenPDFfile.
        /// </summary>
        private int PageNumCnt { get; set; }            // 当前pdf页码
        public ucOpenListIndex()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The viewer instance: created by LoadHWPostil and set back to null by ClosePDF, so every
        /// navigation method checks it for null before use.
        /// </summary>
        AxXSPDFComSDKEpLib.AxActiveX AxHWPostil1 = null;
        #region 加载嵌入式pdf

        /// <summary>
        /// Builds a fresh viewer inside plMain, replacing whatever plMain held, and initialises it
        /// from the OcxState stored in this control's resources between BeginInit and EndInit.
        /// </summary>
        private void LoadHWPostil()
        {
            plMain.Controls.Clear();
            AxHWPostil1 = new AxXSPDFComSDKEpLib.AxActiveX();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucOpenListIndex));
            ((System.ComponentModel.ISupportInitialize)(this.AxHWPostil1)).BeginInit();

            this.AxHWPostil1.Enabled = true;
            this.AxHWPostil1.Size = plMain.Size;
            this.AxHWPostil1.Name = "AxHWPostil1";
            // The ActiveX state must be restored from resources before EndInit, or the control
            // starts without its stored configuration.
            this.AxHWPostil1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("AxHWPostil1.OcxState")));
            this.AxHWPostil1.TabIndex = 4;
            this.AxHWPostil1.Visible = true;
            AxHWPostil1.Dock = System.Windows.Forms.DockStyle.Fill;
            // Toolbar and licence setup is deferred to AfterControlReady, because the viewer's
            // methods are only called once it reports itself ready.
            AxHWPostil1.AfterControlReady += AxHWPostil1_AfterControlReady;
            plMain.Controls.Add(this.AxHWPostil1);
            ((System.ComponentModel.ISupportInitialize)(this.AxHWPostil1)).EndInit();
        }
        void AxHWPostil1_AfterControlReady(object sender, EventArgs e)
        {
            // Registers the licence string from GlobalInI first, then hides the listed toolbar
            // buttons by their viewer indices.
            AxHWPostil1.FX_SignPDF_AddAboutLicense(Common.Utility.GlobalInI.DriveLicese);
            AxHWPostil1.XSSetAutoHideToolBar(0);//工具栏置顶
            AxHWPostil1.ShowToolBarButton(0, false);  //首页
            AxHWPostil1.ShowToolBarButton(1, false);  //尾页
            AxHWPostil1.ShowToolBarButton(42, false);//两页
            AxHWPostil1.ShowToolBarButton(36, false);//只显示缩略图
            AxHWPostil1.ShowToolBarButton(33, false);
            AxHWPostil1.ShowToolBarButton(34, false);
        }
        #endregion
        #region 事件

        /// <summary>
        /// The order matters: GetOpenList reads AxHWPostil1.PageCount, so the viewer must exist and
        /// the PDF must be opened by LoadBidFile before the list is built.
        /// </summary>
        private void ucOpenListIndex_Load(object sender, EventArgs e)
        {
            // Releases any viewer left from an earlier load, so LoadHWPostil never leaves a second
            // live instance behind.
            ClosePDF();
            LoadHWPostil();
            LoadBidFile("BusBid");
            GetOpenList();
        }

        /// <summary>
        /// 要这么写，不然会出以下的问题：容器中对象已释放
        /// </summary>
        private void UcOpenListIndex_Disposed(object sender, EventArgs e)
        {
            ClosePDF();
        }
        //加载技术标文件
        private void rdTech_CheckedChanged(object sender, EventArgs e)
        {
            // Setting Checked in code also raises this handler; acting only when the button is
            // checked keeps the call for the unchecked side a no-op.
            if (rdTech.Checked)
            {
                // The button is disabled while the document and list reload, then enabled again
                // below.
                rdTech.Enabled = false;
                // Two-stage sections load the technical PDF and rebuild the list with TechBid
                // items. Otherwise "BusBid" is passed, which LoadBidFile maps to the one-stage
                // BasicBid PDF, and the item list is left as it is.
                if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
                {
                    LoadBidFile("TechBid");
                    GetOpenList(BidStageType.TechBid);
                }
                else
                {
                    LoadBidFile("BusBid");
                }
                plOpenList.Visible = true;
                rdTech.Enabled = true;
            }
        }
        //加载商务标文件
        private void rdBus_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror of rdTech_CheckedChanged: in a one-stage section this passes "TechBid", which
            // LoadBidFile maps to the PriceSection price PDF.
            if (rdBus.Checked)
            {
                rdBus.Enabled = false;
                if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
                {
                    LoadBidFile("BusBid");
                    GetOpenList(BidStageType.BusBid);
                }
                else
                {
                    LoadBidFile("TechBid");
                }
                rdBus.Enabled = true;
            }
        }



        #endregion

        #region 辅助
        //加载开标项
        private void GetOpenList(BidStageType? bidStageType = null)
        {
            try
            {
                // Builds the item list for one stage: picks the stage folder, reads OpenList.xml
                // and any saved OpenListResult.xml, and creates one ucOpenList per matching item.
                string strBidType = string.Empty;
                // All stage folders sit under DocumentTemp/{bidSectionID}/BidFilesCreate.
                string bidTempDirPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFilesCreate");
                if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
                {
                    // With no stage given, a two-stage section defaults to the commercial (BusBid)
                    // items.
                    if (!bidStageType.HasValue)
                        bidStageType = BidStageType.BusBid;
                    switch (bidStageType)
                    {
                        case BidStageType.TechBid:
                            strBidType = Path.Combine(bidTempDirPath, "TechBid");
                            break;
                        case BidStageType.BusBid:
                            // Before the BusBid folder is used, the TechBid folder is created if
                            // it does not exist yet.
                            string tObj = Path.Combine(bidTempDirPath, "TechBid");
                            if (!Directory.Exists(tObj))
                            {
                                Directory.CreateDirectory(tObj);
                            }
                            strBidType = Path.Combine(bidTempDirPath, "BusBid");
                            break;
                    }

                }
                else
                {
                    // One-stage sections always use the BasicBid folder and Basic items; any stage
                    // argument passed in is not used to pick the folder.
                    if (!bidStageType.HasValue)
                        bidStageType = BidStageType.BasicBid;
                    strBidType = Path.Combine(bidTempDirPath, "BasicBid");
                }
                var openListResultPath = Path.Combine(strBidType, "OpenListResult.xml");
                var openListPath = Path.Combine(strBidType, "OpenList.xml");
                // Returns before plOpenList is cleared, so the items already shown stay on screen
                // after the tip.
                if (!File.Exists(openListPath))
                {
                    MessageBoxWin.ShowTip("未获取到开标项，请点击我的项目回到列表，选择项目点击重新编制!", ConfirmButtonType.OK);
                    return;
                }
                var openList = XMLHelp.LoadFromXml<OpeningList>(openListPath);
                List<BidItem> lstItemOpenBidItem = new List<BidItem>();

                if (GlobalVariableEx.CurrentBidsection != null && GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
                {
                    if (bidStageType == BidStageType.TechBid)
                    {
                        lstItemOpenBidItem = openList.BidItems.Where(item => item.AnnounceType == AnnounceType.TechBid).ToList();
                    }
                    else if (bidStageType == BidStageType.BusBid)
                    {
                        lstItemOpenBidItem = openList.BidItems.Where(item => item.AnnounceType == AnnounceType.BusBid).ToList();
                    }

                }
                else
                {
                    lstItemOpenBidItem = openList.BidItems.Where(item => item.AnnounceType == AnnounceType.Basic).ToList();
                }
                // If OpenList.xml holds items of other announce types, the file is rewritten with
                // only this stage's items. For example, 5 stored items of which 3 are TechBid
                // leaves 3 in the file after a TechBid call.
                if (openList.BidItems.Count > lstItemOpenBidItem.Count)
                {
                    openList.BidItems = lstItemOpenBidItem;
                    XMLHelp.SaveToXML(openListPath, openList);
                }
                // Controls are pushed in SortNum order and popped in reverse. Dock = Top puts the
                // control added last at the top, so the popped order shows the items top to bottom
                // by SortNum.
                var stack = new Stack();
                var oldItems = plOpenList.Controls.Cast<System.Windows.Forms.Control>().ToList();
                plOpenList.Controls.Clear();
                foreach (var oldItem in oldItems)
                    oldItem.Dispose();
                var lstOpenListResultVM = new List<OpenListResultVM>();
                if (File.Exists(openListResultPath))
                    lstOpenListResultVM = XMLHelp.LoadFromXml<List<OpenListResultVM>>(openListResultPath);

                var lstBidItem = lstItemOpenBidItem.OrderBy(a => a.SortNum);
                // Only the item with the lowest SortNum gets canEdit = true. For SortNum 1, 2, 3,
                // only item 1 is editable. The comparison is by reference, which works because
                // both sides come from the same list.
                var lastTmp = lstBidItem.FirstOrDefault();

                foreach (var bi in lstItemOpenBidItem.OrderBy(a => a.SortNum))
                {
                    // Saved results are matched by RealFieldID against the item's FieldID; the
                    // first match wins.
                    var openListResultVM = lstOpenListResultVM.Where(t => t.RealFieldID == bi.FieldID).FirstOrDefault();
                    bool canEdit = lastTmp == bi;
                    // An item with no saved result gets a new, empty result holding its FieldID as
                    // RealFieldID and its FieldName as FieldID.
                    if (openListResultVM == null || openListResultVM.RealFieldID.IsNullOrEmpty())
                    {
                        openListResultVM = new OpenListResultVM() { RealFieldID = bi.FieldID, FieldID = bi.FieldName };
                    }
                    string strUnit = "";
                    bool isNumber = false;
                    // Only Report (price) items are marked numeric for the entry control.
                    if (bi.FieldType == FieldType.Report)
                    {
                        isNumber = true;
                    }
                    // A unit of "/" is treated as no unit, so no unit label is shown for it.
                    if (!bi.Unit.IsNullOrEmpty() && bi.Unit != "/")
                    {
                        strUnit = string.Format("【 单位:{0}】", bi.Unit);
                    }
                    ucOpenList ucOpenList = new ucOpenList(openListResultVM, isNumber, strUnit, canEdit);
                    ucOpenList.openListDir = strBidType;
                    // Each entry control gets the folder to work in and the page count of the PDF
                    // open at this moment.
                    ucOpenList.MaxIndex = AxHWPostil1.PageCount;

                    // The item controls drive the viewer through these callbacks: ToPage to jump,
                    // and IndexFunc to read the current page minus one.
                    ucOpenList.ToPage += ToPage;
                    ucOpenList.IndexFunc += () =>
                    {
                        return AxHWPostil1.GetCurPageNo() - 1;
                    };
                    ucOpenList.Dock = System.Windows.Forms.DockStyle.Top;
                    stack.Push(ucOpenList);
                }

                // Count equals the number of controls pushed above, so the stack is emptied
                // exactly.
                for (int i = 0; i < lstItemOpenBidItem.Count; i++)
                {
                    UserControl vm = stack.Pop() as UserControl;
                    plOpenList.Controls.Add(vm);
                }
            }
            catch (Exception ex)
            {
                // Any failure is only logged, so the panel may be left partly filled.
                LogHelper.WriteException(ex);
            }
        }
        /// <summary>
        /// Takes a page number and passes page - 1 to GoToPage; for example, page 3 calls
        /// GoToPage(2).
        /// </summary>
        private void ToPage(int page)
        {
            if (AxHWPostil1 == null) return;
            AxHWPostil1.GoToPage(page - 1);
        }
        /// <summary>
        /// 加载技术标或商务标文件
        /// </summary>
        /// <param name="strType"></param>
        private void LoadBidFile(string strType = "")
        {
            // Chooses the PDF for the requested type, syncs the radio buttons to it, records its
            // name and opens it.
            string strbidDirPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID);
            var pdfPath = string.Empty;
            if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
            {
                // With no type given, a two-stage section falls back to the commercial PDF and
                // selects rdBus.
                if (string.IsNullOrEmpty(strType))//默认加载商务标文件
                {
                    strType = "BusBid";
                    // Changing Checked here raises the CheckedChanged handlers, and each handler
                    // acts only on the button that ends up checked.
                    rdTech.Checked = false;
                    rdBus.Checked = true;
                }
                if (strType == "TechBid")
                {
                    var bidPath = Path.Combine(strbidDirPath, "BidFilesCreate", "TechBid");
                    pdfPath = Path.Combine(bidPath, "投标文件（技术标）.pdf");
                    rdTech.Checked = true;
                    rdBus.Checked = false;
                }
                else if (strType == "BusBid")
                {
                    var bidPath = Path.Combine(strbidDirPath, "BidFilesCreate", "BusBid");
                    pdfPath = Path.Combine(bidPath, "投标文件（商务标）.pdf");
                    rdTech.Checked = false;
                    rdBus.Checked = true;
                }
                // currBidFileType receives the PDF file name without extension. If strType matched
                // neither branch, pdfPath stays empty, the name is empty, and OpenPDFfile skips
                // opening.
                currBidFileType = Path.GetFileNameWithoutExtension(pdfPath);
                OpenPDFfile(pdfPath);
            }
            else
            {
                // One-stage sections relabel the buttons: rdTech becomes the non-price file and
                // rdBus the price file.
                rdTech.Text = "非报价文件";
                rdBus.Text = "报价文件";
                // For one stage, "BusBid" or an empty type opens the full BasicBid PDF with rdTech
                // selected.
                if (string.IsNullOrEmpty(strType) || strType == "BusBid")
                {
                    rdTech.Checked = true;
                    rdBus.Checked = false;
                    var bidPath = Path.Combine(strbidDirPath, "BidFilesCreate", "BasicBid");
                    pdfPath = Path.Combine(bidPath, "投标文件.pdf");
                    currBidFileType = Path.GetFileNameWithoutExtension(pdfPath);
                    OpenPDFfile(pdfPath);
                }
                else if (strType == "TechBid")
                {
                    // For one stage, "TechBid" opens the price PDF under PriceSection with rdBus
                    // selected.
                    rdTech.Checked = false;
                    rdBus.Checked = true;
                    var bidPath = Path.Combine(strbidDirPath, "BidFilesCreate", "PriceSection");
                    pdfPath = Path.Combine(bidPath, "投标文件（报价）.pdf");
                    currBidFileType = Path.GetFileNameWithoutExtension(pdfPath);
                    OpenPDFfile(pdfPath);
                }
            }

        }

        /// <summary>
        /// Does nothing for an empty path; otherwise it closes the current file and opens the new
        /// one.
        /// </summary>
        private void OpenPDFfile(string pdfPath)
        {
            if (!string.IsNullOrEmpty(pdfPath))
            {

                AxHWPostil1.CloseFile();
                // The reopen runs through SafeInvoke and checks the viewer again inside, since
                // ClosePDF may have set it to null by then.
                this.SafeInvoke(() =>
                {
                    if (AxHWPostil1 != null)
                    {
                        AxHWPostil1.CloseFile();
                        AxHWPostil1.XSOpenFile(pdfPath, "");
                        // PageNumCnt is read immediately after XSOpenFile.
                        this.PageNumCnt = AxHWPostil1.GetCurPageNo();
                    }
                });
            }
        }


        /// <summary>
        /// CloseFile 方法只用于关闭当前视图已经显示的pdf文件。只有发了这个方法后才能将这个文件单独的打开。
        /// </summary>
        public void ClosePDF()
        {
            // Closes the file, disposes the viewer and clears the field, then forces a collection.
            // After this every navigation call returns early until LoadHWPostil builds a new
            // viewer. Errors are logged and not rethrown.
            if (AxHWPostil1 == null) return;
            try
            {
                AxHWPostil1.CloseFile();
                AxHWPostil1.Dispose();
                AxHWPostil1 = null;
                GC.Collect();
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }


        /// <summary>
        /// 下拉框 加载pdf所有页码，以便跳转页面
        /// </summary>
        /// <param name="axPostil"></param>
        private void LoadDrapDownList(AxXSPDFComSDKEpLib.AxActiveX axPostil)
        {
            // Refills cmbCurrPage with one entry per page of the given viewer, labelled "页码 N",
            // for N from 1 to PageCount.
            cmbCurrPage.Properties.Items.Clear();
            cmbCurrPage.Properties.AutoComplete = true;
            cmbCurrPage.Properties.ImmediatePopup = true; //是否立刻弹出可选项
            cmbCurrPage.Font = new Font("微软雅黑", 10, FontStyle.Bold);
            cmbCurrPage.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            cmbCurrPage.Properties.DropDownRows = 12; // 显示的行数
            cmbCurrPage.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // Detaching before attaching keeps exactly one subscription, however many times the
            // list is reloaded.
            this.cmbCurrPage.SelectedValueChanged -= new System.EventHandler(this.comboBoxEdit_SelectedValueChanged);
            this.cmbCurrPage.SelectedValueChanged += new System.EventHandler(this.comboBoxEdit_SelectedValueChanged);
            DevExpress.XtraEditors.Controls.ComboBoxItemCollection items = cmbCurrPage.Properties.Items;
            items.BeginUpdate();
            try
            {
                // With PageCount 0 the loop adds nothing, and the combo box is left with no items.
                int pages = axPostil.PageCount;
                for (int i = 1; i <= pages; i++)
                {
                    string s = string.Format("页码 {0} ", i.ToString());
                    items.Add(s);
                }
            }
            finally
            {
                items.EndUpdate();
            }
            // Points the selection at the first entry, page 1.
            cmbCurrPage.SelectedIndex = 0;
        }

        //pdf 工具栏下拉页码，跳转对应的页
        private void comboBoxEdit_SelectedValueChanged(object sender, EventArgs e)
        {
            // Turns the chosen label back into a page number and moves the viewer there.
            string txt = cmbCurrPage.SelectedItem as string;
            if (string.IsNullOrEmpty(txt)) return;

            // Strips every non-digit character, so "页码 12 " becomes "12" and leads to
            // GoToPage(11).
            string pageTmp = Regex.Replace(txt, @"[^\d]*", "");
            int pageNum = 0;
            if (int.TryParse(pageTmp, out pageNum))
            {
                if (AxHWPostil1 == null) return;
                this.AxHWPostil1.GoToPage(pageNum - 1);
            }
        }
        /// <summary>
        /// 上一页
        /// </summary>
        private void btnPageUp_Click(object sender, EventArgs e)
        {
            // Does nothing once the viewer has been released.
            if (AxHWPostil1 == null) return;
            this.AxHWPostil1.GoToPrevPage();
        }
        /// <summary>
        /// 下一页
        /// </summary>
        public void btnPageDown_Click(object sender, EventArgs e)
        {
            // Does nothing once the viewer has been released.
            if (AxHWPostil1 == null) return;
            this.AxHWPostil1.GoToNextPage();
        }
        private void btSearchText_Click(object sender, EventArgs e)
        {
        }
        #endregion
        #region MyRegion
        /// <summary>
        /// Maps each announce type to its stage folder: TechBid and BusBid for two-stage sections,
        /// Basic alone otherwise. GetOpenListResult walks this map in order.
        /// </summary>
        private Dictionary<AnnounceType, string> GetOpenListResultDirPath()
        {
            Dictionary<AnnounceType, string> dicOpenListResultDirPath = new Dictionary<AnnounceType, string>();
            //获取二阶段xml
            if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
            {
                var techBid = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFilesCreate", "TechBid");
                var busBid = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFilesCreate", "BusBid");
                dicOpenListResultDirPath.Add(AnnounceType.TechBid, techBid);
                dicOpenListResultDirPath.Add(AnnounceType.BusBid, busBid);
            }
            else
            {
                var basicBid = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFilesCreate", "BasicBid");
                dicOpenListResultDirPath.Add(AnnounceType.Basic, basicBid);
            }
            return dicOpenListResultDirPath;

        }
        /// <summary>
        /// 获取开标结果
        /// </summary>
        /// <returns></returns>
        public bool GetOpenListResult(List<BidItemValue> lstItemValue)
        {
            // Checks every stage folder in turn and stops at the first problem: a missing XML
            // file, a missing or blank value, or a malformed number. It shows a tip and returns
            // false. Values are appended to the caller's lstItemValue as they are met, so after a
            // false return the list can hold some entries already.
            Dictionary<AnnounceType, string> dicOpenListResultDirPath = new Dictionary<AnnounceType, string>();
            dicOpenListResultDirPath = GetOpenListResultDirPath();
            foreach (var dic in dicOpenListResultDirPath)
            {
                //获取开标一览表XML
                var openListPath = Path.Combine(dic.Value, "OpenList.xml");
                // A missing OpenList.xml and a missing OpenListResult.xml show the same tip.
                if (!File.Exists(openListPath))
                {
                    //未插入开标项
                    MessageBoxWin.ShowTip("请检查开标一览表是否填写!", ConfirmButtonType.OK, this.FindForm());
                    return false;
                }
                var openListResultPath = Path.Combine(dic.Value, "OpenListResult.xml");
                if (!File.Exists(openListResultPath))
                {
                    //开标一览表未填写
                    MessageBoxWin.ShowTip("请检查开标一览表是否填写!", ConfirmButtonType.OK, this.FindForm());
                    return false;
                }
                var openList = XMLHelp.LoadFromXml<OpeningList>(openListPath);
                var openListResult = XMLHelp.LoadFromXml<List<OpenListResultVM>>(openListResultPath);
                // Only items whose AnnounceType matches the folder's key are checked.
                List<BidItem> lstItemOpenBidItem = openList.BidItems.Where(item => item.AnnounceType == dic.Key).ToList();
                if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
                {
                    openList.BidItems = lstItemOpenBidItem;
                }
                // Each item needs a saved result matched by RealFieldID, with a value that is not
                // null, empty or whitespace.
                foreach (var model in lstItemOpenBidItem)
                {
                    //开标一览表未填写
                    var openListResultVM = openListResult.Where(item => item.RealFieldID == model.FieldID).FirstOrDefault();
                    if (openListResultVM == null)
                    {
                        MessageBoxWin.ShowTip(string.Format("开标项[{0}],未填写!", model.FieldName), ConfirmButtonType.OK, this.FindForm());
                        return false;
                    }
                    string strValue = openListResultVM.Value;
                    // Whitespace-only values count as not filled in.
                    if (string.IsNullOrWhiteSpace(strValue))
                    {
                        MessageBoxWin.ShowTip(string.Format("开标项[{0}],未填写!", model.FieldName), ConfirmButtonType.OK, this.FindForm());
                        return false;
                    }
                    if (model.FieldType == FieldType.Report)
                    {
                        // Price values are added to the list before they are checked, so a
                        // rejected value is already in lstItemValue when false is returned.
                        lstItemValue.Add(new BidItemValue { OpenBidItem = model, Value = openListResultVM.Value });
                        // Commas are rejected before parsing, since decimal.TryParse with its
                        // default number style would accept a thousands separator. For example,
                        // "1,200" fails here, while "1200" goes on to the parse check.
                        if (openListResultVM.Value.Contains(","))
                        {
                            MessageBoxWin.ShowTip(string.Format("报价开标项[{0}]必须为数字,包含特殊符号,请检查!", model.FieldName), ConfirmButtonType.OK, this.FindForm());
                            return false;
                        }
                        decimal result;
                        // The parse uses the current culture's number format.
                        if (!decimal.TryParse(openListResultVM.Value, out result))
                        {
                            MessageBoxWin.ShowTip(string.Format("报价开标项[{0}]必须为数字!", model.FieldName), ConfirmButtonType.OK, this.FindForm());
                            return false;
                        }
                    }
                    else if (model.FieldType == FieldType.DownRate)
                    {
                        // Rate, ratio and duration items follow the same pattern: the value is
                        // added first and then must parse as a decimal.
                        lstItemValue.Add(new BidItemValue { OpenBidItem = model, Value = openListResultVM.Value });
                        decimal result;
                        if (!decimal.TryParse(openListResultVM.Value, out result))
                        {
                            MessageBoxWin.ShowTip(string.Format("下浮率开标项[{0}]必须为数字!", model.FieldName), ConfirmButtonType.OK, this.FindForm());
                            return false;
                        }
                    }
                    else if (model.FieldType == FieldType.Ratio)
                    {
                        lstItemValue.Add(new BidItemValue { OpenBidItem = model, Value = openListResultVM.Value });
                        decimal result;
                        if (!decimal.TryParse(openListResultVM.Value, out result))
                        {
                            MessageBoxWin.ShowTip(string.Format("费率开标项[{0}]必须为数字!", model.FieldName), ConfirmButtonType.OK, this.FindForm());
                            return false;
                        }
                    }
                    else if (model.FieldType == FieldType.ProDays)
                    {
                        lstItemValue.Add(new BidItemValue { OpenBidItem = model, Value = openListResultVM.Value });
                        decimal result;
                        if (!decimal.TryParse(openListResultVM.Value, out result))
                        {
                            MessageBoxWin.ShowTip(string.Format("工期开标项[{0}]必须为数字!", model.FieldName), ConfirmButtonType.OK, this.FindForm());
                            return false;
                        }
                    }
                    else if (model.FieldType == FieldType.Remark)
                    {
                        string str = openListResultVM.Value;
                        // Remarks are only checked for length: 500 characters pass, 501 fail.
                        // Remark values are never added to lstItemValue, and field types not
                        // listed here are neither checked nor added.
                        if (str.Length > 500)
                        {
                            MessageBoxWin.ShowTip(string.Format("备注开标项[{0}]限制输入最大字数为500字，请调整!", model.FieldName), ConfirmButtonType.OK, this.FindForm());
                            return false;
                        }
                    }
                }
            }
            // Reached only when every item in every stage folder passed its checks.
            return true;
        }
        #endregion
    }
}
