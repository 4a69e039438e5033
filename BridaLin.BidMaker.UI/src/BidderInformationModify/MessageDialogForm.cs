using System;
using System.Windows.Forms;
using BridaLin.Base.Utility;

namespace BridaLin.BidMaker.UI.BidderInformationModify
{
    /// <summary>
    /// 投标文件保存至本地后的提示
    /// </summary>
    public class MessageDialogForm : frmOut
    {
        private System.Windows.Forms.Label lblMessage;
        private BridaLin.Base.Utility.SubmitButton btnOK;

        /// <summary>
        /// 保存本地提示窗体
        /// </summary>
        public MessageDialogForm()
        {
            InitializeComponent();
            SetTitle("提示");
        }

        private void InitializeComponent()
        {
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnOK = new BridaLin.Base.Utility.SubmitButton();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblMessage.Location = new System.Drawing.Point(30, 55);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(400, 80);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.Text = "保存本地成功，请按照招标文件要求携带电子投标文件及CA数字证书至开标现场！";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(180, 150);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 32);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // MessageDialogForm
            // 
            this.ClientSize = new System.Drawing.Size(460, 205);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnOK);
            this.Name = "MessageDialogForm";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
