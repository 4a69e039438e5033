/*
 * Shows a bid opening as a strip of numbered step buttons above a detail panel, with a web chat
 * panel on the right. The constructor loads the flow nodes into the shared
 * GlobalVariableEx.lstSystemNode, and InitData pairs each step with a child node by position to
 * pick its icon, colour and status text. A click goes through node_Click, which checks the step
 * before it and then loads that step's page into plDetail. Child pages call back into ToDecrypt,
 * which rebuilds the strip and opens the step they name, so all navigation goes back through
 * InitData.
 */
using DevExpress.XtraGrid.Columns;
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BridaLin.Base.Utility;
using BridaLin.BidMaker.UI.Properties;
using BridaLin.Common.Utility;
using BridaLin.IBLL;
using BridaLin.Model;
using BridaLin.Proxy.Utility;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;

namespace BridaLin.BidMaker.UI.NewStyleBidTool
{
    public partial class ucTenderProjectRemoteDetail : UserControl
    {
        /// <summary>
        /// Step type, as an OpenBidEnum value, whose button InitData opens by itself once the strip
        /// is first built.
        /// </summary>
        public int menuTypeChoose;
        public ucTenderProjectRemoteDetail(int menuType,PublishBidder bidder)
        {
            menuTypeChoose = menuType;
            // InitializeComponent has to run first so the labels and panels that InitData fills
            // exist.
            InitializeComponent();
            var list = CommonSystemNode.InitSysNode(GlobalVariableEx.CurrentProject);
            list = CommonSystemNode.UpdateNodeStateSatus(list, GlobalVariableEx.CurrentProject,bidder);
            // InitData reads the node states from this shared list, so the list must be stored
            // before InitData is called.
            GlobalVariableEx.lstSystemNode = list;
            InitData(menuTypeChoose);

            InitHtml();
        }
        #region 初始化浏览器
        /// <summary>
        /// 初始化浏览器
        /// </summary>
        private void InitHtml()
        {
            // Any browser control left in plRoom from an earlier call is disposed before a new one
            // is added, so only one browser is ever hosted.
            ucRemoteWebKit innerControl = CommonHelperEx.getExistControls<ucRemoteWebKit, Panel>(plRoom);
            if (innerControl != null)
            {
                innerControl.Dispose();
                innerControl = null;
            }
            plRoom.Controls.Clear();
            ucRemoteWebKit uc = new ucRemoteWebKit();
            uc.Dock = DockStyle.Fill;
            // Removing the handler before adding it keeps a repeated call from subscribing twice.
            uc.FrameLoadEnd -= new ucRemoteWebKit.FrameLoadEndHandler(Uc_FrameLoadEnd);
            uc.FrameLoadEnd += new ucRemoteWebKit.FrameLoadEndHandler(Uc_FrameLoadEnd);
            plRoom.Controls.Add(uc);
        }

        /// <summary>
        /// 初始化聊天室
        /// </summary>
        /// <param name="sender"></param>
        private void Uc_FrameLoadEnd(object sender)
        {
            // The chat panel stays visible only when the loaded page has a title; an empty title
            // hides the whole right-hand panel.
            WebKit.WebKitBrowser wb = sender as WebKit.WebKitBrowser;
            if (wb.DocumentTitle.IsNullOrEmpty())
            {
                plRoom.Visible = false;
            }
            else
            {
                plRoom.Visible = true;
            }
        }
        #endregion
    
        private void InitData(int menuType)
        {
            // The strip is cleared before the section check, so with no current section the
            // control shows no step buttons.
            for (int n = plNodes.Controls.Count - 1; n >= 0; n--)
            {
                plNodes.Controls[n].Dispose();
            }
            plNodes.Controls.Clear();
            if (GlobalVariableEx.CurrentBidsection == null)
            {
                return;
            }
            lblProjectName.Text = "【" + GlobalVariableEx.CurrentBidsection.bidSectionCode + "】" + GlobalVariableEx.CurrentProject.TendProjectNo;
            lblOpenDate.Text = GlobalVariableEx.CurrentBidsection.bidOpeningTime;
            lblTenderName.Text = GlobalVariableEx.CurrentBidsection.tenderAgencyName;
            ArrayList lists = null;
            // This looks for the level-2 node whose state is 1; if there is none, the level-2 node
            // with state 2 and the highest SortNum is marked ON in the shared list instead.
            SystemNodeVM state = GlobalVariableEx.lstSystemNode.Where(s => s.SysNodeState == (int)BidFlowNodeState.InProcess && s.Level == 2).FirstOrDefault();
            var newList = GlobalVariableEx.lstSystemNode.Where(s => s.Level == 2).ToList();
            if (state == null)
            {
                state = newList.Where(s => s.SysNodeState == (int)BidFlowNodeState.Complete && s.Level == 2).OrderByDescending(s => s.SortNum).FirstOrDefault();
                if (state != null)
                {
                    state.SysNodeState = BidFlowNodeState.ON.GetHashCode();
                }
            }
            // The step states come from the children of the level-1 node with NodeType 3, sorted
            // by SortNum. They are matched to the labels below by index, so this list must hold at
            // least as many entries as there are steps.
            var itemlist = (from parent in GlobalVariableEx.lstSystemNode
                            join child in GlobalVariableEx.lstSystemNode on parent.ID equals child.ParentID
                            where parent.Level == 1 && parent.NodeType == (int)EvalNodeType.BidOpen
                            select child).ToList();
            itemlist = itemlist.OrderBy(a=>a.SortNum).ToList();
            // Each entry pairs a display label with its OpenBidEnum value; that value later
            // becomes the button's Tag and is compared with menuType.
            DictionaryEntry sign = new DictionaryEntry("在线签到", (int)OpenBidEnum.BidderSign);
                DictionaryEntry decrypt = new DictionaryEntry("在线解密",(int)OpenBidEnum.Decrypt);
                string confirm = "确认唱标结果";
                // When IsPrePart is "1", the confirm step is labelled as a file-opening record
                // instead of a reading of the results.
                if (GlobalVariableEx.CurrentBidsection != null && GlobalVariableEx.CurrentBidsection.IsPrePart == "1")
                {
                    confirm = "确认文件开启记录";
                }
                DictionaryEntry confirmresult = new DictionaryEntry(confirm, (int)OpenBidEnum.CheckResult);
                lists = new ArrayList() { sign, decrypt, confirmresult };
                // A two-stage bid replaces the single decrypt and confirm pair with two pairs,
                // giving five steps: sign in, decrypt stage one, confirm stage one, decrypt stage
                // two, confirm stage two.
                if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
                {
                    decrypt = new DictionaryEntry("解密一阶段文件", (int)OpenBidEnum.DecryptTehBid);
                    confirmresult = new DictionaryEntry("确认一阶段结果", (int)OpenBidEnum.CheckTehBidResult);
                    DictionaryEntry decryptsecond = new DictionaryEntry("解密二阶段文件", (int)OpenBidEnum.DecryptBusinessBid);
                    DictionaryEntry confirmresultsecond = new DictionaryEntry("确认二阶段结果", (int)OpenBidEnum.CheckBusinessBidResult);
                    lists = new ArrayList() { sign, decrypt, confirmresult, decryptsecond, confirmresultsecond };
                }
            ucRemoteNode chooseBtn = null;
            for (int i = 0; i < lists.Count; i++)
            {
                // Sign-in always uses this icon. Decrypt and confirm steps use their "_1" icon
                // variant while their node state is 0, and the normal icon otherwise.
                Bitmap image = Resources.signin;
                var type = ((DictionaryEntry)lists[i]).Value.ToString();
                // The value is stored as its number, and Enum.Parse takes the numeric string back
                // to the enum member.
                OpenBidEnum menutype = (OpenBidEnum)Enum.Parse(typeof(OpenBidEnum), type);
                if (menutype == OpenBidEnum.Decrypt || menutype == OpenBidEnum.DecryptTehBid || menutype == OpenBidEnum.DecryptBusinessBid)
                {
                    if (itemlist[i].SysNodeState == (int)BidFlowNodeState.NotStart)
                    {
                        image = Resources.decrypt_1;
                    }
                    else
                    {
                        image = Resources.decrypt;
                    }
                }
                else if (menutype == OpenBidEnum.CheckResult || menutype == OpenBidEnum.CheckTehBidResult || menutype == OpenBidEnum.CheckBusinessBidResult)
                {
                    if (itemlist[i].SysNodeState == (int)BidFlowNodeState.NotStart)
                    {
                        image = Resources.confirm_results_1;
                    }
                    else
                    {
                        image = Resources.confirm_results;
                    }
                }

                // State 2 or 3 colours the status green; any other state leaves it red.
                Color color = Color.Red;
                if (itemlist[i].SysNodeState == (int)BidFlowNodeState.Complete || itemlist[i].SysNodeState == (int)BidFlowNodeState.SysBreak)
                {
                    color = Color.FromArgb(11, 169, 72);
                }
                // Only the sign-in step gets status text: "待签到" for state 0 or 1 and "已签到"
                // otherwise. Other steps show an empty status, and so does any step in state 0.
                string signname = "";
                if (menutype == OpenBidEnum.BidderSign)
                {
                    if (itemlist[i].SysNodeState ==(int)BidFlowNodeState.NotStart || itemlist[i].SysNodeState == (int)BidFlowNodeState.InProcess)
                    {
                        signname = "待签到";
                    }
                    else
                    {
                        signname = "已签到";
                    }
                }
                // The second argument is true only for the final step, e.g. i = 4 when five steps
                // are listed.
                ucRemoteNode btn = new ucRemoteNode(new RemoteOpenNodeImgLable()
                {
                    ImageUrl = image ,
                    NodeName=(i+1).ToString()+"."+((DictionaryEntry)lists[i]).Key.ToString(),
                    NodeResult= itemlist[i].SysNodeState==(int)BidFlowNodeState.NotStart?"":signname,
                    NodeResultColor= color
                }, lists.Count == i + 1 ? true : false)
                {
                    // Tag holds the step type, and Uid holds this node's state as a string.
                    // preMenuMessage carries the previous step's type and state; it is null for
                    // the first step.
                    Tag = ((DictionaryEntry)lists[i]).Value,
                    preMenuMessage=i>0?new Tuple<object,int>(((DictionaryEntry)lists[i-1]).Value,itemlist[i-1].SysNodeState):null,
                    Uid = itemlist[i].SysNodeState.ToString()
                };
                btn.ImgAction_Click -= new Action<object>(node_Click);
                btn.ImgAction_Click += new Action<object>(node_Click);
                plNodes.Controls.Add(btn);
                // The button whose type matches menuType is clicked in code so its page opens at
                // once; this happens after the loop, once every button has been added.
                if (btn.Tag.ToString() == menuType.ToString())
                {
                    chooseBtn = btn;
                }
            }
            if (chooseBtn != null)
            {
                node_Click(chooseBtn);
            }
        }
        /// <summary>
        /// 点击切换控件
        /// </summary>
        private void node_Click(object obj)
        {
            ucRemoteNode btn = obj as ucRemoteNode;
            string type = btn.Tag.ToString();
            string taguid = btn.Uid;
            // The gate checks only run when the clicked node's state is "0". Nodes in any other
            // state go straight to opening their page.
            switch (taguid)
            {
                case "0":
                    if (btn.preMenuMessage != null)
                    {
                        var tag = btn.preMenuMessage;
                        // The click is refused while the previous step is still OFF.
                        if (tag.Item2 == (int)BidFlowNodeState.OFF)
                        {
                            MessageBoxWin.ShowTip("节点未开始，无法操作！", ConfirmButtonType.Determine, this.FindForm(), "");
                            return;
                        }
                        string chooseType = tag.Item1.ToString();
                        OpenBidEnum chooseOpenType = (OpenBidEnum)Enum.Parse(typeof(OpenBidEnum), chooseType);
                        // If the previous step is sign-in, the bidder must already be signed in.
                        if (chooseOpenType == OpenBidEnum.BidderSign && GlobalVariableEx.SigninState == 0)//当前若是未签到状态,先签到
                        {
                            MessageBoxWin.ShowTip("请先签到！", ConfirmButtonType.Determine, this.FindForm(), "");
                            return;
                        }
                        // If the previous step decrypts files, the server is asked for this
                        // section's decrypt list to confirm that this bidder has already
                        // decrypted.
                        if (chooseOpenType == OpenBidEnum.Decrypt || chooseOpenType == OpenBidEnum.DecryptTehBid || chooseOpenType == OpenBidEnum.DecryptBusinessBid)
                        {
                            string title = "投标文件";
                            if(chooseOpenType == OpenBidEnum.DecryptTehBid)
                            {
                                title = "投标文件（技术标）";
                            }
                            else if(chooseOpenType == OpenBidEnum.DecryptBusinessBid)
                            {
                                title = "投标文件（商务标）";
                            }
                            AttachmentDto dto = new AttachmentDto()
                            {
                                SectionSourceID = GlobalVariableEx.CurrentBidsection.bidSectionID,
                                FileType = GlobalVariableEx.CurrentBidsection.IsPrePart == ((int)AuditType.FirstReview).ToString() ? (int)AttFileType.ResponseAttachment : (int)AttFileType.BidAttachment,
                            };
                            if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
                            {
                                dto.FileType = (int)AttFileType.SecondStageAttachment;
                            }
                            dto.FileTitle = title;
                            dto.AuditType = GlobalVariableEx.CurrentBidsection.IsPrePart == "1"?1:2 ;
                         var decrypt = ContractMrg.CreateProxy<IBidFileKeysBLL>().GetDecryptBidFileList(dto);
                            // After sorting by SortNumber and keeping only rows for the current
                            // user's company, the first row's IsBidderDecrypt must be 1 for the
                            // click to go ahead.
                            decrypt = decrypt.OrderBy(a => a.SortNumber).ToList();
                            decrypt = decrypt.Where(a => a.BidderID == GlobalVariableEx.CurrentUser.Companyid).ToList();
                            if (decrypt == null || decrypt.Count == 0 || decrypt.FirstOrDefault().IsBidderDecrypt != 1)
                            {
                                MessageBoxWin.ShowTip("请先解密文件！", ConfirmButtonType.Determine, this.FindForm(), "");
                                return;
                            }
                        }
                        int chooseType1 = Convert.ToInt32(tag.Item1);
                        // The node whose Remark equals the clicked step type is set ON in the
                        // shared list, so the rebuild below draws it as started.
                        SystemNodeVM node = GlobalVariableEx.lstSystemNode.Where(q=>q.Remark== type).FirstOrDefault();
                        if (node != null)//改变点击节点渲染状态
                        {
                            node.SysNodeState =BidFlowNodeState.ON.GetHashCode();
                        }

                        // This rebuilds the strip and auto-opens the previous step. Once it
                        // returns, this call goes on to load the clicked step's page below, which
                        // replaces what the rebuild put in plDetail.
                        ToDecrypt(chooseType1);

                    }
                    break;
            }
            
            switch ((OpenBidEnum)Enum.Parse(typeof(OpenBidEnum), type))
            {
                case OpenBidEnum.BidderSign:
                    {
                        
                        // The sign-in page raises GotoDecrypt with a step type, which rebuilds the
                        // strip at that step.
                        ucNewSignin uc = new ucNewSignin();
                        uc.GotoDecrypt -= new Action<int>(ToDecrypt);
                        uc.GotoDecrypt += new Action<int>(ToDecrypt);
                        uc.Dock = DockStyle.Fill;
                        plDetail.Controls.Clear();
                        plDetail.Controls.Add(uc);
                        break;
                    }
            
                case OpenBidEnum.Decrypt:
                case OpenBidEnum.DecryptTehBid:
                case OpenBidEnum.DecryptBusinessBid:
                    {
                        
                        // One decrypt page serves all three decrypt steps; it is given the step
                        // type so it knows which stage to handle.
                        ucNewDecrypt uc = new ucNewDecrypt((int)btn.Tag);
                        uc.GotoNext -= new Action<int>(ToDecrypt);
                        uc.GotoNext += new Action<int>(ToDecrypt);
                        uc.Dock = DockStyle.Fill;
                        plDetail.Controls.Clear();
                        plDetail.Controls.Add(uc);
                        break;
                    }
                    
                case OpenBidEnum.CheckResult:
                case OpenBidEnum.CheckTehBidResult:
                case OpenBidEnum.CheckBusinessBidResult:
                    // No result page opens until the shared DecryptState is non-zero.
                    if (GlobalVariableEx.DecryptState == 0)
                    {
                        this.SafeInvoke(() => MessageBoxWin.ShowTip("请解密文件！", ConfirmButtonType.Determine, this.FindForm(), ""));
                        return;
                    }
                    plDetail.Controls.Clear();
                    // For pre-qualification, the bidder must appear in the section's bidder list
                    // as both signed in (IsSign = 1) and decrypted (IsBidderDecrypt = 1) before
                    // the opening record is shown.
                    if (GlobalVariableEx.CurrentBidsection != null && GlobalVariableEx.CurrentBidsection.IsPrePart == "1")
                    {
                        var httpbid = ContractMrg.CreateProxy<IBidFileKeysBLL>();
                        var attQuery = new AttachDto();
                        attQuery.SectionSourceID = GlobalVariableEx.CurrentBidsection.bidSectionID;
                        attQuery.AttFileType = (int)BridaLin.Model.AttFileType.ResponseAttachment;
                        attQuery.AuditType = (int)BridaLin.Model.AuditType.SecondReview;
                        // Inside this branch IsPrePart is always "1", so the query is always sent
                        // with FirstReview.
                        if (GlobalVariableEx.CurrentBidsection.IsPrePart == "1")
                        {
                            attQuery.AuditType = (int)BridaLin.Model.AuditType.FirstReview;
                        }
                       var httplistSignUser = httpbid.PublishBidderListBySectinID(attQuery);
                       var httSignUser = httplistSignUser.Where(a => a.BidderID == GlobalVariableEx.CurrentUser.Companyid && a.IsSign == 1 && a.IsBidderDecrypt == 1).FirstOrDefault();
                        if (httSignUser == null)
                        {
                            this.SafeInvoke(() => MessageBoxWin.ShowTip("资格预审申请文件文件尚未开启！", ConfirmButtonType.Determine, this.FindForm(), ""));
                            return;
                        }
                        UCNewPreOpenResult openresult = new UCNewPreOpenResult();//唱标结果确认
                        openresult.Dock = DockStyle.Fill;
                        plDetail.Controls.Add(openresult);
                    }
                    else
                    {
                        // The other result page is given the step type. Its GotoNextPageRemote
                        // event goes to ToDecrypt, so it can move the strip on to the next step.
                        ucNewCheckOpenResult uc = new ucNewCheckOpenResult((int)btn.Tag);
                        uc.GotoNextPageRemote -= new Action<int>(ToDecrypt);
                        uc.GotoNextPageRemote += new Action<int>(ToDecrypt);
                        uc.Dock = DockStyle.Fill;
                        plDetail.Controls.Add(uc);
                    }
                    break;
            }
            // Every step button is reset to black at size 12, and then the clicked one is drawn
            // red at size 13.
            foreach (var item in plNodes.Controls)
            {
                if (item is ucRemoteNode)
                {
                    ucRemoteNode u = (ucRemoteNode)item;
                    u.SetStageColor(Color.Black, 12);
                    if (btn == u)
                    {
                        u.SetStageColor(Color.Red,13);
                    }
                }
            }
        }
        /// <summary>
        ///  去开标流程，解密
        /// </summary>
        /// <param name="obj"></param>
        private void ToDecrypt(int obj)
        {
            // This is the callback for child pages: it rebuilds the whole strip from the shared
            // node list and opens the step whose type is passed in.
            InitData(obj);
        }
    }
}
