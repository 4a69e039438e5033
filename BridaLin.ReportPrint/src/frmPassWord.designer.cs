using CSharp.SkinControls;
using BridaLin.Base.Utility;

namespace BridaLin.ReportPrint
{
    partial class frmPassWord
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPassWord));
            this.label1 = new System.Windows.Forms.Label();
            this.txtPsw = new CSharp.SkinControls.SWaterTextBox();
            this.btnImportFile = new BridaLin.Base.Utility.RoundBorderButton();
            this.submitButton1 = new BridaLin.Base.Utility.SubmitButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(31, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 39;
            this.label1.Text = "请输入CA key";
            // 
            // txtPsw
            // 
            this.txtPsw.EmptyTextTip = "请输入key";
            this.txtPsw.Font = new System.Drawing.Font("宋体", 9F);
            this.txtPsw.Location = new System.Drawing.Point(126, 53);
            this.txtPsw.Name = "txtPsw";
            this.txtPsw.PasswordChar = '*';
            this.txtPsw.Size = new System.Drawing.Size(190, 21);
            this.txtPsw.TabIndex = 36;
            this.txtPsw.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPsw_KeyDown);
            // 
            // btnImportFile
            // 
            this.btnImportFile.BaseColor = System.Drawing.Color.Transparent;
            this.btnImportFile.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(131)))), ((int)(((byte)(255)))));
            this.btnImportFile.Location = new System.Drawing.Point(242, 97);
            this.btnImportFile.Name = "btnImportFile";
            this.btnImportFile.Size = new System.Drawing.Size(74, 23);
            this.btnImportFile.TabIndex = 41;
            this.btnImportFile.Text = "取消";
            this.btnImportFile.UseVisualStyleBackColor = true;
            this.btnImportFile.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // submitButton1
            // 
            this.submitButton1.BaseColor = System.Drawing.Color.Transparent;
            this.submitButton1.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(131)))), ((int)(((byte)(255)))));
            this.submitButton1.Location = new System.Drawing.Point(126, 97);
            this.submitButton1.Name = "submitButton1";
            this.submitButton1.Size = new System.Drawing.Size(72, 22);
            this.submitButton1.TabIndex = 40;
            this.submitButton1.Text = "确定";
            this.submitButton1.UseVisualStyleBackColor = true;
            this.submitButton1.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // frmPassWord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(351, 159);
            this.Controls.Add(this.btnImportFile);
            this.Controls.Add(this.submitButton1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPsw);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmPassWord";
            this.Text = "CA密码输入";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPassWord_FormClosing);
            this.Load += new System.EventHandler(this.frmPassWord_Load);
            this.Controls.SetChildIndex(this.txtPsw, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.submitButton1, 0);
            this.Controls.SetChildIndex(this.btnImportFile, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private SWaterTextBox txtPsw;
        private RoundBorderButton btnImportFile;
        private SubmitButton submitButton1;
    }
}
