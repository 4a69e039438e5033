using System.Drawing;
using System.Windows.Forms;

namespace BridaLin.Base.Utility
{
    /// <summary>
    /// 成功提示框：成功图标、消息和"确定"按钮
    /// </summary>
    public class SuccessBox : frmOut
    {
        public SuccessBox(string msg)
        {
            SetTitle("提示");
            Font = new Font("微软雅黑", 9F);
            ClientSize = new Size(360, 160);

            Label lblMessage = new Label();
            lblMessage.Text = msg;
            lblMessage.AutoSize = true;
            lblMessage.MaximumSize = new Size(260, 0);
            lblMessage.Location = new Point(70, 62);
            Controls.Add(lblMessage);

            SubmitButton btnOk = new SubmitButton();
            btnOk.Text = "确定";
            btnOk.Size = new Size(80, 28);
            btnOk.Location = new Point((ClientSize.Width - btnOk.Width) / 2, ClientSize.Height - 44);
            btnOk.Click += (s, e) => Close();
            Controls.Add(btnOk);
            AcceptButton = btnOk;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            MessageForm.DrawSuccessMark(e.Graphics, new Rectangle(22, 56, 32, 32));
        }
    }
}
