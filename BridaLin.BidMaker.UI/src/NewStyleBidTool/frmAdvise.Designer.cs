namespace BridaLin.BidMaker.UI.NewStyleBidTool
{
    partial class frmAdvise
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnSubmit = new BridaLin.Base.Utility.RoundBorderButton();
            this.txtOpinion = new System.Windows.Forms.TextBox();
            this.btnClose = new BridaLin.Base.Utility.RoundBorderButton();
            this.chkT = new System.Windows.Forms.RadioButton();
            this.chkQ = new System.Windows.Forms.RadioButton();
            this.chkY = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // btnSubmit
            // 
            this.btnSubmit.BaseColor = System.Drawing.Color.Transparent;
            this.btnSubmit.HoverColor = System.Drawing.Color.FromArgb(46, 131, 255);
            this.btnSubmit.Location = new System.Drawing.Point(249, 327);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(75, 23);
            this.btnSubmit.TabIndex = 0;
            this.btnSubmit.Text = "提交";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // txtOpinion
            // 
            this.txtOpinion.Location = new System.Drawing.Point(12, 49);
            this.txtOpinion.Multiline = true;
            this.txtOpinion.Name = "txtOpinion";
            this.txtOpinion.Size = new System.Drawing.Size(455, 266);
            this.txtOpinion.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.BaseColor = System.Drawing.Color.Transparent;
            this.btnClose.HoverColor = System.Drawing.Color.FromArgb(46, 131, 255);
            this.btnClose.Location = new System.Drawing.Point(344, 327);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // chkT
            // 
            this.chkT.AutoSize = true;
            this.chkT.BackColor = System.Drawing.Color.Transparent;
            this.chkT.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.chkT.Location = new System.Drawing.Point(34, 18);
            this.chkT.Name = "chkT";
            this.chkT.Size = new System.Drawing.Size(74, 21);
            this.chkT.TabIndex = 3;
            this.chkT.TabStop = true;
            this.chkT.Text = "投标工具";
            this.chkT.UseVisualStyleBackColor = false;
            // 
            // chkQ
            // 
            this.chkQ.AutoSize = true;
            this.chkQ.BackColor = System.Drawing.Color.Transparent;
            this.chkQ.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.chkQ.Location = new System.Drawing.Point(293, 18);
            this.chkQ.Name = "chkQ";
            this.chkQ.Size = new System.Drawing.Size(50, 21);
            this.chkQ.TabIndex = 3;
            this.chkQ.TabStop = true;
            this.chkQ.Text = "其他";
            this.chkQ.UseVisualStyleBackColor = false;
            // 
            // chkY
            // 
            this.chkY.AutoSize = true;
            this.chkY.BackColor = System.Drawing.Color.Transparent;
            this.chkY.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.chkY.Location = new System.Drawing.Point(159, 18);
            this.chkY.Name = "chkY";
            this.chkY.Size = new System.Drawing.Size(86, 21);
            this.chkY.TabIndex = 3;
            this.chkY.TabStop = true;
            this.chkY.Text = "平台";
            this.chkY.UseVisualStyleBackColor = false;
            // 
            // frmAdvise
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(479, 362);
            this.Controls.Add(this.chkY);
            this.Controls.Add(this.chkQ);
            this.Controls.Add(this.chkT);
            this.Controls.Add(this.txtOpinion);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSubmit);
            this.Name = "frmAdvise";
            this.Text = "意见/建议";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private BridaLin.Base.Utility.RoundBorderButton btnSubmit;
        private System.Windows.Forms.TextBox txtOpinion;
        private BridaLin.Base.Utility.RoundBorderButton btnClose;
        private System.Windows.Forms.RadioButton chkT;
        private System.Windows.Forms.RadioButton chkQ;
        private System.Windows.Forms.RadioButton chkY;
    }
}
