/*
 * Special-service window for the current step of the workspace. Nothing in the code says what
 * the service offers (it is a paid service of the platform), so this window only names the step it
 * was opened for and closes.
 */
using System.Drawing;
using System.Windows.Forms;
using BridaLin.Base.Utility;
using BridaLin.ViewModel;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 特殊服务
    /// </summary>
    public class frmSpecialService : Form
    {
        public frmSpecialService(SystemNodeVM nodeVM)
        {
            Label lblNode = new Label();
            lblNode.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            lblNode.Location = new Point(20, 24);
            lblNode.Size = new Size(380, 48);
            lblNode.Text = "当前步骤：" + (nodeVM == null ? "无" : nodeVM.SysNodeName);
            SubmitButton btnClose = new SubmitButton();
            btnClose.Text = "关闭";
            btnClose.Size = new Size(90, 32);
            btnClose.Location = new Point(310, 90);
            btnClose.Click += (sender, e) => this.Close();
            this.Controls.Add(lblNode);
            this.Controls.Add(btnClose);
            this.Text = "特殊服务";
            this.ClientSize = new Size(420, 140);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.BackColor = Color.White;
        }
    }
}
