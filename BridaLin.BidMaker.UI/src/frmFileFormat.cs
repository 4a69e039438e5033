/*
 * Confirmation shown before the bid file is compiled from the tender's bid-file formats. Confirm
 * raises BidFileCompeteEvt (the workspace then shows the import view) and closes the dialog;
 * cancel only closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BridaLin.Base.Utility;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 投标文件格式
    /// </summary>
    public class frmFileFormat : Form
    {
        /// <summary>
        /// 确认按投标文件格式编制
        /// </summary>
        public event Action BidFileCompeteEvt;

        public frmFileFormat()
        {
            Label lblTip = new Label();
            lblTip.Text = "请按招标文件中的投标文件格式编制投标文件，确认后进入文件编辑。";
            lblTip.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            lblTip.Location = new Point(20, 24);
            lblTip.Size = new Size(400, 48);
            SubmitButton btnOK = new SubmitButton();
            btnOK.Text = "确定";
            btnOK.Size = new Size(90, 32);
            btnOK.Location = new Point(220, 90);
            btnOK.Click += (sender, e) =>
            {
                this.DialogResult = DialogResult.OK;
                if (BidFileCompeteEvt != null)
                {
                    BidFileCompeteEvt();
                }
                this.Close();
            };
            RoundBorderButton btnCancel = new RoundBorderButton();
            btnCancel.Text = "取消";
            btnCancel.Size = new Size(90, 32);
            btnCancel.Location = new Point(320, 90);
            btnCancel.Click += (sender, e) =>
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            };
            this.Controls.Add(lblTip);
            this.Controls.Add(btnOK);
            this.Controls.Add(btnCancel);
            this.Text = "投标文件格式";
            this.ClientSize = new Size(440, 140);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.BackColor = Color.White;
        }
    }
}
