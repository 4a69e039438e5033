using System;
using System.Drawing;
using System.Windows.Forms;
using BridaLin.Base.Utility;
using BridaLin.Common.Utility;
using BridaLin.IBLL;
using BridaLin.Proxy.Utility;
using BridaLin.QueryDTO;

namespace BridaLin.BidMaker.UI.NewStyleBidTool
{
    /// <summary>
    /// 确认竞价报价：显示投标人最后一次竞价的报价，在确认时段内确认后记入竞价确认记录
    /// </summary>
    public class frmConfirmResult : frmOut
    {
        /// <summary>
        /// 确认成功
        /// </summary>
        public event Action doActionSuccess;

        private decimal price;
        private Label lblPrice;
        private TextBox txtExplain;
        private Button btnConfirm;
        private Button btnCancel;

        public frmConfirmResult(decimal price)
        {
            this.price = price;
            InitializeComponent();
            SetTitle("确认竞价报价");
        }

        private void InitializeComponent()
        {
            this.lblPrice = new Label();
            this.txtExplain = new TextBox();
            this.btnConfirm = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblPrice
            // 
            this.lblPrice.Font = new Font("微软雅黑", 11F);
            this.lblPrice.Location = new Point(20, 50);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new Size(380, 30);
            this.lblPrice.Text = "最终报价：" + price.ToString("0.####");
            // 
            // txtExplain
            // 
            this.txtExplain.Location = new Point(20, 90);
            this.txtExplain.Multiline = true;
            this.txtExplain.Name = "txtExplain";
            this.txtExplain.Size = new Size(380, 80);
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new Point(180, 185);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new Size(100, 32);
            this.btnConfirm.Text = "确认报价";
            this.btnConfirm.Click += new EventHandler(this.btnConfirm_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(300, 185);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(100, 32);
            this.btnCancel.Text = "取消";
            // 
            // frmConfirmResult
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(420, 230);
            this.Controls.Add(this.lblPrice);
            this.Controls.Add(this.txtExplain);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.btnCancel);
            this.Name = "frmConfirmResult";
            this.Text = "确认竞价报价";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 确认报价：确认时段已过（以服务器时间计）或没有确认记录时拒绝；msg 为拒绝或失败的原因
        /// </summary>
        public bool ConfirmPrice(string explain, out string msg)
        {
            msg = string.Empty;
            IBiddingPriceBLL bll = ContractMrg.CreateProxy<IBiddingPriceBLL>();
            BiddingRulesDto rules = bll.GetBiddingRules(GlobalVariableEx.CurrentBidsection.bidSectionID);
            BiddingConfirmDto confirm = bll.GetBiddingConfirmByBidderId(GlobalVariableEx.CurrentBidsection.bidSectionID, GlobalVariableEx.CurrentUser.Companyid);
            if (rules == null || confirm == null)
            {
                msg = "未获取到竞价确认信息！";
                return false;
            }
            if (confirm.IsConfirm == 1)
            {
                msg = "您已确认报价，不能重复确认！";
                return false;
            }
            DateTime now = CommonHelperEx.GetCurrentTime();
            if (rules.ConfirmEndTime < now)
            {
                msg = "已超过确认报价截止时间，无法确认。";
                return false;
            }
            confirm.PriceMoney = price;
            confirm.PriceUnit = rules.Unit;
            confirm.Explain = explain;
            confirm.IsConfirm = 1;
            confirm.ConfirmDate = now;
            if (!bll.SaveBiddingConfirm(confirm, "edit"))
            {
                msg = "确认报价失败，请重试！";
                return false;
            }
            return true;
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            if (!MessageBoxWin.ShowQuestion("确定以" + price.ToString("0.####") + "作为最终报价？", ConfirmButtonType.ConfirmCancle, false, this))
            {
                return;
            }
            string msg;
            if (ConfirmPrice(txtExplain.Text, out msg))
            {
                CommonHelperEx.SendMessage("投标人" + GlobalVariableEx.CurrentUser.UserCompany + "已确认竞价报价", "确认竞价报价");
                MessageBoxWin.Show("确认成功");
                if (doActionSuccess != null)
                {
                    doActionSuccess();
                }
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBoxWin.ShowTip(msg, ConfirmButtonType.OK, this);
            }
        }
    }
}
