using System.Windows.Forms;
using BridaLin.Base.Utility;
using BridaLin.ViewModel;

namespace BridaLin.BidMaker.UI.NewStyleBidTool
{
    /// <summary>
    /// 再次报价（多轮报价）：列出发给本投标人的报价要求，填写报价并发送签章的报价文件
    /// </summary>
    public class ucOfferCtrl : ucInquiryCtrl
    {
        public ucOfferCtrl()
        {
            isOffer = true;
            signType = 1;
            lblTitle.Text = "再次报价";
            Name = "ucOfferCtrl";
        }

        /// <summary>
        /// 输入本轮报价（单位取报价要求的单位）
        /// </summary>
        protected override bool GetOffer(ClarifyVM vm, out decimal? offer)
        {
            offer = null;
            using (Form frm = new Form())
            {
                frm.Text = vm.Title;
                frm.FormBorderStyle = FormBorderStyle.FixedDialog;
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ClientSize = new System.Drawing.Size(320, 110);
                Label lbl = new Label() { Text = "报价（" + (vm.OfferUnit ?? "元") + "）：", Location = new System.Drawing.Point(15, 22), AutoSize = true };
                TextBox txt = new TextBox() { Location = new System.Drawing.Point(110, 18), Width = 190 };
                Button btn = new Button() { Text = "确定", DialogResult = DialogResult.OK, Location = new System.Drawing.Point(225, 65) };
                frm.Controls.Add(lbl);
                frm.Controls.Add(txt);
                frm.Controls.Add(btn);
                frm.AcceptButton = btn;
                if (frm.ShowDialog(this.FindForm()) != DialogResult.OK)
                {
                    return false;
                }
                decimal value;
                if (!decimal.TryParse(txt.Text.Trim(), out value) || value <= 0)
                {
                    MessageBoxWin.ShowTip("请输入正确的报价！", ConfirmButtonType.OK, this.FindForm());
                    return false;
                }
                offer = value;
            }
            return true;
        }
    }
}
