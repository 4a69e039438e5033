using System;
using System.Windows.Forms;

namespace AutoUpdate
{
    /// <summary>
    /// 连接更新服务器超时：是否再次连接
    /// </summary>
    public class frmAutoConnect : Form
    {
        public frmAutoConnect()
        {
            Text = "系统提示";
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new System.Drawing.Size(300, 110);
            Label lblTip = new Label { Text = "与服务器连接超时，是否重新连接？", AutoSize = true, Left = 20, Top = 20 };
            Button btnRetry = new Button { Text = "重新连接", DialogResult = DialogResult.Yes, Left = 60, Top = 60 };
            Button btnCancel = new Button { Text = "取消", DialogResult = DialogResult.No, Left = 160, Top = 60 };
            Controls.AddRange(new Control[] { lblTip, btnRetry, btnCancel });
            AcceptButton = btnRetry;
            CancelButton = btnCancel;
        }
    }
}
