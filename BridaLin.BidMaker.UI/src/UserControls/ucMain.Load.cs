/*
 * Builds the tender workflow home screen. On load it reads the saved step list while the bid
 * opening time has not passed, repairs the order of the signing and submission steps, adds missing
 * signing sub-steps, and builds the left menu from the top-level steps. One timer writes a
 * countdown through the submission, opening and decryption phases. Another timer returns home when
 * the server's tender file change id differs. The Load…Button methods each fill the shared
 * ucButtonList with one stage's next-step buttons. CheckBidFileIsContainOpenListResult searches
 * the generated PDFs for bid-opening values.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BridaLin.Model;
using BridaLin.Model.Word;
using BridaLin.ViewModel;
using BridaLin.QueryDTO;
using BridaLin.Base.Utility;
using BridaLin.Common.Utility;
using VELTATEC.Model.Synchronous;
using System.IO;
using BridaLin.Word.Utility;
using BridaLin.Interface.Utility;
using DevExpress.XtraBars;

namespace BridaLin.BidMaker.UI.UserControls
{
    /// <summary>
    /// 投标文件管理首页
    /// </summary>
    public partial class ucMain : UserControl
    {
        private void ucMain_Load(object sender, EventArgs e)
        {
            // The current time is read once and used for both checks against bidOpenDate below, so
            // the load branch and the select-or-monitor branch always agree.
            var date = CommonHelperEx.GetCurrentTime();
            // The saved step list lives at DocumentTemp\<bidSectionID>\SysNodes.xml, one file per
            // bid section.
            string loacSysNodePath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "SysNodes.xml");
            try
            {
                // The local step file is only read and repaired up to and including the bid
                // opening time. After opening, GlobalVariableEx.lstSystemNode is used exactly as
                // it already is.
                if (date <= GlobalVariableEx.bidOpenDate)
                {
                    // Without the local file nothing is loaded or repaired, and the global step
                    // list keeps whatever it already held.
                    if (File.Exists(loacSysNodePath))
                    {
                        List<SystemNodeVM> lstnode = XMLHelp.LoadFromXml<List<SystemNodeVM>>(loacSysNodePath);
                        //!投标人递交，投标人签章节点互换处理
                        var signNode = lstnode.Where(node => node.NodeType == (int)EvalNodeType.CreatePrePackage).FirstOrDefault();
                        // Only the first node of each type is looked at. Duplicate nodes of the
                        // same type are left untouched.
                        var tenderSignNode = lstnode.Where(node => node.NodeType == (int)EvalNodeType.TenderSign).FirstOrDefault();
                        if (tenderSignNode != null && signNode != null)
                        {
                            // The repair runs only when the signing step directly follows the
                            // pre-package step. The two steps then exchange names and node types,
                            // while IDs and Pre_IDs stay in place. As a result, the node after the
                            // pre-package step becomes the submission step.
                            if (tenderSignNode.Pre_ID == signNode.ID)
                            {
                                SystemNodeVM SubmitFileNode = lstnode.Where(node => node.NodeType == (int)EvalNodeType.SubmitFile).FirstOrDefault();
                                string name = tenderSignNode.SysNodeName;
                                tenderSignNode.SysNodeName = SubmitFileNode.SysNodeName;
                                SubmitFileNode.SysNodeName = name;
                                // Only SysNodeName and NodeType move between the two nodes. The
                                // tree links (ID, ParentID, Pre_ID) are unchanged, so the chain
                                // positions stay fixed while the step they represent changes.
                                int type = tenderSignNode.NodeType;
                                tenderSignNode.NodeType = SubmitFileNode.NodeType;
                                SubmitFileNode.NodeType = type;
                                //重新加载所有节点，使其都是未点击状态，保存到本地sysnode文件夹中
                                lstnode.ForEach(node => node.SysNodeState = (int)BidFlowNodeState.NotStarted);
                                // After the reset, the pre-package step is the only NotCompleted
                                // node. The auto-selection further down picks the first
                                // NotCompleted node, so it opens on this step.
                                signNode.SysNodeState = (int)BidFlowNodeState.NotCompleted;
                                // The repaired list is written back here. The signing sub-nodes
                                // added below are not written to the file by this method; they
                                // only reach GlobalVariableEx.lstSystemNode.
                                XMLHelp.SaveToXML(loacSysNodePath, lstnode);
                            }
                        }

                       // Sub-nodes are looked up by parent ID, node type and exact name. The
                       // quoted Chinese names are the keys, so a renamed sub-node would be added
                       // again.
                       if(lstnode!=null && lstnode.Count>0)
                        {
                            //判断投标人是否有投标文件签章子菜单，如果没有则添加
                            var signaturenode = lstnode.Where(a => a.Level == 1 && a.NodeType == (int)EvalNodeType.TenderSign).FirstOrDefault();
                            if (signaturenode != null)
                            {
                                // The non-quote signing sub-step is added first with SortNum 1. It
                                // reuses the parent's Pre_ID, so it follows the same step the
                                // parent signing node follows.
                                if (!lstnode.Any(a => a.ParentID == signaturenode?.ID && a.NodeType == (int)EvalNodeType.TenderSign && a.SysNodeName == "非报价文件签章"))
                                {
                                    lstnode.Add(new SystemNodeVM()
                                    {
                                        SysNodeName = "非报价文件签章",
                                        NodeType = (int)EvalNodeType.TenderSign,
                                        Level = 2,
                                        ID = Guid.NewGuid().ToString(),
                                        ParentID = signaturenode.ID,
                                        Pre_ID = signaturenode.Pre_ID,     
                                        SysNodeState =(int)BidFlowNodeState.NotStarted,
                                        SortNum=1
                                    }); ;
                                }
                                // The quote signing sub-step gets SortNum 2, and its Pre_ID is the
                                // non-quote sub-step's ID. This chains the two children so quote
                                // signing comes after non-quote signing. The non-quote sub-step
                                // must exist when this runs, which the block above ensures.
                                if (!lstnode.Any(a => a.ParentID == signaturenode?.ID && a.NodeType == (int)EvalNodeType.TenderSign && a.SysNodeName == "报价文件签章"))
                                {
                                    var pre_id = lstnode.Where(a => a.ParentID == signaturenode?.ID && a.NodeType == (int)EvalNodeType.TenderSign && a.SysNodeName == "非报价文件签章").FirstOrDefault().ID;
                                    lstnode.Add(new SystemNodeVM()
                                    {
                                        SysNodeName = "报价文件签章",
                                        NodeType = (int)EvalNodeType.TenderSign,
                                        Level = 2,
                                        ID = Guid.NewGuid().ToString(),
                                        ParentID = signaturenode.ID,
                                        Pre_ID = pre_id,
                                        SysNodeState = (int)BidFlowNodeState.NotStarted,
                                        SortNum=2
                                    });
                                }
                            }    
                        }
                        // The list is published only in the local-file branch. Every later step
                        // reads GlobalVariableEx.lstSystemNode, including the menu built from the
                        // Level 1 nodes.
                        GlobalVariableEx.lstSystemNode = lstnode;
                    }
                }
                /*
                 * 左侧菜单栏显示，顶级目录显示子集目录
                 */
                var lstmode= GlobalVariableEx.lstSystemNode.Where(a => a.Level == 1).ToList();
                /*
                 * 传入投标菜单节点初始化
                 */
                nodePage = new ucNodePage(lstmode);

                // Removing the handler before adding it guarantees exactly one nodepage_ClickEvent
                // subscription, so a click is never handled twice.
                nodePage.ClickEvent -= new Action<object, MouseEventArgs>(nodepage_ClickEvent);
                nodePage.ClickEvent += new Action<object, MouseEventArgs>(nodepage_ClickEvent);
                // The panel is sized from the node page's natural size before it is docked. After
                // docking with Fill, the page's own width no longer reflects its content.
                panelNodes.Controls.Add(nodePage);
                //左侧菜单栏显示框
                panelNodes.Width = nodePage.Width;
                // The natural width is kept in nodePageWidth alongside the panel width.
                nodePageWidth =nodePage.Width;
                panelNodes.Height = nodePage.Height;
                //投标菜单填充左侧菜单栏显示框
                nodePage.Dock = DockStyle.Fill;
                //异步根据业务处理更新节点信息
                AsyncUpdateNode();
                // Before opening, the first NotCompleted node is the step the bidder is currently
                // on. It is clicked programmatically so its page opens on load, for example the
                // pre-package step right after the repair above.
                if (date <= GlobalVariableEx.bidOpenDate)
                {
                    var node = GlobalVariableEx.lstSystemNode.Where(a => a.SysNodeState == (int)BidFlowNodeState.NotCompleted).FirstOrDefault();
                    // SafeInvoke routes the simulated click through the control's invoke
                    // extension, so the node page is touched on the UI thread.
                    this.SafeInvoke(() => { nodePage.ClickOneNode(node); });
                }
                else
                {
                    //远程述标，过了开标时间，通过开启线程监控开始述标
                    if (BidderRemoteBidTimer != null && !BidderRemoteBidTimer.Enabled)
                    {
                        // After the opening time, the remote-bid timer is started only if it
                        // exists and is not already running. Repeated loads therefore never
                        // restart it.
                        BidderRemoteBidTimer.Enabled = true;
                        BidderRemoteBidTimer.Start();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }

        /// <summary>
        /// Runs on every tick of timer1 and rewrites the countdown label. The target moves through
        /// the submission deadline, then bid opening, then bid opening plus OpenDecipheringTime
        /// minutes. After that, a fixed "time is up" message is shown.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // SubmitEndDate is nullable and read with .Value. Any exception here or below is
                // logged and the label keeps its previous text.
                DateTime submitEndDate = GlobalVariableEx.SubmitEndDate.Value;
                DateTime nowDate = CommonHelperEx.GetCurrentTime();
                // IsPrePart "1" switches the wording to the prequalification application file; any
                // other value uses the tender file wording.
                string txtTypeName = GlobalVariableEx.CurrentBidsection.IsPrePart == "1" ? "资格预审申请文件递交截止时间" : "投标文件递交截止时间";
                string reminder = "";
                TimeSpan tsModify = new TimeSpan();
                if (nowDate <= submitEndDate)
                {
                    reminder = $"距{txtTypeName}还有";
                    tsModify = submitEndDate - nowDate;
                }
                else if (nowDate <= GlobalVariableEx.bidOpenDate)
                {
                    var typestr = GlobalVariableEx.CurrentBidsection.IsPrePart == "1" ? "资格预审申请文件开启" : "开标";
                    reminder = $"文件递交时间已截止，距{typestr}还有";
                    tsModify = GlobalVariableEx.bidOpenDate - nowDate;
                }
                else
                {
                    // The decryption window ends OpenDecipheringTime minutes after opening. With
                    // opening at 09:00 and a value of 30, the countdown runs to 09:30.
                    if (nowDate < GlobalVariableEx.bidOpenDate.AddMinutes(GlobalVariableEx.CurrentBidsection.OpenDecipheringTime))
                    {
                        tsModify = GlobalVariableEx.bidOpenDate.AddMinutes(GlobalVariableEx.CurrentBidsection.OpenDecipheringTime) - nowDate;
                        // IsSecondBid 1 marks a two-stage tender, so the message names the first
                        // stage's decryption.
                        if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
                            reminder = $"文件递交时间已截止，一阶段距解密结束还有";
                        else
                            reminder = $"文件递交时间已截止，距解密结束还有";
                    }
                    else
                    {
                        if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
                        {
                            reminder = $"一阶段解密时间已到";
                        }
                        else {
                            reminder = $"文件解密时间已到";
                        }
                        // Once decryption time has passed there is nothing to count down, so the
                        // fixed message is set and the time formatting below is skipped.
                        SetlblTimeText(this, reminder);
                        return;
                    }
                }
                string strTime = "";
                // The "hh" format shows only the hour part (0–23), so whole days are prefixed
                // separately. For example, 1 day 2 h 3 min 4 s gives "1天02时03分04秒", and 5 h 6 min
                // gives "05时06分00秒".
                if (tsModify.TotalDays > 1)
                {
                    strTime = Math.Floor(tsModify.TotalDays).ToString() + "天" + tsModify.ToString(@"hh\时mm\分ss\秒");
                }
                else
                {
                    strTime = tsModify.ToString(@"hh\时mm\分ss\秒");
                }
                reminder += strTime;
                SetlblTimeText(this, reminder);
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }

        /// <summary>
        /// Polls the server for the current project's bid section info. When the tender file change
        /// id no longer matches the one held for the current bid section, it navigates home.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            try
            {
                // With no project selected there is nothing to compare, so the tick does nothing.
                // A null reply from the server is also ignored.
                if (GlobalVariableEx.CurrentProject == null) return;
                ToolBidSectionInfoDto info = TenderSynchronousHelper.GetBidSectionInfo(GlobalVariableEx.CurrentProject);
                if (info != null)
                {
                    if (info.NewTenderFileChangeId != GlobalVariableEx.CurrentBidsection.NewTenderFileChangeId)
                    {
                        btnToHomepage_Click(null, null);
                        // The timer is stopped after navigating home so one change triggers only
                        // one navigation.
                        timer2.Stop();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }

        #region 投标文件编制，功能按钮设置

        //投标文件编制界面
        private void LoadBidFileEditButton()
        {
            // Every Load…Button method starts this way. It gets the ucButtonList hosted in
            // plButtonList and re-attaches ButtonClickAction with -= then +=, so a reused list
            // never gets a second handler.
            ucButtonList buttonlist = this.plButtonList.getInstance<ucButtonList, Panel>(DockStyle.Fill);
            buttonlist.ClickAction -= new Action<EmButtonOperGroup, object>(ButtonClickAction);
            buttonlist.ClickAction += new Action<EmButtonOperGroup, object>(ButtonClickAction);

            List<ButtonListVM> list = new List<ButtonListVM>();
            //加载开标一览表按钮
            ButtonListVM btn = new ButtonListVM();
            btn = new ButtonListVM();
            btn.BtnID = Guid.NewGuid().ToString();
            btn.BtnType = EmButtonType.GoNextButton;
            // A single "open list" button with OperType OpenListIndex leads to the bid-opening
            // list.
            btn.BtnName = "开标一览表";         

            btn.BtnType = EmButtonType.GoNextButton;
            btn.OperType = EmButtonOperType.OpenListIndex;
            list.Add(btn);
            // Once the file has been uploaded (IsUploadFile), the editing buttons are not shown
            // and the list is left as it was.
            if(!GlobalVariableEx.IsUploadFile)
                buttonlist.Init(EmButtonOperGroup.FileEditGroup, list);
        }

        //填写完开标一览表操作行为按钮设置
        private void LoadOpenListIndexButton()
        {
            ucButtonList buttonlist = this.plButtonList.getInstance<ucButtonList, Panel>(DockStyle.Fill);
            buttonlist.ClickAction -= new Action<EmButtonOperGroup, object>(ButtonClickAction);
            buttonlist.ClickAction += new Action<EmButtonOperGroup, object>(ButtonClickAction);

            List<ButtonListVM> list = new List<ButtonListVM>();
            //加载去索引页码按钮
            ButtonListVM btn = new ButtonListVM();
            btn = new ButtonListVM();
            btn.BtnID = Guid.NewGuid().ToString();
            // With IsEquipmentClear, the label switches to equipment clearing. The operation stays
            // GoBindPage in both cases, so only the caption differs.
            if (GlobalVariableEx.CurrentBidsection.IsEquipmentClear)
            {
                btn.BtnName = "去设备清标";
            }
            else {
                btn.BtnName = "去索引页码";
            }
            btn.BtnType = EmButtonType.GoNextButton;
            btn.OperType = EmButtonOperType.GoBindPage;
            list.Add(btn);
            if (!GlobalVariableEx.IsUploadFile)
                buttonlist.Init(EmButtonOperGroup.OpenListIndex, list);
        }

        //二次清标操作行为按钮设置
        private void LoadClearStepButton()
        {
            ucButtonList buttonlist = this.plButtonList.getInstance<ucButtonList, Panel>(DockStyle.Fill);
            buttonlist.ClickAction -= new Action<EmButtonOperGroup, object>(ButtonClickAction);
            buttonlist.ClickAction += new Action<EmButtonOperGroup, object>(ButtonClickAction);

            List<ButtonListVM> list = new List<ButtonListVM>();
            //加载去索引页码按钮
            ButtonListVM btn = new ButtonListVM();
            btn = new ButtonListVM();
            btn.BtnID = Guid.NewGuid().ToString();
            // The second-clearing stage always offers the page-index step and is initialised under
            // ClearStepGroup.
            btn.BtnName = "去索引页码";
            btn.BtnType = EmButtonType.GoNextButton;
            btn.OperType = EmButtonOperType.GoBindPage;
            list.Add(btn);
            if (!GlobalVariableEx.IsUploadFile)
                buttonlist.Init(EmButtonOperGroup.ClearStepGroup, list);
        }

        /// <summary>
        /// 投标人开启远程述标按钮
        /// </summary>
        private void LoadBidderRemoteBidButton()
        {
            ucButtonList buttonlist = this.plButtonList.getInstance<ucButtonList, Panel>(DockStyle.Fill);
            buttonlist.ClickAction -= new Action<EmButtonOperGroup, object>(ButtonClickAction);
            buttonlist.ClickAction += new Action<EmButtonOperGroup, object>(ButtonClickAction);

            List<ButtonListVM> list = new List<ButtonListVM>();
            //加载远程述标按钮
            ButtonListVM btn = new ButtonListVM();
            btn = new ButtonListVM();
            btn.BtnID = Guid.NewGuid().ToString();
            btn.BtnName = "远程述标";
            btn.BtnType = EmButtonType.GoNextButton;
            btn.OperType = EmButtonOperType.RemoteBid;
            list.Add(btn);
            // This is the opposite condition from the other button methods: the remote bid button
            // appears only after the file has been uploaded.
            if(GlobalVariableEx.IsUploadFile)
                buttonlist.Init(EmButtonOperGroup.BidderRemoteBid, list);
        }

        /// <summary>
        /// 已操作完开标一览表，编制页面操作按钮设置
        /// </summary>
        private void LoadBidFileEditOnOpenListButton()
        {
            ucButtonList buttonlist = this.plButtonList.getInstance<ucButtonList, Panel>(DockStyle.Fill);
            buttonlist.ClickAction -= new Action<EmButtonOperGroup, object>(ButtonClickAction);
            buttonlist.ClickAction += new Action<EmButtonOperGroup, object>(ButtonClickAction);

            List<ButtonListVM> list = new List<ButtonListVM>();
            //加载保存本地和去签章按钮
            ButtonListVM btn = new ButtonListVM();
            // Two buttons are built here: save locally as a round-border button, then go to
            // signing as the next-step button. The list order is the order they are passed to
            // Init.
            btn.BtnID = Guid.NewGuid().ToString();
            btn.BtnName = "保存本地";
            btn.BtnType = EmButtonType.RoundBorderButton;
            btn.OperType = EmButtonOperType.SaveFile;
            list.Add(btn);
            btn = new ButtonListVM();
            btn.BtnID = Guid.NewGuid().ToString();
            btn.BtnType = EmButtonType.GoNextButton;
            btn.BtnName = "去签章";
            btn.BtnType = EmButtonType.GoNextButton;
            btn.OperType = EmButtonOperType.GoSign;
            list.Add(btn);
            if (!GlobalVariableEx.IsUploadFile)
                buttonlist.Init(EmButtonOperGroup.FileEditGroup, list);
        }

        /// <summary>
        /// 电子签章技术标按钮设置
        /// </summary>
        private void LoadEleSignTechnologyButton()
        {
            ucButtonList buttonlist = this.plButtonList.getInstance<ucButtonList, Panel>(DockStyle.Fill);
            buttonlist.ClickAction -= new Action<EmButtonOperGroup, object>(ButtonClickAction);
            buttonlist.ClickAction += new Action<EmButtonOperGroup, object>(ButtonClickAction);
            List<ButtonListVM> list = new List<ButtonListVM>();
            //技术标清标和二次清标完成后，加载去签章按钮
            ButtonListVM btn = new ButtonListVM();
            btn = new ButtonListVM();
            btn.BtnID = Guid.NewGuid().ToString();
            btn.BtnType = EmButtonType.GoNextButton;
            // This button leads to signing the quote file with OperType GoSignBusBidFile.
            btn.BtnName = "去签章报价文件";
            btn.OperType = EmButtonOperType.GoSignBusBidFile;
            list.Add(btn);
            // Before upload, the signing button is shown. After upload, no button list is
            // initialised, and every TenderSign node in the global step list is marked Signatured
            // instead.
            if (!GlobalVariableEx.IsUploadFile)
            {
                buttonlist.Init(EmButtonOperGroup.ElectronicSignatureGroup, list);
            }
            else
            {
                //商务标上传时，报价部分签章节点标记为己签
                var lstnode = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == (int)EvalNodeType.TenderSign).ToList();
                foreach (var item in lstnode)
                {
                    item.SysNodeState = (int)BidFlowNodeState.Signatured;
                }
            }
        }
        /// <summary>
        /// 电子签章按钮设置（当不是技术标时）
        /// </summary>
        private void LoadEleSignButton()
        {
            ucButtonList buttonlist = this.plButtonList.getInstance<ucButtonList, Panel>(DockStyle.Fill);
            buttonlist.ClickAction -= new Action<EmButtonOperGroup, object>(ButtonClickAction);
            buttonlist.ClickAction += new Action<EmButtonOperGroup, object>(ButtonClickAction);
            List<ButtonListVM> list = new List<ButtonListVM>();
            ButtonListVM btn = new ButtonListVM();
            btn = new ButtonListVM();
            btn.BtnID = Guid.NewGuid().ToString();
            btn.BtnType = EmButtonType.GoNextButton;
            // Outside the technical-bid case, signing leads straight to the upload step.
            btn.BtnName = "去上传文件";
            btn.OperType = EmButtonOperType.UploadFile;
            list.Add(btn);
            if (!GlobalVariableEx.IsUploadFile)
                buttonlist.Init(EmButtonOperGroup.ElectronicSignatureGroup, list);
        }

        //绑定投标页码按钮
        private void LoadBindBidPageButton()
        {
            ucButtonList buttonlist = this.plButtonList.getInstance<ucButtonList, Panel>(DockStyle.Fill);
            buttonlist.ClickAction -= new Action<EmButtonOperGroup, object>(ButtonClickAction);
            buttonlist.ClickAction += new Action<EmButtonOperGroup, object>(ButtonClickAction);

            List<ButtonListVM> list = new List<ButtonListVM>();
            //加载去上传文件或去签章按钮
            ButtonListVM btn = new ButtonListVM();
            btn = new ButtonListVM();
            btn.BtnID = Guid.NewGuid().ToString();
            // A non-zero EncryptType sends the bidder to upload. Zero sends them to signing first.
            // Both use the FilePreviewGroup list.
            if (GlobalVariableEx.CurrentBidsection.EncryptType != 0)
            {
                btn.BtnName = "去上传文件";
                btn.OperType = EmButtonOperType.UploadFile;
            }
            else {
                btn.BtnName = "去签章";
                btn.OperType = EmButtonOperType.GoSign;
            }      
            btn.BtnType = EmButtonType.GoNextButton;
            list.Add(btn);
            if (!GlobalVariableEx.IsUploadFile)
                buttonlist.Init(EmButtonOperGroup.FilePreviewGroup, list);
        }

        /// <summary>
        /// 检查投标文件是否包含开标一览表结果给定的数据
        /// </summary>
        /// <param name="lstItemValue">开标一览表结果数据</param>
        private bool CheckBidFileIsContainOpenListResult(List<BidItemValue> lstItemValue)  
        {
            // Starts as true, so the method returns true when no value is missing, the list is
            // empty or no matching PDF exists. Each missing value shows a prompt until the user
            // cancels one; a Cancel sets result to false and it stays false for the rest of the check.
            var result = true;
            // The check runs inside the waiting form's DoAction, which receives a
            // BackgroundWorker. ShowDialog below blocks the caller until the delegate closes the
            // form.
            frmWaiting waitingForm = new frmWaiting(false, 30000);
            waitingForm.DoAction += new Action<BackgroundWorker>(bgw =>
            {
                List<List<BidItemValue>> lstDifItemValue = new List<List<BidItemValue>>();
                Aspose.Pdf.Document doc = null;
                try
                {
                    bgw.ReportProgress(1, "正在检查投标文件");
                    if (lstItemValue.Count > 0)
                    {
                        // Items are sorted by AnnounceType and grouped from the first item. If it
                        // is not the basic information page, the items are split into a technical
                        // group and a business group. Otherwise all items form one group and are
                        // checked against the single combined file.
                        lstItemValue = lstItemValue.OrderBy(item => item.OpenBidItem.AnnounceType).ToList();
                        var tempObj = lstItemValue.FirstOrDefault();
                        if (tempObj.OpenBidItem.AnnounceType != BridaLin.Model.AnnounceType.基本信息页)
                        {
                            lstDifItemValue.Add(lstItemValue.Where(item => item.OpenBidItem.AnnounceType == BridaLin.Model.AnnounceType.技术标).ToList());
                            lstDifItemValue.Add(lstItemValue.Where(item => item.OpenBidItem.AnnounceType == BridaLin.Model.AnnounceType.商务标).ToList());
                        }
                        else
                        {
                            lstDifItemValue.Add(lstItemValue);
                        }
                    }
                    //根据文件类型判断对应的投标文件是否正确
                    foreach (var itemList in lstDifItemValue)
                    {
                        if (itemList != null && itemList.Count > 0)
                        {
                            string filePath = string.Empty;
                            var tempItem = itemList.FirstOrDefault();
                            // Each group is checked against the PDF chosen by its first item's
                            // type, under DocumentTemp\<bidSectionID>\BidFilesCreate in BasicBid,
                            // TechBid or BusBid.
                            switch (tempItem.OpenBidItem.AnnounceType)
                            {
                                case BridaLin.Model.AnnounceType.基本信息页:
                                    filePath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFilesCreate", "BasicBid", $"投标文件.pdf");
                                    break;
                                case BridaLin.Model.AnnounceType.技术标:
                                    filePath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFilesCreate", "TechBid", $"投标文件（技术标）.pdf");
                                    break;
                                case BridaLin.Model.AnnounceType.商务标:
                                    filePath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFilesCreate", "BusBid", $"投标文件（商务标）.pdf");
                                    break;
                            }
                            // A group whose PDF does not exist is skipped without a prompt.
                            if (filePath != string.Empty && File.Exists(filePath))
                            {
                                doc = new Aspose.Pdf.Document(filePath);
                                // Passing true to TextSearchOptions makes the absorber treat the
                                // search phrase as a regular expression.
                                Aspose.Pdf.Text.TextOptions.TextSearchOptions options = new Aspose.Pdf.Text.TextOptions.TextSearchOptions(true);
                                foreach (var item in itemList)
                                {
                                    // The value must be surrounded by non-digit characters. For
                                    // example, value 100 matches in " 100 元" but not inside
                                    // "1000", because the digit after it fails \D.
                                    Aspose.Pdf.Text.TextFragmentAbsorber absorber = new Aspose.Pdf.Text.TextFragmentAbsorber($@"\D{item.Value}\D");
                                    absorber.TextSearchOptions = options;
                                    // Each absorber is run over every page of the document, so a
                                    // value is counted as found if it appears anywhere in the
                                    // file.
                                    doc.Pages.Accept(absorber);
                                    var fragments = absorber.TextFragments;
                                    if (fragments.Count < 1)
                                    {
                                        //投标文件中未找到"{0}"-"{1}"中输入的数值"{2}"，请核实，是否继续?
                                        var msg = string.Format("投标文件中未找到\"{0}\"-\"{1}\"中输入的数值\"{2}\"，请核实，是否继续?", item.OpenBidItem.AnnounceName, item.OpenBidItem.FieldName, item.Value);
                                        // The question is shown through SafeInvoke on the UI
                                        // thread, with the parent form as owner, because this code
                                        // runs in the background work delegate.
                                        this.SafeInvoke(new ExtensionMethod.InvokeHandler(() => 
                                        {
                                            if (result && MessageBoxWin.ShowQuestion(msg, BridaLin.Base.Utility.ConfirmButtonType.OKCancel, false, this.FindForm()))
                                            {
                                                result = true;
                                            }
                                            else
                                            {
                                                result = false;
                                            }
                                        }));
                                    }
                                }
                                // Each document is disposed after its group is checked, before the
                                // next group's PDF is opened.
                                doc.Dispose();
                            }
                        }
                    }
                    
                }
                catch (Exception ex)
                {
                    // Errors are logged and the document is released. result keeps its last value,
                    // so a failure does not on its own turn it false.
                    LogHelper.WriteException(ex);
                    if (doc != null)
                    {
                        doc.Dispose();
                    }
                }
                finally {
                    if (doc != null)
                    {
                        doc.Dispose();
                    }
                }
                // The waiting form is closed from the work delegate through SafeInvoke. This ends
                // ShowDialog and lets the method return result.
                waitingForm.SafeInvoke(new ExtensionMethod.InvokeHandler(() => {
                    waitingForm.Close();
                }));
                
            });
            waitingForm.ShowDialog(this);
            waitingForm.Dispose();

            return result;
        }
        #endregion
    }
}
