namespace BridaLin.BidMaker.UI
{
    partial class frmUserLogin
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.Windows.Forms.Panel panel2;
        private BridaLin.Base.Utility.RoundBorderButton btn_close;
        private LabelEx labelEx1;
        private LabelEx lblpwd;
        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControl1;
        private BridaLin.Base.Utility.SubmitButton btnLogin;
        private CSharp.SkinControls.SWaterTextBox txtpwd;
        private CSharp.SkinControls.SWaterTextBox txtUserCode;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUserLogin));
            this.panel2 = new System.Windows.Forms.Panel();
            this.btn_close = new BridaLin.Base.Utility.RoundBorderButton();
            this.labelEx1 = new LabelEx();
            this.lblpwd = new LabelEx();
            this.marqueeProgressBarControl1 = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.btnLogin = new BridaLin.Base.Utility.SubmitButton();
            this.txtpwd = new CSharp.SkinControls.SWaterTextBox();
            this.txtUserCode = new CSharp.SkinControls.SWaterTextBox();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.btn_close);
            this.panel2.Controls.Add(this.labelEx1);
            this.panel2.Controls.Add(this.lblpwd);
            this.panel2.Controls.Add(this.marqueeProgressBarControl1);
            this.panel2.Controls.Add(this.btnLogin);
            this.panel2.Controls.Add(this.txtpwd);
            this.panel2.Controls.Add(this.txtUserCode);
            this.panel2.Location = new System.Drawing.Point(29, 60);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(322, 236);
            this.panel2.TabIndex = 15;
            // 
            // btn_close
            // 
            this.btn_close.BaseColor = System.Drawing.Color.Transparent;
            this.btn_close.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(131)))), ((int)(((byte)(255)))));
            this.btn_close.Location = new System.Drawing.Point(171, 137);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(123, 30);
            this.btn_close.TabIndex = 8;
            this.btn_close.Text = "退    出";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);

            // 
            // labelEx1
            // 
            this.labelEx1.BackColor = System.Drawing.Color.Transparent;
            this.labelEx1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelEx1.Directory = null;
            this.labelEx1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelEx1.ForeColor = System.Drawing.Color.Gray;
            this.labelEx1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEx1.Location = new System.Drawing.Point(9, 10);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(77, 17);
            this.labelEx1.TabIndex = 1;
            this.labelEx1.Text = "会员账号";
            this.labelEx1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblpwd
            // 
            this.lblpwd.BackColor = System.Drawing.Color.Transparent;
            this.lblpwd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblpwd.Directory = null;
            this.lblpwd.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblpwd.ForeColor = System.Drawing.Color.Gray;
            this.lblpwd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblpwd.Location = new System.Drawing.Point(9, 59);
            this.lblpwd.Name = "lblpwd";
            this.lblpwd.Size = new System.Drawing.Size(76, 21);
            this.lblpwd.TabIndex = 1;
            this.lblpwd.Text = "密码";
            this.lblpwd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // marqueeProgressBarControl1
            // 
            this.marqueeProgressBarControl1.EditValue = 0;
            this.marqueeProgressBarControl1.Location = new System.Drawing.Point(32, 208);
            this.marqueeProgressBarControl1.Name = "marqueeProgressBarControl1";
            this.marqueeProgressBarControl1.Size = new System.Drawing.Size(261, 10);
            this.marqueeProgressBarControl1.TabIndex = 5;
            this.marqueeProgressBarControl1.Visible = false;
            // 
            // btnLogin
            // 
            this.btnLogin.BaseColor = System.Drawing.Color.Transparent;
            this.btnLogin.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(131)))), ((int)(((byte)(255)))));
            this.btnLogin.Location = new System.Drawing.Point(32, 137);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(123, 30);
            this.btnLogin.TabIndex = 7;
            this.btnLogin.Text = "登    录";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // txtpwd
            // 
            this.txtpwd.EmptyTextTip = "请输入密码";
            this.txtpwd.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtpwd.Location = new System.Drawing.Point(95, 57);
            this.txtpwd.Name = "txtpwd";
            this.txtpwd.PasswordChar = '*';
            this.txtpwd.Size = new System.Drawing.Size(199, 23);
            this.txtpwd.TabIndex = 2;
            this.txtpwd.UseSystemPasswordChar = true;
            this.txtpwd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtpwd_KeyDown);
            // 
            // txtUserCode
            // 
            this.txtUserCode.EmptyTextTip = "请输入会员账号";
            this.txtUserCode.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtUserCode.Location = new System.Drawing.Point(95, 8);
            this.txtUserCode.Name = "txtUserCode";
            this.txtUserCode.Size = new System.Drawing.Size(199, 23);
            this.txtUserCode.TabIndex = 1;
            // 
            // frmUserLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(390, 319);
            this.Controls.Add(this.panel2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmUserLogin";
            this.Text = "文件加密";
            this.Load += new System.EventHandler(this.frmUserLogin_Load);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
