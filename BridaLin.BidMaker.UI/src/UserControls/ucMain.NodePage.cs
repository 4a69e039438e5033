/*
 * Drives the main bid-preparation screen: a click on a flow node is routed to a child control
 * hosted in panelContent, together with the matching toolbar buttons. nodepage_ClickEvent is the
 * router. It checks the node state and login, starts a server check of uploaded files, may refuse
 * to open a node, resets node states, releases any open PDF viewers, clears the panel and then
 * hosts the control for the node type. All methods share state through GlobalVariableEx: the
 * current bid section, the node list, DocumentTemp and IsUploadFile. Bid data lives under
 * DocumentTemp/<bidSectionID>, where BidFiles holds the BidFileList.xml lists and BidFilesCreate
 * holds the generated PDFs. IsSecondBid equal to 1 selects the separate technology and business
 * layout; any other value selects the single-section layout. ReleaseResource must run while the
 * old controls are still in panelContent, because it finds them there.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using BridaLin.Base.Utility;
using BridaLin.BidMaker.UI.Ctls;
using BridaLin.BidMaker.UI.NewStyleBidTool;
using BridaLin.Common.Utility;
using BridaLin.IBLL;
using BridaLin.Model;
using BridaLin.Proxy.Utility;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using BridaLin.Word.Utility;
namespace BridaLin.BidMaker.UI.UserControls
{
    public partial class ucMain : UserControl
    {
        #region 事件

        /// <summary>
        /// Replaces whatever fills the content panel with the import-files view, docked to fill,
        /// once the bid file event fires.
        /// </summary>
        private void FrmFormat_BidFileCompeteEvt()
        {
            this.panelContent.Controls.Clear();
            ucImportFiles ucObj = CommonHelperEx.getInstance<ucImportFiles, Panel>(this.panelContent, DockStyle.Fill);
        }

        /// <summary>
        /// 去电子标底签章
        /// </summary>
        public void GoToSign()
        {
            // Takes the first top-level node whose NodeType is 29 and marks it finished before the
            // view changes; when no such node exists, the switch to the signing view still
            // happens.
            var signtechno = GlobalVariableEx.lstSystemNode.Where(a => a.Level == 1 && a.NodeType == EvalNodeType.ElectronMethod.ToInt32()).FirstOrDefault();
            if (signtechno != null)
            {
                FinishSysNode(signtechno);
            }
            //释放PDF控件资源
            ReleaseResource();
            // The signing control fills the content panel. Its subPageChanged handler is removed
            // before it is added, so this form is subscribed at most once even if the same
            // instance comes back.
            ucNewSignBidFileEx ucObj = CommonHelperEx.getInstance<ucNewSignBidFileEx, Panel>(this.panelContent, DockStyle.Fill);
            //动态控制标准化投标文件页面生成的按钮展示
            ucObj.subPageChanged -= uc_subPageChanged;
            ucObj.subPageChanged += uc_subPageChanged;

            //技术标Or商务标 标识
            LoadEleSignTechnologyButton();
        }

        /// <summary>
        /// Sets bFileEdit to false in every BidFileList.xml of the current bid section and saves
        /// each file in place. Single-section bids touch OneStageSection. Two-stage bids touch
        /// TechnologySection and then BusinessSection. When IsEngineeringClear is set, the
        /// ProjectXml list is also updated. Any exception is logged and swallowed, and lists
        /// already saved stay changed.
        /// </summary>
        private void UpdateBidFileListStatus()
        {
            try
            {
                // Every list lives under DocumentTemp/<bidSectionID>/BidFiles; only the sub-folder
                // differs by bid type.
                string bidFileDirectory = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles");
                if (GlobalVariableEx.CurrentBidsection != null && GlobalVariableEx.CurrentBidsection.IsSecondBid != 1)
                {
                    string sectionPath = Path.Combine(bidFileDirectory, "OneStageSection");
                    string bidFileListPath = Path.Combine(sectionPath, "BidFileList.xml");
                    // A missing list ends the method at once, so later lists are not touched
                    // either.
                    if (!File.Exists(bidFileListPath)) return;
                    BidFileList bidFileList = XMLHelp.LoadFromXml<BidFileList>(bidFileListPath);

                    bidFileList.bFileEdit = false;
                    XMLHelp.SaveToXML(bidFileListPath, bidFileList);

                    if (GlobalVariableEx.CurrentBidsection.IsEngineeringClear)
                    {
                        // The same variable is reused for the ProjectXml list, which sits beside
                        // the section folders rather than inside one.
                        bidFileListPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles", "ProjectXml", "BidFileList.xml");
                        if (!File.Exists(bidFileListPath)) return;
                        var bf = XMLHelp.LoadFromXml<BidFileList>(bidFileListPath);

                        bf.bFileEdit = false;
                        XMLHelp.SaveToXML(bidFileListPath, bf);
                    }
                }
                else
                {
                    string sectionTechPath = Path.Combine(bidFileDirectory, "TechnologySection");
                    string bidFileTechListPath = Path.Combine(sectionTechPath, "BidFileList.xml");
                    // For two-stage bids the technology list is checked first; if it is missing,
                    // the business and ProjectXml lists are left as they are.
                    if (!File.Exists(bidFileTechListPath)) return;
                    var bidFileTechList = XMLHelp.LoadFromXml<BidFileList>(bidFileTechListPath);

                    bidFileTechList.bFileEdit = false;
                    XMLHelp.SaveToXML(bidFileTechListPath, bidFileTechList);

                    string sectionBusPath = Path.Combine(bidFileDirectory, "BusinessSection");
                    string bidFileBusListPath = Path.Combine(sectionBusPath, "BidFileList.xml");
                    // Returning here leaves the technology list already saved with bFileEdit
                    // false, while the business and ProjectXml lists stay unchanged.
                    if (!File.Exists(bidFileBusListPath)) return;
                    var bidFileBusList = XMLHelp.LoadFromXml<BidFileList>(bidFileBusListPath);

                    bidFileBusList.bFileEdit = false;
                    XMLHelp.SaveToXML(bidFileBusListPath, bidFileBusList);

                    if (GlobalVariableEx.CurrentBidsection.IsEngineeringClear)
                    {
                        // The ProjectXml list is updated only after both section lists were saved
                        // successfully.
                        bidFileBusListPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles", "ProjectXml", "BidFileList.xml");
                        if (!File.Exists(bidFileBusListPath)) return;
                        var bf = XMLHelp.LoadFromXml<BidFileList>(bidFileBusListPath);

                        bf.bFileEdit = false;
                        XMLHelp.SaveToXML(bidFileBusListPath, bf);

                    }

                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }

        }
        #endregion

        #region 方法

        /// <summary>
        /// 获取PDF投标文件，用于拆分报价
        /// </summary>
        /// <returns></returns>
        public List<string> GetBidPriceFileList()
        {
            // Returns the PDF paths listed in the bid's BidFileList.xml, in list order, for
            // splitting out the price part. A missing list gives an empty list, never null.
            List<string> lstResult = new List<string>();
            
            string dir = string.Empty;
            string docTempDir = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles");
            
            // Single-section bids read OneStageSection; two-stage bids read only BusinessSection,
            // so technology files are never returned.
            if (GlobalVariableEx.CurrentBidsection != null && GlobalVariableEx.CurrentBidsection.IsSecondBid != 1)
            {
                dir = Path.Combine(docTempDir, "OneStageSection");
            }
            else
            {
                dir = Path.Combine(docTempDir, "BusinessSection");
            }
            string xmlPath = Path.Combine(dir, "BidFileList.xml");
            if (!File.Exists(xmlPath))
            {
                return lstResult;
            }
            BidFileList result = XMLHelp.LoadFromXml<BidFileList>(xmlPath);
            //筛选掉工程量清单文件
            List<BidFileAttr> listBidFile = new List<BidFileAttr>();
            foreach (var item in result.lstBidFileAttr)
            {
                string ext = Path.GetExtension(item.FilePath);
                // The entry named "工程量清单" is dropped unless it is a PDF. The check below keeps
                // only .pdf files anyway, so every non-PDF entry ends up excluded.
                if (item.FileName== "工程量清单" &&ext.ToLower() != ".pdf")
                {
                    continue;
                }
                // The extension test ignores case: "a.PDF" and "a.pdf" are kept, while "b.xml" or
                // "c.docx" are skipped.
                if (ext.ToLower() == ".pdf")
                {
                    listBidFile.Add(item);
                }
            }
             return listBidFile.Select(s => s.FilePath).ToList();
            
        }
        /// <summary>
        /// Builds the path of the generated priced PDF without checking that the file exists.
        /// Single-section bids map to BidFilesCreate/BasicBid/投标文件.pdf; two-stage bids map to
        /// BidFilesCreate/BusBid/投标文件（商务标）.pdf.
        /// </summary>
        public string GetBidPriceFile()
        {
            string docTempSecDir = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFilesCreate");
            string pdfPath = string.Empty;
            if (GlobalVariableEx.CurrentBidsection != null && GlobalVariableEx.CurrentBidsection.IsSecondBid != 1)
            {
                pdfPath = Path.Combine(docTempSecDir, "BasicBid", "投标文件.pdf");
            }
            else
            {
                pdfPath = Path.Combine(docTempSecDir, "BusBid", "投标文件（商务标）.pdf");
            }
            return pdfPath;
        }

        /// <summary>
        /// Builds a clarification table for one step. It fetches the step for the current bid
        /// section and IsPrePart flag, adds one column per field in server order, and turns the
        /// value cells into rows. Columns use the DataColumn default string type, and a repeated
        /// field name makes Columns.Add throw.
        /// </summary>
        public DataTable GetClearList(string StepID)
        {
            EquipClearDAL bidLL = new EquipClearDAL();
            ECClearStepModel stepInfo = new ECClearStepModel();
            stepInfo.BidSectionID = GlobalVariableEx.CurrentBidsection.bidSectionID;
            stepInfo.IsPrePart = GlobalVariableEx.CurrentBidsection.IsPrePart.ToInt32();
            stepInfo.StepID = StepID;
            ECClearStepModel result = bidLL.GetECStep(stepInfo);
            List<ECFieldInfoModel> lstField = result.lstECFieldInfo;
            List<ECFieldResultModel> lstFieldResult = result.lstECFieldResult;
            DataTable dt = new DataTable();
            foreach (var field in lstField)
            {
                DataColumn dc = new DataColumn();
                dc.ColumnName = field.FieldName;
                dc.Caption = field.FieldName;
                dt.Columns.Add(dc);
            }
            Dictionary<int, List<ECFieldResultModel>> Dic = new Dictionary<int, List<ECFieldResultModel>>();
            // Rows are scanned from the lowest to the highest RowIndex. An empty result list makes
            // Min throw InvalidOperationException, and indexes with no cells just add empty lists.
            int min = lstFieldResult.Select(r => r.RowIndex).Min();
            int max = lstFieldResult.Select(r => r.RowIndex).Max();
            for (int index = min; index <= max; index++)
            {
                // Cells of one row index are sorted by ColIndex before they are grouped.
                List<ECFieldResultModel> lstrow = lstFieldResult.Where(c => c.RowIndex == index).ToList().OrderBy(s => s.ColIndex).ToList();
                if (lstrow != null)
                {
                    Dic.Add(index, lstrow);
                }
            }
                        
            foreach (KeyValuePair<int, List<ECFieldResultModel>> pair in Dic)
            {
                // The second OrderBy becomes the main sort key. Because LINQ ordering is stable,
                // cells are ordered by UserAddRowIndex with StateCode deciding ties. Grouping by
                // ListID then gives one DataRow per list item in order of first appearance. For
                // example, cells at RowIndex 3 with ListIDs A, A, B give two rows: A then B.
                List<IGrouping<string, ECFieldResultModel>> lstrows = pair.Value.OrderBy(s => s.StateCode).OrderBy(s =>s.UserAddRowIndex).GroupBy(s => s.ListID).ToList();
                foreach(IGrouping<string,ECFieldResultModel> gps in lstrows)
                {
                    DataRow drow = dt.NewRow();
                    foreach(var r in gps)
                    {
                        // Each cell's FieldName must match a column built above; an unknown name
                        // makes the indexer throw ArgumentException.
                        drow[r.FieldName] = r.Value;
                    }
                    dt.Rows.Add(drow);
                }
            }

            return dt;

        }

        /// <summary>
        /// Resets every flow node to NotStarted, except the clicked node when it is a
        /// StandardBidFile node, which is set to Complete. Nodes are matched by reference. For any
        /// other node type, all nodes become NotStarted. RefreshUI then redraws the flow.
        /// </summary>
        private void updateStatetoInit(SystemNodeVM node)
        {
            foreach (var bo in GlobalVariableEx.lstSystemNode)
            {
                if (node.NodeType == EvalNodeType.StandardBidFile.ToInt32() && bo == node)
                {
                    bo.SysNodeState = BidFlowNodeState.Complete.ToInt32();
                }
                else
                {
                    bo.SysNodeState = BidFlowNodeState.NotStarted.ToInt32();
                }
            }
            RefreshUI();
        }
        
        /// <summary>
        /// Works like updateStatetoInit for StandardBidFileNew nodes, except that StandardBidFile
        /// nodes keep their current state.
        /// </summary>
        private void updateStatetoInitNew(SystemNodeVM node)
        {
            foreach (var bo in GlobalVariableEx.lstSystemNode)
            {
                if (node.NodeType == EvalNodeType.StandardBidFileNew.ToInt32() && bo == node)
                {
                    bo.SysNodeState = BidFlowNodeState.Complete.ToInt32();
                }
                else
                {
                    if (bo.NodeType != EvalNodeType.StandardBidFile.ToInt32())//上传文件对静态生成投标文件状态不产生影响
                    {
                        bo.SysNodeState = BidFlowNodeState.NotStarted.ToInt32();
                    }
                    
                }
            }
            RefreshUI();
        }
        /// <summary>
        /// Routes a click on a flow node. The UINode carries its SystemNodeVM in Tag. Gates stop
        /// navigation for unstarted nodes, a missing login, or uploaded files with no local
        /// generated PDF. Otherwise states may be reset, old viewers released, and the control for
        /// the NodeType hosted.
        /// </summary>
        private void nodepage_ClickEvent(object sender, MouseEventArgs e)
        {
            // The import and export buttons start hidden on every click; the button loaders below
            // set up the toolbar for the chosen node.
            if (GlobalVariableEx.IsUploadFile)
            {
                btnImportBidFile.Visible = false;
                btnExportBidFile.Visible = false;
            }
            else
            {
                btnImportBidFile.Visible = false;
                btnExportBidFile.Visible = false;
            }
            UINode node = sender as UINode;
            SystemNodeVM bo = node.Tag as SystemNodeVM;
            // A node without a SystemNodeVM in Tag is ignored.
            if (bo == null)
            {
                return;
            }
            // An unstarted node is redrawn through Init and only a tip is shown; CurrentNodeVM and
            // the panel stay unchanged.
            if (bo.SysNodeState == BidFlowNodeState.NotStarted.ToInt32())
            {
                node.Init();
                MessageBoxWin.ShowTip("此步骤尚未开始！", ConfirmButtonType.OK, this.FindForm());
                return;
            }
            if (GlobalVariableEx.CurrentUser == null || GlobalVariableEx.CurrentProject == null)
            {
                MessageBoxWin.ShowTip("请先登录用户！", ConfirmButtonType.OK, this.FindForm());
                return;
            }

            try
            {
                // On a background task, the server is asked for this bidder's uploaded log files.
                // The file type is pre-part or normal according to IsPrePart. IsUploadFile becomes
                // true when any attachment has IsRevert null or not equal to 1. A null list leaves
                // the flag as it was.
                Task.Factory.StartNew(() =>
                {
                    var svr = ContractMrg.CreateProxy<IBidFileKeysBLL>(EnumConnectMode.WCF);
                    var lstAttachment = svr.GetBidderFileList(new AttachmentDto() { FileType = GlobalVariableEx.CurrentBidsection.IsPrePart == AuditType.PrePart.ToNumericString() ? (int)FileType.PreBidBidderLogFile : (int)FileType.BidBidderLogFile, SectionSourceID = GlobalVariableEx.CurrentProject.BidSectionID, BidderID = GlobalVariableEx.CurrentUser.Companyid });
                    if (lstAttachment != null)
                    {
                        GlobalVariableEx.IsUploadFile = false;
                        foreach (var file in lstAttachment)
                        {
                            if (file.IsRevert is null || file.IsRevert != 1)
                            {
                                GlobalVariableEx.IsUploadFile = true;
                                break;
                            }
                        }
                    }

                });
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
            // For nodes in state value 2 that produce or use the bid PDF, an uploaded bid can only
            // be viewed where it was generated. Single-section bids need BasicBid/投标文件.pdf;
            // two-stage bids check only the technology PDF.
            if (bo.SysNodeState == BidFlowNodeState.Complete.ToInt32() && (bo.NodeType == EvalNodeType.StandardBidFile.ToInt32() || bo.NodeType == EvalNodeType.ElectronicSign.ToInt32() || bo.NodeType == EvalNodeType.ElectronMethod.ToInt32() || bo.NodeType == EvalNodeType.ClearStepFile.ToInt32() || bo.NodeType == EvalNodeType.StandardBidFileNew.GetHashCode()))
            {
                if (GlobalVariableEx.IsUploadFile)
                {
                    string docTempDir = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFilesCreate");
                    if (GlobalVariableEx.CurrentBidsection != null && GlobalVariableEx.CurrentBidsection.IsSecondBid != 1)
                    {
                        string path = Path.Combine(docTempDir, "BasicBid", "投标文件.pdf");
                        if (!File.Exists(path))
                        {
                            MessageBoxWin.ShowTip("请至上传投标文件的电脑上查看！", ConfirmButtonType.OK, this.FindForm());
                            return;
                        }
                    }
                    else
                    {
                        string path = Path.Combine(docTempDir, "TechBid", "投标文件（技术标）.pdf");
                        if (!File.Exists(path))
                        {
                            MessageBoxWin.ShowTip("请至上传投标文件的电脑上查看！", ConfirmButtonType.OK, this.FindForm());
                            return;
                        }
                    }
                }
            }
            // CurrentNodeVM changes only after every gate above has passed.
            CurrentNodeVM = node.Tag as SystemNodeVM;

            if (bo.NodeType == EvalNodeType.StandardBidFile.ToInt32())
            {
                // Before any upload, opening the standard bid-file node resets the other nodes and
                // marks this one Complete, so later steps must be done again.
                if (GlobalVariableEx.IsUploadFile == false)
                {
                    updateStatetoInit(node.Tag as SystemNodeVM);
                }              
            }

            if (bo.NodeType == EvalNodeType.StandardBidFileNew.ToInt32())
            {
                if (GlobalVariableEx.IsUploadFile == false)
                {
                    updateStatetoInitNew(node.Tag as SystemNodeVM);
                }
            }
            //释放Control占用的资源
            ReleaseResource();
            // ReleaseResource finds the child controls inside panelContent, so the panel must be
            // cleared only after it has run.
            this.panelContent.Controls.Clear();

            // Each node type loads its own button set and fills the content panel with its
            // control.
            if (bo.NodeType == EvalNodeType.StandardBidFile.ToInt32())
            {
                LoadBidFileEditButton();
                ucImportFiles ucObj = CommonHelperEx.getInstance<ucImportFiles, Panel>(this.panelContent, DockStyle.Fill);
            }
            else if (bo.NodeType == EvalNodeType.StandardBidFileNew.ToInt32())
            {
                LoadOpenListIndexButton();
                ucOpenListIndex ucObj = CommonHelperEx.getInstance<ucOpenListIndex, Panel>(this.panelContent, DockStyle.Fill);
            }
            else if (bo.NodeType == EvalNodeType.ClearStepFile.ToInt32())
            {
                LoadClearStepButton();
                ucClearStep ucObj = CommonHelperEx.getInstance<ucClearStep, Panel>(this.panelContent, DockStyle.Fill);
                
            }
            else if (bo.NodeType == EvalNodeType.ElectronicSign.ToInt32())
            {
                if (GlobalVariableEx.CurrentBidsection != null && GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
                {
                    LoadEleSignTechnologyButton();
                }
                else
                {
                    LoadEleSignTechnologyButton();
                }
                // Subscription is removed and re-added so uc_subPageChanged runs once per page
                // change.
                ucNewSignBidFileEx ucObj = CommonHelperEx.getInstance<ucNewSignBidFileEx, Panel>(this.panelContent, DockStyle.Fill);
                //动态控制标准化投标文件页面生成的按钮展示
                ucObj.subPageChanged -= uc_subPageChanged;
                ucObj.subPageChanged += uc_subPageChanged;
            }
            else if (bo.NodeType == EvalNodeType.ElectronMethod.ToInt32())
            {
                LoadBindBidPageButton();
                ucBindEvalMethod ucObj = CommonHelperEx.getInstance<ucBindEvalMethod, Panel>(this.panelContent, DockStyle.Fill);
                // The evaluation-method control is given an empty file argument, and its step list
                // is loaded afterwards.
                ucObj.LoadBidFile(string.Empty);
                ucObj.GetEvalStepList();
            }
            else if (bo.NodeType == EvalNodeType.BidFileSecondary.ToInt32())
            {
                this.panelCheck.Visible = true;
                this.plButtonList.Controls.Clear();
                // The upload control is created new on each visit. Its events lead on to bid
                // opening or report a successful revert, and they are wired before the control is
                // added.
                ucUploadFile ucObj = new ucUploadFile(string.Empty, false);
                ucObj.gotoOpenBidEvent -= ucUpload_gotoOpenBidEvent;
                ucObj.gotoOpenBidEvent += ucUpload_gotoOpenBidEvent;
                ucObj.revertSuccess -= ucUpload_revertSuccess;
                ucObj.revertSuccess += ucUpload_revertSuccess;
                this.panelContent.Controls.Add(ucObj);
                ucObj.Dock = DockStyle.Fill;
            }
            else if (bo.NodeType == EvalNodeType.OpenBid.ToInt32())
            {
                this.panelCheck.Visible = true;
                this.plButtonList.Controls.Clear();
                // The bid-opening control can move the screen on to evaluation or ask for the
                // top-level nodes to be redrawn.
                ucNewOpenBidCtrl ucOpenBid = new ucNewOpenBidCtrl();
                ucOpenBid.GotoEvalBid -= openbid_GotoEvalBid;
                ucOpenBid.GotoEvalBid += openbid_GotoEvalBid;
                ucOpenBid.RefreshLevelOneNode -= openbid_RefreshLevelOneNode;
                ucOpenBid.RefreshLevelOneNode += openbid_RefreshLevelOneNode;
                this.panelContent.Controls.Add(ucOpenBid);
                ucOpenBid.Dock = DockStyle.Fill;
            }
            else if (bo.NodeType == EvalNodeType.EvalBidScore.ToInt32())
            {

                this.panelCheck.Visible = true;
                // The evaluation step clears no buttons and shows the inquiry control.
                ucInquiryCtrl controlEvalCtrl = new ucInquiryCtrl();
                this.panelContent.Controls.Add(controlEvalCtrl);
                controlEvalCtrl.Dock = DockStyle.Fill;
            }
            else if (bo.NodeType == EvalNodeType.OfferPriceFile.ToInt32())
            {
                this.plButtonList.Controls.Clear();
                this.panelContent.Controls.Clear();
                this.panelCheck.Visible = true;
                ISureBidMeetingBLL bll = ContractMrg.CreateProxy<ISureBidMeetingBLL>();
                // The offer-price meeting record decides the control. With the Beijing result
                // type, BiddingPrice shows ucBidding and OfferThePrice shows ucOfferCtrl. A null
                // record or any other combination leaves the panel empty.
                SureBidMeetingDto sureBidMeetingDto = bll.GetSureBidMeetingByNo(GlobalVariableEx.CurrentBidsection.bidSectionID, (int)TenderMeetingType.offerPriceMeeting);
                if (sureBidMeetingDto != null && sureBidMeetingDto.ResultType == (int)TenderMeetingPatternType.Beijing && sureBidMeetingDto.PriceType == (int)TenderMeetingQuotePriceType.BiddingPrice)
                {
                    ucBidding bidCtrl = new ucBidding();
                    this.panelContent.Controls.Add(bidCtrl);
                    bidCtrl.Dock = DockStyle.Fill;
                }
                else if (sureBidMeetingDto != null && sureBidMeetingDto.ResultType == (int)TenderMeetingPatternType.Beijing && sureBidMeetingDto.PriceType == (int)TenderMeetingQuotePriceType.OfferThePrice)
                {
                    ucOfferCtrl offeCtrl = new ucOfferCtrl();
                    this.panelContent.Controls.Add(offeCtrl);
                    offeCtrl.Dock = DockStyle.Fill;
                }


            }
            else
            {
                // Any node type not handled above falls back to the import-files view.
                this.panelCheck.Visible = true;
                ucImportFiles ucObj = CommonHelperEx.getInstance<ucImportFiles, Panel>(this.panelContent, DockStyle.Fill);
            }

        }
        /// <summary>
        /// Shows the open-list edit buttons when the PDF reports an open list; otherwise shows the
        /// normal bid-file edit buttons.
        /// </summary>
        private void Pdf_OpenListEvt(bool IsOpenList)
        {
            if (IsOpenList == false)
            {
                LoadBidFileEditButton();
            }
            else
            {
                LoadBidFileEditOnOpenListButton();
            }
        }

        /// <summary>
        /// 释放PDF控件资源
        /// </summary>
        public void ReleaseResource()
        {
            // Looks up each known PDF-hosting control in panelContent and closes its PDF; the
            // bid-opening control is disposed instead. Exceptions are logged and swallowed, so one
            // failing close skips the controls checked after it without stopping navigation.
            try
            {
                var ucImportFile = CommonHelperEx.getExistControls<ucImportFiles, Panel>(panelContent);
                if (ucImportFile != null)
                {
                    ucImportFile.ClosePDF();
                }
                var ucBindPage = CommonHelperEx.getExistControls<ucBindEvalMethod, Panel>(panelContent);
                if (ucBindPage != null)
                {
                    ucBindPage.ClosePDF();
                }
                var ucSign = CommonHelperEx.getExistControls<ucNewSignBidFileEx, Panel>(panelContent);
                if (ucSign != null)
                {
                    ucSign.ClosePDF();
                    ucSign = null;
                }
                var ucOpenList = CommonHelperEx.getExistControls<ucOpenListIndex, Panel>(panelContent);
                if (ucOpenList != null)
                {
                    ucOpenList.ClosePDF();
                    ucOpenList = null;

                }
                var ucOpenBid = CommonHelperEx.getExistControls<ucNewOpenBidCtrl, Panel>(panelContent);
                if (ucOpenBid != null)
                {
                    ucOpenBid.Dispose();
                    ucOpenBid = null;

                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }

        }

        /// <summary>
        /// Passes the bid-opening control's request on to RefreshUI so the top-level nodes are
        /// redrawn.
        /// </summary>
        private void openbid_RefreshLevelOneNode()
        {
            this.RefreshUI();
        }
        /// <summary>
        /// Moves from bid opening to evaluation. ImportButtonEnabled is cleared before RefreshUI so
        /// the redraw already sees import as disabled.
        /// </summary>
        private void openbid_GotoEvalBid(object obj)
        {
            //标识开启导入
            this.panelContent.Controls.Clear();
            this.panelCheck.Visible = true;
            GlobalVariableEx.ImportButtonEnabled = false;
            RefreshUI();
            ucInquiryCtrl controlEvalCtrl = new ucInquiryCtrl();
            this.panelContent.Controls.Add(controlEvalCtrl);
            controlEvalCtrl.Dock = DockStyle.Fill;

        }
        /// <summary>
        /// 动态控制切换制作投标文件面板，生成PDF或显示PDF的面板
        /// </summary>
        /// <param name="arg1"></param>
        /// <param name="arg2"></param>
        private void uc_subPageChanged(SystemNodeVM arg1, object arg2)
        {
            // "DirBasicBid" brings back the technology signing buttons and "DirSplitPriceBid"
            // shows the price signing buttons; any other page name leaves the toolbar as it is.
            if (arg2.ToString() == "DirBasicBid")
            {
                LoadEleSignTechnologyButton();
            }
            else if (arg2.ToString() == "DirSplitPriceBid")
            {
                LoadEleSignButton();
            }
        }

        /// <summary>
        /// 检查投标文件是否已经生成
        /// </summary>
        /// <returns></returns>
        public bool IsExistBidFileCreate()
        {
            // Reports whether the generated bid PDFs exist. Single-section bids need
            // BasicBid/投标文件.pdf. Two-stage bids need both the technology and business PDFs, so
            // with only the technology PDF present the result is false.
            bool result = true;
            string directPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFilesCreate");
            if (GlobalVariableEx.CurrentBidsection != null && GlobalVariableEx.CurrentBidsection.IsSecondBid != 1)
            {
                string path = Path.Combine(directPath, "BasicBid", "投标文件.pdf");
                if (!File.Exists(path))
                {
                    result = false;
                }
            }
            else
            {
                string pathTech = Path.Combine(directPath, "TechBid", "投标文件（技术标）.pdf");
                string pathBus = Path.Combine(directPath, "BusBid", "投标文件（商务标）.pdf");
                if (!File.Exists(pathTech) || !File.Exists(pathBus))
                {
                    result = false;
                }
            }
            return result;
        }
        #endregion

    }
}
