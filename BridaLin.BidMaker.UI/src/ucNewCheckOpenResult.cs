/*
 * Shows the signed-in bidder their own submission row and the announced opening values for one
 * opening stage. From this screen they can move to the next stage or export a results sheet for
 * signing. The constructor fixes the stage, sets the layout and builds the coefficient text. The
 * Load handler then sets the stage labels and fileTitle and queues Bind, which fetches data behind
 * a waiting dialog and fills both grids through HandleBidderListData and SetGridDataSource. The
 * fields lstOpenResult, dtOpenResult, fileTitle and IsShowOpenResult carry state from loading to
 * the buttons, so confirming works only after Bind has filled them. Confirming passes both tables
 * to SignOpenResult, which writes them into a Word template through ImportTableFromDataTable
 * before frmSignature opens.
 */
using Aspose.Words;
using Aspose.Words.Tables;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using log4net;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using BridaLin.Base.Utility;
using BridaLin.BidMaker.UI.Properties;
using BridaLin.Common.Utility;
using BridaLin.Control.Utility;
using BridaLin.IBLL;
using BridaLin.Infrastructure.Utility;
using BridaLin.Interface.Utility;
using BridaLin.Model;
using BridaLin.Proxy.Utility;
using BridaLin.QueryDTO;
using BridaLin.ServiceLib.Utility;
using BridaLin.ViewModel;
using BridaLin.Word.Utility;

namespace BridaLin.BidMaker.UI
{
    public partial class ucNewCheckOpenResult : UserControl
    {
        /// <summary>
        /// Raised by GoNextPage with isTech and a stage code. When a handler is attached, it takes
        /// priority over GotoNextPageRemote, which receives only the code.
        /// </summary>
        public event Action<bool, int> GotoNextPage;
        public event Action<int> GotoNextPageRemote;

        /// <summary>
        /// Set by the Load handler from CheckStage. SetGridDataSource compares it to pick a stage's
        /// fields, and ExportToWord compares it to pick the upload type for frmSignature, so the
        /// exact strings must match in all three places.
        /// </summary>
        string fileTitle = "";//投标文件
        /// <summary>
        /// Copy of the table last shown in gridAnnounce; ExportToWord hands it to SignOpenResult as
        /// the opening-results table.
        /// </summary>
        DataTable dtOpenResult = new DataTable();
        /// <summary>
        /// Filled by Bind. btnSave_Click refuses to export while it is null, empty, or holds no
        /// non-empty Value for the current company.
        /// </summary>
        List<OpenListResultExport> lstOpenResult = null;
        /// <summary>
        /// One of the EnumEvalNodeType opening stages (BidOpen, TechBidOpen or CommBidOpen), fixed
        /// by the constructor and read by every stage switch below.
        /// </summary>
        int CheckStage = 0;
        bool isNegotiation = false;  //是否谈判开标
        /// <summary>
        /// Read in SetGridDataSource: the Hidden value drops every field column, and the Visible
        /// value keeps only the current company's row.
        /// </summary>
        int IsShowOpenResult = 0;//1=只大家可见,2=大家都不可见

        /// <summary>
        /// Takes the opening stage as an EnumEvalNodeType value, chooses the layout from IsPrePart,
        /// then runs InitKRValue, which calls services before the control is shown.
        /// </summary>
        public ucNewCheckOpenResult(int checkstage)
        {
            InitializeComponent();
            RegisterEvent();//注册事件
            // Keeps gridBidderList the same size as panel10 whenever the panel is resized.
            panel10.SizeChanged += (a, b) =>
            {
               this.gridBidderList.Size = new Size(panel10.Width, panel10.Height);

            };
            this.Dock = DockStyle.Fill;
            // When IsPrePart is "1", the announce grid is hidden and the bidder grid fills the
            // space. Otherwise the bidder grid docks to the top and the results grid fills the
            // rest.
            if (GlobalVariableEx.CurrentBidsection != null && GlobalVariableEx.CurrentBidsection.IsPrePart == "1")
            {
                this.btnSave.Text = "确认开启结果";
                gridAnnounce.Visible = false;
                this.gridBidderList.Dock = DockStyle.Fill;
            }
            else
            {
                this.btnSave.Text = "确认开标结果";

                gridAnnounce.Visible = true;
                this.gridBidderList.Dock = DockStyle.Top;
                this.gridAnnounce.Dock = DockStyle.Fill;
            }
            this.CheckStage = checkstage;
            InitKRValue();
        }

        #region 事件注册
        private void RegisterEvent()
        {
            // Removing before adding keeps exactly one subscription per handler, even if
            // RegisterEvent is called more than once.
            gridView6.CustomDrawCell -= new RowCellCustomDrawEventHandler(this.GridView6_CustomDrawCell);
            gridView6.CustomDrawCell += new RowCellCustomDrawEventHandler(this.GridView6_CustomDrawCell);

            gridView6.CustomColumnDisplayText -= new CustomColumnDisplayTextEventHandler(this.GridView6_CustomColumnDisplayText);
            gridView6.CustomColumnDisplayText += new CustomColumnDisplayTextEventHandler(this.GridView6_CustomColumnDisplayText);

        }

        private void GridView6_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Only the IsRejection column is rewritten: a raw value of "1" shows 已退回, and any
            // other value shows 正常.
            if (e.Column == gcFileRejectionStatus)
            {
                if (e.Value.ToString() == "1")
                {
                    e.DisplayText = "已退回";
                }
                else
                {
                    e.DisplayText = "正常";
                }
            }
        }
        /// <summary>
        /// 网格单元格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridView6_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.Column == gcFileRejectionStatus)
            {
                // Checks both the raw "1" and the rewritten text, so the red colour applies
                // whichever form reaches the draw event.
                if (e.CellValue.ToString() == "1" || e.CellValue.ToString() == "已退回")
                {
                    e.Appearance.ForeColor = System.Drawing.Color.Red;
                }
            }
        }

        /// <summary>
        /// 网格样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridView6_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            Color c = Color.FromArgb(253, 234, 218);
            if (e.Column.FieldName == "IsRejection")
            {
                e.Column.AppearanceCell.BackColor = c;
                e.Column.AppearanceCell.ForeColor = c;
            }
        }
        #endregion

        /// <summary>
        /// Decides whether btnSave is shown and builds the coefficient text stored in btnCKXS.Tag.
        /// It looks up the section record for the current evaluation type, then reads that
        /// section's evaluation steps and its stage-0 evaluation method.
        /// </summary>
        private void InitKRValue()
        {
            IProjectMangeBLL projectBLL = ContractMrg.CreateProxy<IProjectMangeBLL>();
            ISynchronousBLL hisProjectBLL = ContractMrg.CreateProxy<ISynchronousBLL>();
            string evalTypeStr = GlobalVariableEx.CurrentBidsection.IsPrePart == "1" ? EnumEvalType.Pre_SectionOpenBid.ToNumericString() : EnumEvalType.SectionOpenBid.ToNumericString();
            ProjectPara projectPara = new ProjectPara()
            {
                SectionID = GlobalVariableEx.CurrentBidsection.bidSectionID,
                EvalType = evalTypeStr
            };

            BidSectionModel sectionProject = hisProjectBLL.GetHisSection(projectPara);
            if (sectionProject == null)
                return;
            ProjectVM currProject = projectBLL.GetVMBySectionID(sectionProject.BidSectionID);
            // btnSave is shown only when IsHFSZProject is not "1", EncryptType equals the OpenBid
            // value, the section is not a negotiation, and the tender way is Open or Inquire. Any
            // other combination hides it.
            if (GlobalVariableEx.CurrentBidsection.IsHFSZProject != "1"
                && GlobalVariableEx.CurrentBidsection.EncryptType == EncryptType.OpenBid.GetHashCode() && sectionProject.IsNegotiation != 1 && (sectionProject.TenderWayType == TenderWayType.Open.GetHashCode() || sectionProject.TenderWayType == TenderWayType.Inquire.GetHashCode()))
            {
                btnSave.Visible = true;

            }
            else
            {

                btnSave.Visible = false;
            }
            // 查看系数
            IEvalBidBLL bll = ContractMrg.CreateProxy<IEvalBidBLL>();
            List<EvalStepVM> lstEvalStep = bll.GetEvalStepListByBidID(sectionProject.BidSectionID);
            EvalMethodVM evalMethod = bll.GetEvalMethod(new EvalBidDto() { sectionid = sectionProject.BidSectionID, stagenum = 0 });
            var str = "";
            foreach (EvalStepVM temp in lstEvalStep)
            {
                // Because && binds tighter than ||, a step qualifies when it is a TenderInquiry
                // step using MinCost or CombinedMethod, or whenever the section's method is
                // CombinedMethod, whatever the step type.
                if ((temp.StepType == (int)EnumEvalStep_EvalStepType.TenderInquiry && (temp.EvalMethodType == (int)EvalMethodType.MinCost || temp.EvalMethodType == (int)EvalMethodType.CombinedMethod) || evalMethod.MethodType == (int)EvalMethodType.CombinedMethod))
                {
                    EvalPriceConfigVM evalPriceConfigVM = bll.GetPriceConfigVMByStepID(temp.StepID);
                    // Steps with no price config or no KRValueConfig JSON are skipped without
                    // touching str or the button.
                    if (evalPriceConfigVM == null)
                        continue;

                    if (temp.KRValueConfig == null)
                        continue;

                    // Example: StepName "A" with RValue 0.5 and KValue 1 gives "A：R值=0.5,K值=1"
                    // followed by "|". An empty R or K just leaves its part out, and Trim(',')
                    // removes the dangling comma.
                    KRValueConfigVM kRValueConfigVM = JsonConvert.DeserializeObject<KRValueConfigVM>(temp.KRValueConfig);
                    str += temp.StepName + "：";
                    if (!kRValueConfigVM.RValue.IsNullOrEmpty())
                        str += "R值=" + kRValueConfigVM.RValue + ",";
                    if (!kRValueConfigVM.KValue.IsNullOrEmpty())
                        str += "K值=" + kRValueConfigVM.KValue + ",";
                    str = str.Trim(',');
                    str += "|";
                    // The coefficient button becomes visible only if at least one step gets past
                    // both null checks.
                    btnCKXS.Visible = true;
                }
            }
            // Collapses doubled separators and strips the leading and trailing "|", so the example
            // ends up as "A：R值=0.5,K值=1" for btnCKXS_Click to show.
            str = str.Replace("||", "|").Trim(new char[] { '|' });
            btnCKXS.Tag = str;
        }

        /// <summary>
        /// Guards the results export. It requires loaded opening results, a non-empty value for the
        /// current company, and a finished opening node for this stage before it calls
        /// ExportToWord. Any exception is only logged.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                Form frm = this.FindForm();
                if (lstOpenResult == null || lstOpenResult.Count <= 0)
                {
                    MessageBoxWin.ShowTip("唱标未开始！", ConfirmButtonType.OK, frm);
                    return;
                }
                // A company that failed to decrypt has no row with a non-empty Value, so one
                // message covers both failed decryption and an opening that has not begun.
                OpenListResultExport bidderResult = lstOpenResult.Where(b => b.BidderID == GlobalVariableEx.CurrentUser.Companyid && b.Value != null && b.Value != "").FirstOrDefault();
                if (bidderResult == null)
                {
                    MessageBoxWin.ShowTip("解密失败或唱标未开始！", ConfirmButtonType.OK, frm);
                    return;
                }
                // The node list is fetched per audit level: FirstLevel when IsPrePart is "1",
                // SecondLevel otherwise.
                BidSectionVM model = new BidSectionVM() { SectionSourceID = GlobalVariableEx.CurrentBidsection.bidSectionID, AuditType = GlobalVariableEx.CurrentBidsection.IsPrePart == "1" ? AuditType.FirstLevel.GetHashCode() : AuditType.SecondLevel.GetHashCode() };
                string openNodeName = "开标";
                ISystemNodeBLL iSystemNodeBLL = ContractMrg.CreateProxy<ISystemNodeBLL>();
                List<SystemNodeVM> systemNodeList = iSystemNodeBLL.GetSystemNodeList(model);

                SystemNodeVM node = null;
                // The plain opening uses the level-1 BidOpen node, while the two staged openings
                // use the level-2 TechBidOpen or CommBidOpen node. openNodeName only feeds the
                // wait message.
                if (CheckStage == (int)EnumEvalNodeType.BidOpen)
                {
                    node = systemNodeList.Where(s => s.Level == 1 && s.NodeType == EvalNodeType.BidOpen.GetHashCode()).FirstOrDefault();

                }
                else if (CheckStage == (int)EnumEvalNodeType.TechBidOpen)
                {
                    openNodeName = "一阶段开标";
                    node = systemNodeList.Where(s => s.Level == 2 && s.NodeType == EvalNodeType.TechBidOpen.GetHashCode()).FirstOrDefault();

                }
                else if (CheckStage == (int)EnumEvalNodeType.CommBidOpen)
                {
                    openNodeName = "二阶段开标";
                    node = systemNodeList.Where(s => s.Level == 2 && s.NodeType == EvalNodeType.CommBidOpen.GetHashCode()).FirstOrDefault();
                }
                // A CheckStage outside the three opening stages leaves node null and ends up here
                // as well.
                if (node == null)
                {
                    MessageBoxWin.ShowTip("数据错误，请联系客服！", ConfirmButtonType.OK, frm);
                    return;
                }
                // Both a normal end and a system break count as finished; any other state blocks
                // the export.
                if (node.SysNodeState != (int)BidFlowNodeState.End && node.SysNodeState != (int)BidFlowNodeState.SysBreak)
                {
                    MessageBoxWin.ShowTip(openNodeName + "未结束，请耐心等待！", ConfirmButtonType.OK, frm);
                    return;
                }
                this.ExportToWord();
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }

        /// <summary>
        /// Sets the per-stage texts and buttons, then queues Bind. fileTitle must be set before
        /// Bind runs, because SetGridDataSource reads it to choose which stage's fields to show.
        /// </summary>
        private void ucNewCheckOpenResult_Load(object sender, EventArgs e)
        {
            if (GlobalVariableEx.CurrentBidsection == null)
                return;



            if (CheckStage == (int)EnumEvalNodeType.BidOpen)
            {
                this.lblOpenresultTitle.Text = "开标结果";
                this.btngoDecrypt.Visible = false;
                this.fileTitle = "投标文件";
            }
            else if (CheckStage == (int)EnumEvalNodeType.TechBidOpen)
            {
                this.lblOpenresultTitle.Text = "技术标结果";
                this.btnGoEvalBid.Visible = false;
                this.fileTitle = "投标文件（技术标）";
            }
            else if (CheckStage == (int)EnumEvalNodeType.CommBidOpen)
            {
                this.lblOpenresultTitle.Text = "商务标结果";
                this.btngoDecrypt.Visible = false;
                this.fileTitle = "投标文件（商务标）";
            }

            flowLayoutPanel1.PerformLayout();
            // Bind is queued through a task and SafeInvoke, so the Load handler returns before any
            // data is fetched.
            Task.Factory.StartNew(() =>
            {
                this.SafeInvoke((ExtensionMethod.InvokeHandler)(() =>
                {
                    this.Bind();

                }));
            });
            // Only the plain and commercial stages show the evaluation status. lblEvalResult stays
            // hidden if no level-1 EvalBidPrepare node exists, and keeps its designer text if the
            // state matches none of the listed ones.
            if (CheckStage == (int)EnumEvalNodeType.BidOpen || CheckStage == (int)EnumEvalNodeType.CommBidOpen)
            {
                Task.Factory.StartNew(() =>
                {
                    this.SafeInvoke((ExtensionMethod.InvokeHandler)(() =>
                    {


                        BidSectionVM model = new BidSectionVM() { SectionSourceID = GlobalVariableEx.CurrentBidsection.bidSectionID, AuditType = GlobalVariableEx.CurrentBidsection.IsPrePart == "1" ? AuditType.FirstLevel.GetHashCode() : AuditType.SecondLevel.GetHashCode() };
                        ISystemNodeBLL iSystemNodeBLL = ContractMrg.CreateProxy<ISystemNodeBLL>();
                        List<SystemNodeVM> systemNodeList = iSystemNodeBLL.GetSystemNodeList(model);

                        SystemNodeVM node = systemNodeList.Where(s => s.Level == 1 && s.NodeType == EvalNodeType.EvalBidPrepare.GetHashCode()).FirstOrDefault();
                        if (node != null)
                        {
                            this.lblEvalResult.Visible = true;
                            if (node.SysNodeState == (int)BidFlowNodeState.NotStart)
                            {
                                this.lblEvalResult.Text = "评标未开始";
                            }
                            else if (node.SysNodeState == (int)BidFlowNodeState.InProcess)
                            {
                                this.lblEvalResult.Text = "评标进行中";
                            }
                            else if (node.SysNodeState == (int)BidFlowNodeState.End || node.SysNodeState == (int)BidFlowNodeState.SysBreak)
                            {
                                this.lblEvalResult.Text = "评标已结束";
                            }
                        }
                    }));
                });

            }
        }


        private void btnSign_Click(object sender, EventArgs e)
        {
            frmWaiting frmWaiting;
            bool IsSuccess = false;
            var frm = this.FindForm();
            if (GlobalVariableEx.CurrentUser == null)
            {
                MessageBoxWin.ShowTip("您尚未登录，请登录后再签到", ConfirmButtonType.OK, frm);
                return;
            }
            else if (GlobalVariableEx.CurrentBidsection == null)
            {
                MessageBoxWin.ShowTip("您尚未选择项目，请选择项目后再签到！", ConfirmButtonType.OK, frm);
                return;
            }
            frmWaiting = new frmWaiting(true, 30000);
            frmWaiting.ShowInTaskbar = false;
            frmWaiting.Owner = this.FindForm();
            frmWaiting.DoAction += delegate (BackgroundWorker bw)
            {
                try
                {
                    frmWaiting.SafeInvoke((ExtensionMethod.InvokeHandler)(() =>
                    {
                        IProjectMangeBLL projectBLL = ContractMrg.CreateProxy<IProjectMangeBLL>(EnumConnectMode.DIRECTCONNECT);
                        PublishBidder bidder = projectBLL.GetPublishBidder(new BidderDto() { sectionsourceid = GlobalVariableEx.CurrentBidsection.bidSectionID, bidderid = GlobalVariableEx.CurrentUser.Companyid });
                        if (bidder == null)
                        {
                            MessageBoxWin.ShowTip("开评标工具尚未同步此项目！", ConfirmButtonType.OK, frm);
                            return;
                        }
                        CommonHelperEx.GetNetTime();
                        DateTime currTime = CommonHelperEx.GetCurrentTime();
                        if (currTime <= GlobalVariableEx.bidOpenDate)
                        {
                            MessageBoxWin.ShowTip("此项目尚未开标！", ConfirmButtonType.OK, frm);
                            return;
                        }
                        else if (currTime > GlobalVariableEx.bidOpenDate.AddMinutes(GlobalVariableEx.CurrentBidsection.OpenDecipheringTime))
                        {
                            MessageBoxWin.ShowTip("此项目开标已结束！", ConfirmButtonType.OK, frm);
                            return;
                        }
                        if (bidder.IsSign == 1)
                        {
                            MessageBoxWin.ShowTip("您已经进行签到，不能重复签到！", ConfirmButtonType.OK, frm);
                            return;
                        }
                        IBidderRecordBLL bid = ContractMrg.CreateProxy<IBidderRecordBLL>(EnumConnectMode.DIRECTCONNECT);
                        BidderRecordVM model = bid.GetVM(new Guid(bidder.RecordID));
                        if (model != null)
                        {
                            model.SignTime = CommonHelperEx.GetCurrentTime();
                            model.IsSign = 1;
                            model.SortNumber = bidder.SortNumber;
                            IsSuccess = bid.Update(model);
                        }
                        if (IsSuccess)
                        {
                            MessageBoxWin.Show("签到成功");
                            CommonHelperEx.SendMessage("投标人" + GlobalVariableEx.CurrentUser.UserCompany + "已签到", "");
                            frmWaiting.Close();
                            frmWaiting.Dispose();
                        }
                        else
                        {
                            MessageBoxWin.ShowTip("签到失败", ConfirmButtonType.OK, frm);
                            frmWaiting.Close();
                            frmWaiting.Dispose();
                        }
                    }));
                }
                catch (Exception ex)
                {
                    LogHelper.WriteException(ex);
                    frmWaiting.Close();
                    frmWaiting.Dispose();
                }
            };
            frmWaiting.ShowDialog(this);

            if (IsSuccess)
            {
                Bind();
            }
        }

        /// <summary>
        /// Handles clicks on both btnGoEvalBid and btngoDecrypt. It picks the next level-2 node for
        /// the current stage, marks it finished through CommonHelperEx.FinishSysNode, then raises
        /// GotoNextPage, or GotoNextPageRemote when only that one has a handler.
        /// </summary>
        private void GoNextPage(object sender, EventArgs e)
        {
            if (GotoNextPage == null && GotoNextPageRemote == null)////如果两个事件都没有注册，则不去处理
            {
                return;
            }
            SystemNodeVM node = null;
            bool isTech = false;
            int isCommercialBid = 0;
            if (CheckStage == (int)EnumEvalNodeType.BidOpen)
            {
                isTech = true;
                isCommercialBid = 0;
                node = GlobalVariableEx.lstSystemNode.Where(a => a.Level == 2 && a.NodeType == (int)EnumEvalNodeType.Home_BidFileTechWf).FirstOrDefault();
            }
            else if (CheckStage == (int)EnumEvalNodeType.CommBidOpen)
            {
                // The commercial stage continues only if the bidder's section record shows
                // IsOpenBusinessBid not 0 and an empty PassedStepId. A non-empty PassedStepId is
                // reported as the technical review not being passed.
                IBidFileKeysBLL bidBLL = ContractMrg.CreateProxy<IBidFileKeysBLL>(EnumConnectMode.DIRECTCONNECT);
                var bidSection = bidBLL.GetBidSectionBySourceId(new BidFileKeysDto()
                {
                    SectionSourceID = GlobalVariableEx.CurrentBidsection.bidSectionID,
                    BidderID = GlobalVariableEx.CurrentUser.Companyid
                });
                if (bidSection.IsOpenBusinessBid == 0)
                {
                    MessageBoxWin.ShowTip("商务标解密尚未开启，请等待项目负责人通知！", ConfirmButtonType.OK, null);
                    return;
                }
                if (!string.IsNullOrEmpty(bidSection.PassedStepId))
                {
                    MessageBoxWin.ShowTip("技术标评审未通过，不能进入商务标解密，具体请联系该项目负责人！", ConfirmButtonType.OK, null);
                    return;
                }
                isTech = true;
                isCommercialBid = 0;
                node = GlobalVariableEx.lstSystemNode.Where(a => a.Level == 2 && a.NodeType == (int)EnumEvalNodeType.Home_BidFileElieWf).FirstOrDefault();
            }
            else
            {
                // Every stage other than BidOpen and CommBidOpen, which here means TechBidOpen,
                // goes to the Home_BidFileTechWf node and passes isTech false with the code 8 to
                // the handlers.
                isTech = false;
                isCommercialBid = 8;
                node = GlobalVariableEx.lstSystemNode.Where(a => a.Level == 2 && a.NodeType == (int)EnumEvalNodeType.Home_BidFileTechWf).FirstOrDefault();
            }
            // The node is finished before either page event is raised.
            CommonHelperEx.FinishSysNode(node);
            if (GotoNextPage != null)
                this.GotoNextPage(isTech, isCommercialBid);
            else if (GotoNextPageRemote != null)
                this.GotoNextPageRemote(isCommercialBid);
        }

        /// <summary>
        /// Fetches, behind a waiting dialog, the current company's entry in the published bidder
        /// list and the section's bidder, field and result lists. It fills both grids after the
        /// dialog returns. It also stores lstOpenResult and IsShowOpenResult for later use by
        /// btnSave_Click and SetGridDataSource.
        /// </summary>
        private void Bind()
        {
            List<PublishBidder> lstBidder = null;
            List<BidderExport> lstBidderExport = null;
            List<OpenListFieldExport> lstField = null;
            frmWaiting frmWaiting = new frmWaiting(true, 30000);
            frmWaiting.DoAction += (bgw) =>
            {
                var bidderText = GlobalVariableEx.CurrentBidsection.IsPrePart == "1" ? "申请人名单..." : "投标人名单...";
                bgw.ReportProgress(1, "正在获取" + bidderText);

                IBidFileKeysBLL bidFileKeyBLL = ContractMrg.CreateProxy<IBidFileKeysBLL>(EnumConnectMode.DIRECTCONNECT);

                AttachDto lstAttachDto = new AttachDto();
                lstAttachDto.SectionSourceID = GlobalVariableEx.CurrentBidsection.bidSectionID;
                // The attachment query defaults to the Caseifle type at SecondLevel audit, and
                // switches to InputFile at FirstLevel when IsPrePart is "1".
                lstAttachDto.AttFileType = (int)AttFileType.Caseifle;
                lstAttachDto.AuditType = (int)AuditType.SecondLevel;
                if (GlobalVariableEx.CurrentBidsection.IsPrePart == "1")
                {
                    lstAttachDto.AttFileType = (int)AttFileType.InputFile;
                    lstAttachDto.AuditType = (int)AuditType.FirstLevel;
                }
                lstBidder = bidFileKeyBLL.PublishBidderListBySectinID(lstAttachDto);
                if (lstBidder != null && lstBidder.Count > 0)
                {
                    // Keeps only the signed-in company's own entries, so the bidder grid never
                    // lists other companies.
                    lstBidder = lstBidder.Where(a => a.BidderID == GlobalVariableEx.CurrentUser.Companyid).ToList();

                    HandleBidderListData(lstBidder);
                }
                bidderText = GlobalVariableEx.CurrentBidsection.IsPrePart == "1" ? "文件开启结果.." : "唱标结果...";
                bgw.ReportProgress(1, "正在获取" + bidderText);

                IProjectMangeBLL projectBLL = ContractMrg.CreateProxy<IProjectMangeBLL>(EnumConnectMode.DIRECTCONNECT);
                ISynchronousBLL hisProjectBLL = ContractMrg.CreateProxy<ISynchronousBLL>();
                string evalTypeStr = GlobalVariableEx.CurrentBidsection.IsPrePart == "1" ? EnumEvalType.Pre_SectionOpenBid.ToNumericString() : EnumEvalType.SectionOpenBid.ToNumericString();
                ProjectPara projectPara = new ProjectPara()
                {
                    SectionID = GlobalVariableEx.CurrentBidsection.bidSectionID,
                    EvalType = evalTypeStr
                };
                BidSectionModel sectionProject = hisProjectBLL.GetHisSection(projectPara);
                // If no section record comes back, the three export lists stay null and the
                // announce grid is left unfilled.
                if (sectionProject != null)
                {
                    lstBidderExport = projectBLL.GetBidderExportList(sectionProject.BidSectionID);
                    lstField = projectBLL.GetOpenListExportList(sectionProject.BidSectionID);
                    lstOpenResult = projectBLL.GetOpenResult(sectionProject.BidSectionID);
                    isNegotiation = sectionProject.IsNegotiation == 1 ? true : false;
                    IsShowOpenResult = ParseHelper.ToInt32(sectionProject.IsShowOpenResult);
                }
            };
            frmWaiting.ShowDialog(this);
            if (lstBidder != null && lstBidder.Count > 0)
            {
                int num = 1;
                // Rows are ordered by stored SortNumber and renumbered from 1. For example, stored
                // numbers 7 and 3 become 1 (was 3) and 2 (was 7).
                lstBidder = (from item in lstBidder
                             orderby item.SortNumber
                             select item).ToList();
                lstBidder.ForEach(a => a.SortNumber = num++);
                gridBidderList.DataSource = lstBidder;
            }
            // SetGridDataSource is called only when all three lists have data, and it repeats this
            // check after its own filtering.
            if (lstBidderExport != null && lstBidderExport.Count > 0 && lstField != null && lstField.Count > 0
                && lstOpenResult != null && lstOpenResult.Count > 0)
            {
                SetGridDataSource(lstBidderExport, lstField, lstOpenResult);
            }

        }

        private void SetColumnAttr(GridColumn girdCol, string caption, string fieldName, int colLen)
        {
            girdCol.AppearanceCell.Options.UseTextOptions = true;
            girdCol.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            girdCol.AppearanceHeader.Options.UseTextOptions = true;
            girdCol.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            girdCol.Caption = caption;
            girdCol.FieldName = fieldName;
            girdCol.Name = Guid.NewGuid().ToString();
            girdCol.Visible = true;
            girdCol.Width = colLen;
        }

        /// <summary>
        /// Fills the display text fields of each row in place. The rejection check comes after the
        /// submission check, so a submitted but rejected file shows 已退回.
        /// </summary>
        private void HandleBidderListData(List<PublishBidder> lstBidder)
        {
            lstBidder.ForEach(a =>
            {
                if (a.UpLoadTime != null)
                {
                    // UpLoadTime is nullable; rows without it keep openDateStringFormat unchanged.
                    DateTime uploadTime = (DateTime)a.UpLoadTime;
                    a.openDateStringFormat = uploadTime.ToString("yyyy-MM-dd HH:mm:ss");
                }
                // A null IsSign is treated the same as 0, that is, not signed in.
                if (a.IsSign == null || a.IsSign == 0)
                {
                    a.IssignDescription = "未签到";
                }
                else
                {

                    a.IssignDescription = "已签到";
                }
                if (a.IsSubmitFile == 1)
                {
                    a.UploadDescription = "已递交";
                }
                else
                {

                    a.UploadDescription = "未递交";
                }
                if (a.IsRejection == 1)
                {
                    a.UploadDescription = "已退回";
                }
               
                // IsBidderDecrypt 2 shows failure and 1 shows success. Any other value, including
                // null, shows 未开启 or 未解密 depending on IsPrePart.
                if (a.IsBidderDecrypt == 2)
                {

                    a.DecryptDescription = "解密失败";
                }
                else if (a.IsBidderDecrypt == 1)
                {
                    a.DecryptDescription = "解密成功";
                }
                else
                {
                    if (GlobalVariableEx.CurrentBidsection.IsPrePart == "1")
                    {
                        a.DecryptDescription = "未开启";
                    }
                    else
                    {
                        a.DecryptDescription = "未解密";
                    }
                }

            });

        }

        /// <summary>
        /// Builds a table from the rows bound to gridBidderList and asks SignOpenResult to fill the
        /// Word template with it and dtOpenResult. On success it opens frmSignature on the
        /// generated file; on failure it shows the message SignOpenResult set.
        /// </summary>
        private void ExportToWord()
        {
            frmWaiting _frmWaiting = new frmWaiting(true, 30000);
            _frmWaiting.DoAction += (bgw) =>
            {
                _frmWaiting.SafeInvoke((ExtensionMethod.InvokeHandler)(() =>
                {
                    _frmWaiting.SetProgressText("开始操作文档");
                    List<PublishBidder> lstBidder = gridBidderList.DataSource as List<PublishBidder>;
                    // Each key is a PublishBidder property name, paired with the header text it
                    // gets in the exported table.
                    Dictionary<string, string> nameDic = new Dictionary<string, string>();
                    nameDic.Add("SortNumber", "序号");
                    var bidderText = GlobalVariableEx.CurrentBidsection.IsPrePart == "1" ? "申请人" : "投标人";
                    nameDic.Add("BidderName", bidderText);
                    nameDic.Add("UploadDescription", "投标文件递交情况");
                    if (GlobalVariableEx.CurrentBidsection.IsPrePart == "1")
                    {
                        nameDic.Add("openDateStringFormat", "文件开启时间");
                    }
                    else
                    {
                        nameDic.Add("openDateStringFormat", "文件递交时间");
                    }
                    nameDic.Add("IssignDescription", "签到情况");
                    DataTable onlineExtractionDataDt = ModelToVMHelpers.ConvertToDataTable(nameDic, lstBidder);
                    // ProjectEncrypTmp.doc is the output. SignOpenResult reads ProjectEncryp.doc
                    // from the same folder, so the template is left untouched and the output is
                    // rewritten on every export.
                    String wordTemplatePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WordTemplate", "ProjectEncrypTmp.doc");
                    String msg = string.Empty;

                    if (SignOpenResult(wordTemplatePath, GlobalVariableEx.CurrentProject, ref msg, onlineExtractionDataDt, dtOpenResult))
                    {
                        frmSignature frm = null;
                        // The upload type given to frmSignature follows fileTitle: the technical,
                        // commercial or plain opening list.
                        if (fileTitle == "投标文件（技术标）")
                        {
                            frm = new frmSignature(wordTemplatePath, (int)UploadFileType.SignedTechBidOpeningLists);
                        }
                        else if (fileTitle == "投标文件（商务标）")
                        {
                            frm = new frmSignature(wordTemplatePath, (int)UploadFileType.SignedCommercialBidOpeningSheets);
                        }


                        else if (fileTitle == "投标文件")
                        {
                            frm = new frmSignature(wordTemplatePath, (int)UploadFileType.SignedBidOpeningLists);
                        }
                        frm.StartPosition = FormStartPosition.CenterScreen;
                        frm.ShowInTaskbar = true;
                        frm.ShowDialog(this);
                    }
                    else
                    {
                        var frm = this.FindForm();
                        MessageBoxWin.ShowTip(msg, ConfirmButtonType.OK, frm);
                    }
                }));
            };
            _frmWaiting.ShowDialog(this);
        }

        /// <summary>
        /// Opens ProjectEncryp.doc beside wordPath, fills its bookmarks by name (compared in lower
        /// case) and saves the result to wordPath. Returns false with msg set when the template is
        /// missing or any step throws; the exception is also logged.
        /// </summary>
        public static bool SignOpenResult(string wordPath, TenderViewModel project, ref string msg, DataTable dt = null, DataTable dt2 = null)
        {
            try
            {
                string sourceFile = Path.Combine(Path.GetDirectoryName(wordPath), "ProjectEncryp.doc");
                //检查模板文件
                if (!File.Exists(sourceFile))
                {
                    msg = "未发现打印模板";
                    return false;
                }
                Document doc = new Document(sourceFile);
                DocumentBuilder builder = new DocumentBuilder(doc);
                //替换书签
                foreach (Bookmark b in doc.Range.Bookmarks)
                {
                    //根据书签名替换内容
                    if (b.Name.ToLower() == "po_decryptable")
                    {
                        // The bookmark text is cleared first so that the tables take its place
                        // instead of following leftover placeholder text.
                        b.Text = "";
                        //通过书签定位到当前位置  
                        builder.MoveToBookmark(b.Name, true, true);
                        //插入解密状态表格  
                        ImportTableFromDataTable(builder, dt, true);

                        // The results heading and second table are written only when dt2 has rows,
                        // so before any results exist the document holds just the bidder table.
                        if (dt2 != null && dt2.Rows != null && dt2.Rows.Count>0)
                        {
                            builder.Font.Bold = false;
                             builder.ParagraphFormat.Alignment = Aspose.Words.ParagraphAlignment.Left;
                            builder.Writeln("唱标结果:");
                            ImportTableFromDataTable(builder, dt2, true);
                        }
                    }
                    else if (b.Name.ToLower() == "po_projectname")
                    {
                        b.Text = project.TendProjectName;
                    }
                    else if (b.Name.ToLower() == "po_projectid")
                    {
                        b.Text = project.TendProjectNo;
                    }
                    else if (b.Name.ToLower() == "po_date")
                    {
                        // po_date gets the current time from CommonHelperEx, formatted to the
                        // second.
                        b.Text = CommonHelperEx.GetCurrentTime().ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    else if (b.Name.ToLower() == "po_bidderlist")
                    {
                        if (GlobalVariableEx.CurrentBidsection.IsPrePart == "1")
                        {
                            b.Text = "申请人名单";

                        }
                        else
                        {
                            b.Text = "投标人名单";
                        }
                    }
                }
                doc.Save(wordPath);
                return true;
            }
            catch (Exception ex)
            {
                msg = "异常：" + ex.Message;
                LogHelper.WriteException(ex);
                return false;
            }
        }

        /// <summary>
        /// Writes a bordered table at the builder's position: an optional bold, centred header row
        /// of column names when IsSinginData is true, then one row per DataRow. Widths are 40 for
        /// 序号 and 60 for the bidder-name headers, and the remaining columns share 380. With 5
        /// columns, each of the other three gets 380 / (5 - 2), about 126.7.
        /// </summary>
        public static Table ImportTableFromDataTable(DocumentBuilder builder, DataTable dataTable, bool IsSinginData)
        {
            Table table = builder.StartTable();
            builder.CellFormat.Borders.LineStyle = LineStyle.Single;
            builder.CellFormat.Borders.Color = Color.Black;
            builder.CellFormat.VerticalMerge = CellMerge.First;
            builder.CellFormat.VerticalAlignment = CellVerticalAlignment.Center;
            builder.CellFormat.WrapText = true;
            //表头使用粗体
            if (IsSinginData)
            {
                builder.Font.Bold = true;
                builder.ParagraphFormat.Alignment = Aspose.Words.ParagraphAlignment.Center;
                foreach (DataColumn column in dataTable.Columns)
                {
                    builder.InsertCell();
                    builder.Write(column.ColumnName);
                    if (column.ColumnName == "序号")
                    {
                        builder.CellFormat.Width = 40;
                    }
                    else if (column.ColumnName == "投标人" || column.ColumnName=="谈判申请人" || column.ColumnName=="供应商")
                    {
                        builder.CellFormat.Width = 60;
                    }
                    else
                    {
                        builder.CellFormat.Width = (380d / (dataTable.Columns.Count - 2));
                    }
                    
                }
                builder.EndRow();
            }
            foreach (DataRow row in dataTable.Rows)
            {
                
                int index = 0;
                foreach (var fieldValue in row.ItemArray)
                {
                    builder.Font.Bold = false;
                    builder.InsertCell();
                    // Values whose runtime type is DateTime are formatted to the second;
                    // everything else uses ToString.
                    switch (fieldValue.GetType().Name)
                    {
                        case "DateTime":
                            DateTime noticeTime = (DateTime)fieldValue;
                            builder.Write(noticeTime.ToString("yyyy-MM-dd HH:mm:ss"));
                            break;
                        default:
                            builder.Write(fieldValue.ToString());
                            break;
                    }
                    if (dataTable.Columns[index].ColumnName == "序号")
                    {
                        builder.CellFormat.Width = 40;
                    }                    
                    else if (dataTable.Columns[index].ColumnName == "投标人" || dataTable.Columns[index].ColumnName == "谈判申请人" || dataTable.Columns[index].ColumnName == "供应商")
                    {
                        builder.CellFormat.Width = 60;
                    }
                    else{
                        builder.CellFormat.Width = (380d / (dataTable.Columns.Count - 2));
                        
                    }
                    index++;
                }
                builder.EndRow();
            }
            builder.EndTable();
            return table;
        }

        /// <summary>
        /// Builds the announce table: columns 序号 and 投标人 plus one column per field, and one row per
        /// signed-in bidder. Each value is looked up in lstOpenResult by bidder and field name.
        /// </summary>
        private void SetGridDataSource(List<BidderExport> lstBidder, List<OpenListFieldExport> lstField, List<OpenListResultExport> lstOpenResult)
        {
            if (lstBidder == null || lstBidder.Count == 0
                || lstField == null || lstField.Count == 0
                || lstOpenResult == null || lstOpenResult.Count == 0)
            {
                return;
            }
            #region 过滤无用数据
            //唱标不可见的字段
            List<OpenListFieldExport> lstDisplayNoField = lstField.Where(c =>
            {
                return c.IsDisplay ==(int)EvalVisibleForAllType.Evaluator;
            }).ToList();
           

            //去除签到情况为空的投标人
            lstBidder = lstBidder.Where(a => a.IsSign == 1).ToList();
            // For a section with IsSecondBid 1, fields and results are limited to StageNum 0 on
            // the technical screen and StageNum 1 on the commercial one, chosen by fileTitle.
            if(GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
            {
                if (fileTitle == "投标文件（技术标）")
                {
                    //添加一个阶段过滤
                    lstField = lstField.Where(a => a.StageNum == 0).ToList();
                    lstOpenResult = lstOpenResult.Where(a => a.StageNum == 0).ToList();
                }
                else if (fileTitle == "投标文件（商务标）")
                {
                    //添加一个阶段过滤
                    lstField = lstField.Where(a => a.StageNum == 1).ToList();
                    lstOpenResult = lstOpenResult.Where(a => a.StageNum == 1).ToList();
                }
            }

            // The filters above can empty a list, so the check is repeated before any columns are
            // built.
            if (lstBidder == null || lstBidder.Count == 0
               || lstField == null || lstField.Count == 0
               || lstOpenResult == null || lstOpenResult.Count == 0)
            {
                return;
            }
            #endregion
            DataTable dt = new DataTable();
            dt.Columns.Add("序号");
            dt.Columns.Add("投标人");
            foreach (OpenListFieldExport item in lstField)
            {
                // With the Hidden setting no field columns are added, leaving only the number and
                // name columns.
                if (this.IsShowOpenResult == (int)IsShowOpenResultEnum.Hidden)
                    continue;
                dt.Columns.Add(item.FieldName);
            }
            int autoNumber = 1;
            foreach (BidderExport item in lstBidder)
            {
                // With the Visible setting every other company's row is skipped, so autoNumber
                // counts only the rows actually added.
                if (IsShowOpenResult == (int)IsShowOpenResultEnum.Visible)
                {
                    if (item.BidderID != GlobalVariableEx.CurrentUser.Companyid)
                    {
                        continue;
                    }
                }
                DataRow row = dt.NewRow();
                row["序号"] = autoNumber++;
                row["投标人"] = item.Name;
                if (this.IsShowOpenResult != (int)IsShowOpenResultEnum.Hidden)
                {
                    for (int i = 2; i < dt.Columns.Count; i++)
                    {
                        // Example: fields 报价 and 工期 become columns 2 and 3. For company A's 报价
                        // cell, the first result with A's BidderID and FieldName 报价 is used, and a
                        // missing result leaves the cell empty.
                        OpenListResultExport fieldResult = lstOpenResult.Where(a => a.BidderID == item.BidderID && a.FieldName == dt.Columns[i].ColumnName).FirstOrDefault();
                        if (fieldResult != null)
                        {
                            // The current company is matched ignoring case and always sees its own
                            // values. For another bidder, a field listed in lstDisplayNoField
                            // shows *****. For example, with 报价 marked Evaluator, A sees its own
                            // price and ***** for B.
                            if (fieldResult.BidderID.ToLower() == GlobalVariableEx.CurrentUser.Companyid.ToLower())
                            {
                                row[dt.Columns[i].ColumnName] = fieldResult.Value;

                            }
                            else
                            {
                                OpenListFieldExport hiddenField = lstDisplayNoField.Where(c => c.FieldName == dt.Columns[i].ColumnName).FirstOrDefault();
                                if (hiddenField != null)
                                    row[dt.Columns[i].ColumnName] = "*****";
                                else
                                    row[dt.Columns[i].ColumnName] = fieldResult.Value;
                            }
                        }
                    }
                }
                dt.Rows.Add(row);
            }
            // The grid and ExportToWord both read dtOpenResult, which holds a copy of dt.
            this.SafeInvoke((ExtensionMethod.InvokeHandler)(() =>
            {
                this.dtOpenResult = dt.Copy();
                this.gridAnnounce.DataSource = this.dtOpenResult;
            }));
        }

        /// <summary>
        /// Opens ShowKRValue with the text InitKRValue stored in the Tag; the button is visible
        /// only when that text was built for at least one step.
        /// </summary>
        private void btnCKXS_Click(object sender, EventArgs e)
        {
            var str=this.btnCKXS.Tag.ToString();
            ShowKRValue frmshowkr = new ShowKRValue(str);
            frmshowkr.ShowDialog();
        }
    }
}
