/*
 * Non-modal hint shown while a chapter is being edited in Word: it asks the bidder to save and
 * close Word; the editor hides and closes it when the edit is over.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 编辑提示
    /// </summary>
    public class frmTips : Form
    {
        public frmTips()
        {
            Label lblTip = new Label();
            lblTip.Dock = DockStyle.Fill;
            lblTip.TextAlign = ContentAlignment.MiddleCenter;
            lblTip.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            lblTip.Text = "正在编辑文件，编辑完成后请保存并关闭Word，再关闭本窗口。";
            this.Controls.Add(lblTip);
            this.Text = "提示";
            this.ClientSize = new Size(420, 100);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.BackColor = Color.White;
        }
    }
}
