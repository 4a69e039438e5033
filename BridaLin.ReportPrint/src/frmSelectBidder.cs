using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BridaLin.ViewModel;

namespace BridaLin.ReportPrint
{
    /// <summary>
    /// 选择要对比查看投标文件的投标人；两阶段标段另选技术标或商务标
    /// </summary>
    public class frmSelectBidder : Form
    {
        /// <summary>
        /// 选中的投标人（点击“确定”后）
        /// </summary>
        public List<BidderVM> lstBidder = null;

        /// <summary>
        /// 0：技术标 1：商务标
        /// </summary>
        public int isTecOrBiness = 0;

        private readonly CheckedListBox clbBidder = new CheckedListBox();
        private readonly RadioButton rbTec = new RadioButton();
        private readonly RadioButton rbBiness = new RadioButton();

        public frmSelectBidder(List<BidderVM> bidders, int? isTwoStage)
        {
            Text = "选择投标人";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(360, 330);

            clbBidder.Location = new Point(12, 12);
            clbBidder.Size = new Size(336, 236);
            clbBidder.CheckOnClick = true;
            clbBidder.DisplayMember = "Name";
            foreach (BidderVM bidder in bidders)
            {
                clbBidder.Items.Add(bidder);
            }
            Controls.Add(clbBidder);

            bool twoStage = isTwoStage == 1;
            rbTec.Text = "技术标";
            rbTec.Checked = true;
            rbTec.Location = new Point(12, 256);
            rbTec.Visible = twoStage;
            rbBiness.Text = "商务标";
            rbBiness.Location = new Point(120, 256);
            rbBiness.Visible = twoStage;
            Controls.Add(rbTec);
            Controls.Add(rbBiness);

            Button btnOK = new Button();
            btnOK.Text = "确定";
            btnOK.Location = new Point(188, 290);
            btnOK.Click += (s, e) =>
            {
                lstBidder = clbBidder.CheckedItems.Cast<BidderVM>().ToList();
                isTecOrBiness = rbBiness.Checked ? 1 : 0;
                DialogResult = DialogResult.OK;
            };
            Button btnCancel = new Button();
            btnCancel.Text = "取消";
            btnCancel.Location = new Point(272, 290);
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }
    }
}
