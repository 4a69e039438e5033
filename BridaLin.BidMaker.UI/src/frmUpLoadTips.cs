using System;
using System.Windows.Forms;
using BridaLin.Base.Utility;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 上传投标文件前的提示：确定后返回 DialogResult.OK 开始上传，取消则不上传
    /// </summary>
    public class frmUpLoadTips : frmOut
    {
        private System.Windows.Forms.Label lblTips;
        private BridaLin.Base.Utility.SubmitButton btnConfirm;
        private BridaLin.Base.Utility.RoundBorderButton btnCancel;

        /// <summary>
        /// 上传提示窗体
        /// </summary>
        public frmUpLoadTips()
        {
            InitializeComponent();
            SetTitle("上传提示");
        }

        private void InitializeComponent()
        {
            this.lblTips = new System.Windows.Forms.Label();
            this.btnConfirm = new BridaLin.Base.Utility.SubmitButton();
            this.btnCancel = new BridaLin.Base.Utility.RoundBorderButton();
            this.SuspendLayout();
            // 
            // lblTips
            // 
            this.lblTips.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblTips.Location = new System.Drawing.Point(30, 55);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(400, 90);
            this.lblTips.TabIndex = 0;
            this.lblTips.Text = "投标文件上传成功后须保存至本地，并按照招标文件要求携带至开标现场！\r\n上传前请确认投标文件已编制完成，是否开始上传？";
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new System.Drawing.Point(120, 160);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(100, 32);
            this.btnConfirm.TabIndex = 1;
            this.btnConfirm.Text = "确定上传";
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(240, 160);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 32);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmUpLoadTips
            // 
            this.ClientSize = new System.Drawing.Size(460, 215);
            this.Controls.Add(this.lblTips);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.btnCancel);
            this.Name = "frmUpLoadTips";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
