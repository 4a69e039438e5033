namespace BridaLin.BidMaker.UI.NewStyleBidTool
{
    partial class ucOpenList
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.pnlPage = new System.Windows.Forms.Panel();
            this.numPage = new System.Windows.Forms.NumericUpDown();
            this.btnGetPage = new System.Windows.Forms.Button();
            this.btnToPage = new System.Windows.Forms.Button();
            this.pnlPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPage)).BeginInit();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.lblName.Location = new System.Drawing.Point(8, 6);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(56, 17);
            this.lblName.TabIndex = 0;
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.ForeColor = System.Drawing.Color.Gray;
            this.lblUnit.Location = new System.Drawing.Point(8, 26);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(0, 12);
            this.lblUnit.TabIndex = 1;
            // 
            // txtValue
            // 
            this.txtValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtValue.Location = new System.Drawing.Point(8, 42);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(264, 21);
            this.txtValue.TabIndex = 2;
            this.txtValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValue_KeyPress);
            // 
            // pnlPage
            // 
            this.pnlPage.Controls.Add(this.numPage);
            this.pnlPage.Controls.Add(this.btnGetPage);
            this.pnlPage.Controls.Add(this.btnToPage);
            this.pnlPage.Location = new System.Drawing.Point(8, 68);
            this.pnlPage.Name = "pnlPage";
            this.pnlPage.Size = new System.Drawing.Size(264, 26);
            this.pnlPage.TabIndex = 3;
            // 
            // numPage
            // 
            this.numPage.Location = new System.Drawing.Point(0, 2);
            this.numPage.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numPage.Name = "numPage";
            this.numPage.Size = new System.Drawing.Size(70, 21);
            this.numPage.TabIndex = 0;
            this.numPage.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // btnGetPage
            // 
            this.btnGetPage.Location = new System.Drawing.Point(76, 0);
            this.btnGetPage.Name = "btnGetPage";
            this.btnGetPage.Size = new System.Drawing.Size(90, 24);
            this.btnGetPage.TabIndex = 1;
            this.btnGetPage.Text = "取当前页";
            this.btnGetPage.UseVisualStyleBackColor = true;
            this.btnGetPage.Click += new System.EventHandler(this.btnGetPage_Click);
            // 
            // btnToPage
            // 
            this.btnToPage.Location = new System.Drawing.Point(172, 0);
            this.btnToPage.Name = "btnToPage";
            this.btnToPage.Size = new System.Drawing.Size(90, 24);
            this.btnToPage.TabIndex = 2;
            this.btnToPage.Text = "查看";
            this.btnToPage.UseVisualStyleBackColor = true;
            this.btnToPage.Click += new System.EventHandler(this.btnToPage_Click);
            // 
            // ucOpenList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlPage);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.lblName);
            this.Name = "ucOpenList";
            this.Size = new System.Drawing.Size(280, 100);
            this.pnlPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numPage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.TextBox txtValue;
        private System.Windows.Forms.Panel pnlPage;
        private System.Windows.Forms.NumericUpDown numPage;
        private System.Windows.Forms.Button btnGetPage;
        private System.Windows.Forms.Button btnToPage;
    }
}
