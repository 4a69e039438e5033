namespace BridaLin.BidMaker.UI.Ctls
{
    partial class EvalItemBindPagesControl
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
            this.flpPages = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlAdd = new System.Windows.Forms.FlowLayoutPanel();
            this.numFrom = new System.Windows.Forms.NumericUpDown();
            this.lblTo = new System.Windows.Forms.Label();
            this.numTo = new System.Windows.Forms.NumericUpDown();
            this.btnCurrent = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.pnlAdd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTo)).BeginInit();
            this.SuspendLayout();
            // 
            // flpPages
            // 
            this.flpPages.AutoScroll = true;
            this.flpPages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpPages.Location = new System.Drawing.Point(0, 0);
            this.flpPages.Name = "flpPages";
            this.flpPages.Size = new System.Drawing.Size(110, 26);
            this.flpPages.TabIndex = 0;
            // 
            // pnlAdd
            // 
            this.pnlAdd.Controls.Add(this.numFrom);
            this.pnlAdd.Controls.Add(this.lblTo);
            this.pnlAdd.Controls.Add(this.numTo);
            this.pnlAdd.Controls.Add(this.btnCurrent);
            this.pnlAdd.Controls.Add(this.btnAdd);
            this.pnlAdd.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlAdd.Location = new System.Drawing.Point(110, 0);
            this.pnlAdd.Name = "pnlAdd";
            this.pnlAdd.Size = new System.Drawing.Size(250, 26);
            this.pnlAdd.TabIndex = 1;
            this.pnlAdd.WrapContents = false;
            // 
            // numFrom
            // 
            this.numFrom.Location = new System.Drawing.Point(2, 2);
            this.numFrom.Margin = new System.Windows.Forms.Padding(2);
            this.numFrom.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numFrom.Name = "numFrom";
            this.numFrom.Size = new System.Drawing.Size(50, 21);
            this.numFrom.TabIndex = 0;
            this.numFrom.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(11, 12);
            this.lblTo.TabIndex = 1;
            this.lblTo.Text = "-";
            // 
            // numTo
            // 
            this.numTo.Margin = new System.Windows.Forms.Padding(2);
            this.numTo.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numTo.Name = "numTo";
            this.numTo.Size = new System.Drawing.Size(50, 21);
            this.numTo.TabIndex = 2;
            this.numTo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // btnCurrent
            // 
            this.btnCurrent.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.btnCurrent.Name = "btnCurrent";
            this.btnCurrent.Size = new System.Drawing.Size(58, 24);
            this.btnCurrent.TabIndex = 3;
            this.btnCurrent.Text = "当前页";
            this.btnCurrent.UseVisualStyleBackColor = true;
            this.btnCurrent.Click += new System.EventHandler(this.btnCurrent_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(50, 24);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // EvalItemBindPagesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.flpPages);
            this.Controls.Add(this.pnlAdd);
            this.Name = "EvalItemBindPagesControl";
            this.Size = new System.Drawing.Size(360, 26);
            this.pnlAdd.ResumeLayout(false);
            this.pnlAdd.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flpPages;
        private System.Windows.Forms.FlowLayoutPanel pnlAdd;
        private System.Windows.Forms.NumericUpDown numFrom;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.NumericUpDown numTo;
        private System.Windows.Forms.Button btnCurrent;
        private System.Windows.Forms.Button btnAdd;
    }
}
