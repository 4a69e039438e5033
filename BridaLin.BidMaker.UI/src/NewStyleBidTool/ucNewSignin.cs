using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BridaLin.Base.Utility;
using BridaLin.Common.Utility;
using BridaLin.IBLL;
using BridaLin.Model;
using BridaLin.Proxy.Utility;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;

namespace BridaLin.BidMaker.UI.NewStyleBidTool
{
    /// <summary>
    /// 在线签到：开标时间到后，投标人在开标解密时限内签到一次，签到成功后进入解密
    /// </summary>
    public class ucNewSignin : UserControl
    {
        /// <summary>
        /// 签到完成后转到解密步骤（参数为 OpenBidEnum 的解密步骤）
        /// </summary>
        public event Action<int> GotoDecrypt;

        private Label lblTitle;
        private Label lblState;
        private Button btnSign;
        private Button btnGoDecrypt;

        public ucNewSignin()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.lblState = new Label();
            this.btnSign = new Button();
            this.btnGoDecrypt = new Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = DockStyle.Top;
            this.lblTitle.Font = new Font("微软雅黑", 12F, FontStyle.Bold);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(600, 40);
            this.lblTitle.Text = "在线签到";
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblState
            // 
            this.lblState.Font = new Font("微软雅黑", 10.5F);
            this.lblState.Location = new Point(40, 60);
            this.lblState.Name = "lblState";
            this.lblState.Size = new Size(520, 60);
            this.lblState.Text = "";
            // 
            // btnSign
            // 
            this.btnSign.Location = new Point(40, 130);
            this.btnSign.Name = "btnSign";
            this.btnSign.Size = new Size(120, 32);
            this.btnSign.Text = "签到";
            this.btnSign.Click += new EventHandler(this.btnSign_Click);
            // 
            // btnGoDecrypt
            // 
            this.btnGoDecrypt.Location = new Point(180, 130);
            this.btnGoDecrypt.Name = "btnGoDecrypt";
            this.btnGoDecrypt.Size = new Size(120, 32);
            this.btnGoDecrypt.Text = "去解密";
            this.btnGoDecrypt.Click += new EventHandler(this.btnGoDecrypt_Click);
            // 
            // ucNewSignin
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.btnGoDecrypt);
            this.Controls.Add(this.btnSign);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.lblTitle);
            this.Name = "ucNewSignin";
            this.Size = new Size(600, 400);
            this.Load += new EventHandler(this.ucNewSignin_Load);
            this.ResumeLayout(false);
        }

        private void ucNewSignin_Load(object sender, EventArgs e)
        {
            ShowState();
        }

        /// <summary>
        /// 显示当前签到情况
        /// </summary>
        private void ShowState()
        {
            if (GlobalVariableEx.CurrentUser == null || GlobalVariableEx.CurrentBidsection == null)
            {
                return;
            }
            try
            {
                IProjectMangeBLL projectBLL = ContractMrg.CreateProxy<IProjectMangeBLL>(EnumConnectMode.DIRECTCONNECT);
                PublishBidder bidder = projectBLL.GetPublishBidder(new BidderDto() { sectionsourceid = GlobalVariableEx.CurrentBidsection.bidSectionID, bidderid = GlobalVariableEx.CurrentUser.Companyid });
                if (bidder != null && bidder.IsSign == 1)
                {
                    GlobalVariableEx.SigninState = 1;
                    lblState.Text = GlobalVariableEx.CurrentUser.UserCompany + "：已签到";
                    btnSign.Enabled = false;
                }
                else
                {
                    lblState.Text = "开标时间：" + GlobalVariableEx.bidOpenDate.ToString("yyyy-MM-dd HH:mm") + "，开标后请在解密时限内签到。";
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }

        private void btnSign_Click(object sender, EventArgs e)
        {
            bool IsSuccess = false;
            string tip = null;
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
            frmWaiting frmWaiting = new frmWaiting(true, 30000);
            frmWaiting.ShowInTaskbar = false;
            frmWaiting.Owner = frm;
            frmWaiting.DoAction += delegate (BackgroundWorker bw)
            {
                try
                {
                    bw.ReportProgress(1, "正在签到...");
                    IProjectMangeBLL projectBLL = ContractMrg.CreateProxy<IProjectMangeBLL>(EnumConnectMode.DIRECTCONNECT);
                    PublishBidder bidder = projectBLL.GetPublishBidder(new BidderDto() { sectionsourceid = GlobalVariableEx.CurrentBidsection.bidSectionID, bidderid = GlobalVariableEx.CurrentUser.Companyid });
                    if (bidder == null)
                    {
                        tip = "开评标工具尚未同步此项目！";
                        return;
                    }
                    CommonHelperEx.GetNetTime();
                    DateTime currTime = CommonHelperEx.GetCurrentTime();
                    if (currTime <= GlobalVariableEx.bidOpenDate)
                    {
                        tip = "此项目尚未开标！";
                        return;
                    }
                    else if (currTime > GlobalVariableEx.bidOpenDate.AddMinutes(GlobalVariableEx.CurrentBidsection.OpenDecipheringTime))
                    {
                        tip = "此项目开标已结束！";
                        return;
                    }
                    if (bidder.IsSign == 1)
                    {
                        tip = "您已经进行签到，不能重复签到！";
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
                    if (!IsSuccess)
                    {
                        tip = "签到失败";
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteException(ex);
                    tip = "签到失败";
                }
            };
            frmWaiting.ShowDialog(this);

            if (!IsSuccess)
            {
                MessageBoxWin.ShowTip(tip ?? "签到失败", ConfirmButtonType.OK, frm);
                return;
            }
            MessageBoxWin.Show("签到成功");
            CommonHelperEx.SendMessage("投标人" + GlobalVariableEx.CurrentUser.UserCompany + "已签到", "");
            GlobalVariableEx.SigninState = 1;
            var signNode = GlobalVariableEx.lstSystemNode == null ? null : GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == EvalNodeType.投标人签到.ToInt32()).FirstOrDefault();
            if (signNode != null)
            {
                CommonHelperEx.FinishSysNode(signNode);
            }
            ShowState();
            GoDecrypt();
        }

        private void btnGoDecrypt_Click(object sender, EventArgs e)
        {
            if (GlobalVariableEx.SigninState != 1)
            {
                MessageBoxWin.ShowTip("请先签到！", ConfirmButtonType.OK, this.FindForm());
                return;
            }
            GoDecrypt();
        }

        /// <summary>
        /// 转到解密（二阶段项目先解密一阶段文件）
        /// </summary>
        private void GoDecrypt()
        {
            if (GotoDecrypt == null)
            {
                return;
            }
            int stage = GlobalVariableEx.CurrentBidsection != null && GlobalVariableEx.CurrentBidsection.IsSecondBid == 1 ? (int)OpenBidEnum.DecryptTehBid : (int)OpenBidEnum.Decrypt;
            GotoDecrypt(stage);
        }
    }
}
