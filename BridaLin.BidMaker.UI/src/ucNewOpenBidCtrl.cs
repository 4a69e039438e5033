/*
 * Hosts the bidder's bid-opening stage, with a step list (ucOpenBid1) on the left and, in the
 * right panel of a split container, whichever step screen the step list asks for. At construction
 * the step list is reset and a background task queries the server for sign-in, decryption and
 * opening-check records. It marks the matching entries in GlobalVariableEx.lstSystemNode as
 * finished, cascading through predecessors and parents, and then asks the step list to redraw on
 * the UI thread. On load the heading is set, the click handler is wired and the decryption screen
 * is opened first. Child screens raise events that are sent back to the step list's GotoNextStage,
 * or out through GotoEvalBid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BridaLin.BidMaker.UI.NewStyleBidTool;
using BridaLin.Common.Utility;
using BridaLin.Model;
using BridaLin.ViewModel;
using BridaLin.Base.Utility;
using BridaLin.QueryDTO;
using BridaLin.Proxy.Utility;
using BridaLin.IBLL;

namespace BridaLin.BidMaker.UI
{
    public partial class ucNewOpenBidCtrl : UserControl
    {
        /// <summary>
        /// Raised with a null argument from ucopenresult_GotoNextPage when the check-result screen
        /// reports true; a subscriber is expected to move on to evaluation.
        /// </summary>
        public event Action<object> GotoEvalBid;

        /// <summary>
        /// Raised only by the two-stage restore when a commercial-bid check record exists; it is
        /// called directly on the background task thread, not through SafeInvoke.
        /// </summary>
        public event Action RefreshLevelOneNode;

        public ucNewOpenBidCtrl()
        {
            InitializeComponent();
            // The step list is reset before the background task starts, so node states restored by
            // UpdateNode are applied on top of a fresh state.
            ucOpenBid1.InitializationState();
            // UpdateNode runs on a task so its server calls do not block construction; every UI
            // touch inside it goes through SafeInvoke. Nothing orders it against Load, so it may
            // finish before or after the first screen appears.
            System.Threading.Tasks.TaskFactory taskFactory = new System.Threading.Tasks.TaskFactory();
            taskFactory.StartNew((() =>
            {
                UpdateNode();
            }));


        }

        private void ucNewOpenBidCtrl_Load(object sender, EventArgs e)
        {
            // IsPrePart is a string, and "1" marks a prequalification section; a null section
            // falls through to the ordinary heading.
            if (GlobalVariableEx.CurrentBidsection != null && GlobalVariableEx.CurrentBidsection.IsPrePart == "1")
            {
                this.ucOpenBid1.HeadText("资格预审文件开启");
            }
            else
            {
                this.ucOpenBid1.HeadText("开标");
            }
            ucOpenBid1.Init();
            // Removing before adding keeps a repeated Load from subscribing the handler twice.
            ucOpenBid1.ClickAction -= ClickAction;
            ucOpenBid1.ClickAction += ClickAction;
            // The handler is invoked directly with the Decrypt value, so the first screen shown is
            // always the decryption screen, whatever progress was restored.
            ucOpenBid1.ClickAction.Invoke((int)OpenBidEnum.Decrypt);
        }

        private void ClickAction(object obj)
        {
            var parentForm = this.FindForm();
            // obj arrives as a boxed int, and Enum.Parse accepts its numeric text, so a value like
            // (int)OpenBidEnum.Decrypt maps back to that member. The later (int)obj casts unbox
            // it, so a boxed value of any other type would throw InvalidCastException there.
            string str = obj.ToString();
            var openBidEnum = (OpenBidEnum)Enum.Parse(typeof(OpenBidEnum), str);
            switch (openBidEnum)
            {
                //投标人签到结果
                case OpenBidEnum.BidderSign:
                    var ucSignUI =
                        new BridaLin.BidMaker.UI.NewStyleBidTool.ucNewSignin {Dock = DockStyle.Fill};
                    ucSignUI.GotoDecrypt -= ucsigninUI_GotoDecrypt;
                    ucSignUI.GotoDecrypt += ucsigninUI_GotoDecrypt;
                    // Only one step screen is shown at a time; each case clears Panel2 before
                    // adding a newly built screen.
                    splitContainer1.Panel2.Controls.Clear();
                    splitContainer1.Panel2.Controls.Add(ucSignUI);


                    break;

                //开启
                case OpenBidEnum.Decrypt:
                case OpenBidEnum.DecryptTehBid:
                case OpenBidEnum.DecryptBusinessBid:
                    // The step value is passed on so the decryption screen knows whether it
                    // handles the one-stage, technical or commercial file; its GotoNext advances
                    // the step list to the stage it reports.
                    var ucdecryptUI = new ucNewDecrypt((int)obj)
                    {
                        Dock = DockStyle.Fill
                    };
                    ucdecryptUI.GotoNext += ucdecrypt_GotoNext;
                    splitContainer1.Panel2.Controls.Clear();
                    splitContainer1.Panel2.Controls.Add(ucdecryptUI);

                    break;
                //检查结果
                case OpenBidEnum.CheckResult:
                case OpenBidEnum.CheckTehBidResult:
                case OpenBidEnum.CheckBusinessBidResult:
                    // The check screens stay blocked until GlobalVariableEx.DecryptState is set to
                    // something other than 0 elsewhere; the tip is marshalled to the UI thread and
                    // owned by the parent form.
                    if (GlobalVariableEx.DecryptState == 0)
                    {

                        this.SafeInvoke(() =>
                        {
                            MessageBoxWin.ShowTip("请解密文件！", ConfirmButtonType.OK, parentForm);
                        });
                        return;
                    }



                    // The panel is cleared before the prequalification check below, so if that
                    // check returns early the right side stays empty behind the tip.
                    splitContainer1.Panel2.Controls.Clear();
                    if (GlobalVariableEx.CurrentBidsection != null && GlobalVariableEx.CurrentBidsection.IsPrePart == "1")
                    {
                        var prePartBLL = ContractMrg.CreateProxy<IBidFileKeysBLL>();
                        var AttachDto = new AttachDto();
                        AttachDto.SectionSourceID = GlobalVariableEx.CurrentBidsection.bidSectionID;
                        AttachDto.AttFileType = (int)AttFileType.InputFile;
                        AttachDto.AuditType = (int)AuditType.SecondLevel;
                        // The outer condition already holds here, so AuditType always ends as 1
                        // with AttFileType 4 on this path.
                        if (GlobalVariableEx.CurrentBidsection.IsPrePart == "1")
                        {
                            AttachDto.AuditType = (int)AuditType.FirstLevel;
                        }

                        List<PublishBidder> publishBidderList = prePartBLL.PublishBidderListBySectinID(AttachDto);
                        // A result is shown only when the current company's row is both signed in
                        // (IsSign 1) and decrypted by the bidder (IsBidderDecrypt 1).
                        var publishBidder = publishBidderList.Where(a => a.BidderID == GlobalVariableEx.CurrentUser.Companyid && a.IsSign == 1 && a.IsBidderDecrypt == 1).FirstOrDefault();
                        //检查是否签到
                        if (publishBidder == null)
                        {
                            this.SafeInvoke(() =>
                            {
                                MessageBoxWin.ShowTip("资格预审申请文件文件尚未开启！", ConfirmButtonType.OK, parentForm);
                            });
                            return;
                        }

                        UCNewPreOpenResult ucNewPreOpenResult = new UCNewPreOpenResult();
                        ucNewPreOpenResult.Dock = DockStyle.Fill;
                        splitContainer1.Panel2.Controls.Add(ucNewPreOpenResult);
                    }
                    else
                    {
                        // GotoNextPage from this screen either leaves for evaluation or moves the
                        // step list to the stage it names; see ucopenresult_GotoNextPage.
                        var ucopenresult = new ucNewCheckOpenResult((int)obj) { Dock = DockStyle.Fill };
                        ucopenresult.GotoNextPage += ucopenresult_GotoNextPage;
                        splitContainer1.Panel2.Controls.Add(ucopenresult);
                    }
                    break;
            }
        }

        void UpdateNode()
        {
            // IsSecondBid equal to 1 selects the two-stage (technical then commercial) restore;
            // any other value uses the one-stage path.
            if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
            {
                UpdateTwoStageNode();
            }
            else
            {
                UpdateOneStageNode();
            }
        }
        //一阶段节点UpdateUINode
        private void UpdateOneStageNode()
        {
            // Checks run from the latest possible progress to the earliest and stop at the first
            // match. For example, if an opening-check record exists, only the final step is
            // finished here, and FinishNodeInInit's predecessor cascade marks the earlier steps
            // finished too.
            try
            {
                var bidderSOD = GetCheckDecryptResult(OpenBidFileType.OwnerPoint);
                if (bidderSOD != null)
                {
                    // The final step is taken as the child of the level-1, NodeType 3 node with
                    // the highest SortNum.
                    var nodeOpen = GlobalVariableEx.lstSystemNode.Where(a => a.Level == 1 && a.NodeType == EvalNodeType.BidOpen.ToInt32()).FirstOrDefault();
                    var nodevm=GlobalVariableEx.lstSystemNode.Where(a => a.ParentID == nodeOpen.ID).OrderBy(a => a.SortNum).LastOrDefault();
                    // FinishNodeInInit updates the local list (predecessors, the node and its
                    // parent) before FinishSysNode is called on the node itself.
                    FinishNodeInInit(nodevm);
                    nodevm.FinishSysNode();
                    this.SafeInvoke(() =>
                    {
                        ucOpenBid1.UpdateUINode();
                    });
                    return;
                }
                var bidFile = GetDecryptResult("投标文件");
                if (bidFile != null)
                {
                    var nodevm = GlobalVariableEx.lstSystemNode.Where(a => a.Level ==2 && a.NodeType == EvalNodeType.Decrypt.ToInt32()).FirstOrDefault();
                    FinishNodeInInit(nodevm);
                    nodevm.FinishSysNode();
                    this.SafeInvoke(() =>
                    {
                        ucOpenBid1.UpdateUINode();
                    });
                    return;
                }
                var publishBidder = GetSigninData();
                if (publishBidder != null)
                {
                    // Sign-in done: that node is finished, and the next two nodes are set to state
                    // 1, the same raw value the other branches give to the steps that follow a
                    // finished one.
                    var nodevm = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == EvalNodeType.投标人签到.ToInt32()).FirstOrDefault();
                    FinishNodeInInit(nodevm);
                    nodevm.FinishSysNode();
                    var nodeOne = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == EvalNodeType.投标文件.ToInt32()).FirstOrDefault();
                    nodeOne.SysNodeState = BidFlowNodeState.InProcess.ToInt32();
                    var nodeDecrypt = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == EvalNodeType.签到结果.ToInt32()).FirstOrDefault();
                    nodeDecrypt.SysNodeState = BidFlowNodeState.InProcess.ToInt32();
                    this.SafeInvoke(() =>
                    {
                        ucOpenBid1.UpdateUINode();
                    });
                    return;
                }

                // Only before the opening time does the timed-open node get finished with the next
                // three set to 1; at or after that time, with no record found, no node changes.
                if (CommonHelperEx.GetCurrentTime() < GlobalVariableEx.bidOpenDate)
                {
                    var nodeStart = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == EvalNodeType.定时开启.ToInt32()).FirstOrDefault();
                    FinishNodeInInit(nodeStart);
                    nodeStart.FinishSysNode();

                    var nodeSign = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == EvalNodeType.投标人签到.ToInt32()).FirstOrDefault();
                    nodeSign.SysNodeState = BidFlowNodeState.InProcess.ToInt32();
                    var nodeOne = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == EvalNodeType.投标文件.ToInt32()).FirstOrDefault();
                    nodeOne.SysNodeState = BidFlowNodeState.InProcess.ToInt32();
                    var nodeDecrypt = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == EvalNodeType.签到结果.ToInt32()).FirstOrDefault();
                    nodeDecrypt.SysNodeState = BidFlowNodeState.InProcess.ToInt32();
                    this.SafeInvoke(() =>
                    {
                        ucOpenBid1.UpdateUINode();
                    });
                    return;
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged, so nodes changed before the exception keep their new
                // state and the redraw may not happen.
                LogHelper.WriteException(ex);
            }
        }

        //二阶段节点UpdateUINode
        private void UpdateTwoStageNode()
        {
            // Two-stage order checked: commercial check result, commercial file decrypted,
            // technical check result, technical file decrypted, then sign-in; the first match
            // wins and the rest are skipped.
            try
            {
                var bidderSOD = GetCheckDecryptResult(OpenBidFileType.BusinessPoint);
                if (bidderSOD != null)
                {
                    var nodevm = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == EvalNodeType.商务标检查结果.ToInt32()).FirstOrDefault();
                    FinishNodeInInit(nodevm);
                    nodevm.FinishSysNode();
                    this.SafeInvoke(() =>
                    {
                        ucOpenBid1.UpdateUINode();
                    });
                    // After the commercial check is restored, listeners are told to refresh the
                    // level-one node as well.
                    if (RefreshLevelOneNode != null)
                    {
                        RefreshLevelOneNode();
                    }
                    return;
                }
                // The file title chosen here is what tells GetDecryptResult to look for the
                // commercial file rather than the technical one.
                var bidFile = GetDecryptResult("投标文件（商务标）");
                if (bidFile != null)
                {
                    var nodevm = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == EvalNodeType.商务标文件.ToInt32()).FirstOrDefault();
                    FinishNodeInInit(nodevm);
                    nodevm.FinishSysNode();
                    this.SafeInvoke(() =>
                    {
                        ucOpenBid1.UpdateUINode();
                    });
                    return;
                }
                bidderSOD = GetCheckDecryptResult(OpenBidFileType.TechPoint);
                if (bidderSOD != null)
                {
                    var nodevm = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == EvalNodeType.技术标检查结果.ToInt32()).FirstOrDefault();
                    FinishNodeInInit(nodevm);
                    nodevm.FinishSysNode();
                    this.SafeInvoke(() =>
                    {
                        ucOpenBid1.UpdateUINode();
                    });
                    return;
                }
                bidFile = GetDecryptResult("投标文件（技术标）");
                if (bidFile != null)
                {
                    var nodevm = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == EvalNodeType.技术标文件.ToInt32()).FirstOrDefault();
                    FinishNodeInInit(nodevm);
                    nodevm.FinishSysNode();
                    // With the technical file decrypted, the commercial file and technical check
                    // nodes are set to state 1 as the steps that follow.
                    var nodeOne = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == EvalNodeType.商务标文件.ToInt32()).FirstOrDefault();
                    nodeOne.SysNodeState = BidFlowNodeState.InProcess.ToInt32();
                    var nodeDecrypt = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == EvalNodeType.技术标检查结果.ToInt32()).FirstOrDefault();
                    nodeDecrypt.SysNodeState = BidFlowNodeState.InProcess.ToInt32();
                    this.SafeInvoke(() =>
                   {
                       ucOpenBid1.UpdateUINode();
                   });
                    return;
                }
                // Unlike the one-stage path there is no timed-open fallback, so when sign-in is
                // not found either, nothing is changed.
                var publishBidder = GetSigninData();
                if (publishBidder != null)
                {
                    var nodevm = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == EvalNodeType.投标人签到.ToInt32()).FirstOrDefault();
                    FinishNodeInInit(nodevm);
                    nodevm.FinishSysNode();
                    this.SafeInvoke(() =>
                    {
                        ucOpenBid1.UpdateUINode();
                    });
                    return;


                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }

        private void ucopenresult_GotoNextPage(bool arg1, int arg2)
        {
            // arg1 true hands off to GotoEvalBid when anyone subscribes; otherwise arg2 is the
            // stage index the step list moves to.
            if (arg1)
            {
                if (GotoEvalBid != null)
                    GotoEvalBid(null);
            }
            else
            {
                ucOpenBid1.GotoNextStage(arg2);
            }
        }

        private void ucdecrypt_GotoNext(int obj)
        {
            ucOpenBid1.GotoNextStage(obj);
        }

        private void ucsigninUI_GotoDecrypt(int obj)
        {
            ucOpenBid1.GotoNextStage(obj);
        }

        /// <summary>
        /// Returns the current company's publish record only if it has signed in and submitted a
        /// file. An empty or null list returns null without touching SigninState; a non-empty list
        /// with no match also resets SigninState to 0.
        /// </summary>
        private PublishBidder GetSigninData()
        {
            var AttachDto = new AttachDto();
            AttachDto.SectionSourceID = GlobalVariableEx.CurrentBidsection.bidSectionID;
            // Ordinary sections query with AttFileType 3 and AuditType 2; prequalification
            // sections switch both to 4 and 1.
            AttachDto.AttFileType = (int)AttFileType.Caseifle;
            AttachDto.AuditType = (int)AuditType.SecondLevel;
            if (GlobalVariableEx.CurrentBidsection.IsPrePart == "1")
            {
                AttachDto.AttFileType = (int)AttFileType.InputFile;
                AttachDto.AuditType = (int)AuditType.FirstLevel;
            }
            List<PublishBidder> publishBidderList = ContractMrg.CreateProxy<IBidFileKeysBLL>().PublishBidderListBySectinID(AttachDto);
            if (publishBidderList == null || !(publishBidderList.Count > 0))
            {
                return null;
            }
            var publishBidder = publishBidderList.Where(a => a.BidderID == GlobalVariableEx.CurrentUser.Companyid && a.IsSign == 1 && a.IsSubmitFile == 1).FirstOrDefault();
            //检查是否签到
            if (publishBidder == null)
            {
                GlobalVariableEx.SigninState = 0;
                return null;
            }
            return publishBidder;
        }

        /// <summary>
        /// Returns the current company's record for the file titled filetitle that the bidder has
        /// decrypted, or null when the list is empty or has no such row.
        /// </summary>
        private BidFileKeysDto GetDecryptResult(string filetitle)
        {
            var AttachmentDto = new AttachmentDto();
            AttachmentDto.SectionSourceID = GlobalVariableEx.CurrentBidsection.bidSectionID;
            AttachmentDto.FileType = (int)AttFileType.Other;
            AttachmentDto.AuditType = (int)AuditType.SecondLevel;
            AttachmentDto.FileTitle = filetitle;
            // IsPrePart is compared with the string form of AuditType.PrePartAudit, so the check
            // works on the raw string without parsing it.
            if (GlobalVariableEx.CurrentBidsection.IsPrePart == ((int)AuditType.PrePartAudit).ToString())
            {
                AttachmentDto.FileType = (int)AttFileType.PrePart;
                AttachmentDto.AuditType = (int)AuditType.FirstLevel;
            }
            // Set after the prequalification branch, so for a two-stage section FileType is always
            // SectionSecondStage, while AuditType can still be 1.
            if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
            {
                AttachmentDto.FileType = (int)AttFileType.SectionSecondStage;
            }
            List<BidFileKeysDto> bidFileList = ContractMrg.CreateProxy<IBidFileKeysBLL>().GetDecryptBidFileList(AttachmentDto);
            if (bidFileList == null || bidFileList.Count == 0)
            {
                return null;
            }
            // Sorting by SortNumber makes FirstOrDefault return the matching row with the lowest
            // sort number when several exist.
            bidFileList = bidFileList.OrderBy(a => a.SortNumber).ToList();
            var bidderDecrypt = bidFileList.Where(a => a.BidderID == GlobalVariableEx.CurrentUser.Companyid && a.IsBidderDecrypt == 1).FirstOrDefault();

            //投标人解密成功
            return bidderDecrypt;
        }

        /// <summary>
        /// Fetches the opening-data rows for this bidder and section and returns the first whose
        /// OpenBidType equals the requested type, or null.
        /// </summary>
        private BidderSigninOpenDataVM GetCheckDecryptResult(OpenBidFileType openBidFileType)
        {
            var BidderSigninOpenData = new BidderSigninOpenDataVM();
            BidderSigninOpenData.BidderID = GlobalVariableEx.CurrentUser.Companyid;
            BidderSigninOpenData.SectionSourceID = GlobalVariableEx.CurrentBidsection.bidSectionID;
            // A null IsPrePart gives AuditType 0; a non-numeric string makes Convert.ToInt32 throw
            // FormatException, which the Update methods' catch blocks log.
            BidderSigninOpenData.AuditType = GlobalVariableEx.CurrentBidsection.IsPrePart == null ? 0 : Convert.ToInt32(GlobalVariableEx.CurrentBidsection.IsPrePart);
            List<BidderSigninOpenDataVM> bidderSignopendataList = ContractMrg.CreateProxy<IBidderSigninOpenDataBLL>().GetVMByBidder(BidderSigninOpenData);
            var bidderSignOpendata = bidderSignopendataList.Where(a => a.OpenBidType == openBidFileType.ToInt32()).FirstOrDefault();
            // 标书检查或检查情况
            return bidderSignOpendata;
        }

        /// <summary>
        /// Depth-first, each predecessor is finished before the node, then the node's direct parent
        /// is marked finished. For example, Pre_ID "A|B" recurses into A and B, and then the whole
        /// string "A|B" is also looked up, matching only a node whose ID is exactly that text.
        /// Grandparents are not touched.
        /// </summary>
        private void FinishNodeInInit(SystemNodeVM nodevm)
        {
            if (!string.IsNullOrEmpty(nodevm.Pre_ID))
            {
                //先完成前置节点
                if (nodevm.Pre_ID.Contains('|'))
                {
                    var nodelist = nodevm.Pre_ID.Split('|').ToList();
                    foreach (var nodeItem in nodelist)
                    {
                        var predNodeVM = GlobalVariableEx.lstSystemNode.Where(a => a.ID == nodeItem).FirstOrDefault();
                        if (predNodeVM != null)
                        {
                            FinishNodeInInit(predNodeVM);
                        }
                    }
                }
                var predNode = GlobalVariableEx.lstSystemNode.Where(a => a.ID == nodevm.Pre_ID).FirstOrDefault();
                if (predNode != null)
                {
                    FinishNodeInInit(predNode);
                }
            }
            //完成当前节点
            nodevm.SysNodeState = (int)SysNodeState.已完成状态;

            if (!string.IsNullOrEmpty(nodevm.ParentID))
            {
                var ParentNodeVM = GlobalVariableEx.lstSystemNode.Where(a => a.ID == nodevm.ParentID).FirstOrDefault();
                ParentNodeVM.SysNodeState = (int)SysNodeState.已完成状态;
            }


        }
    }
}
