namespace BridaLin.BidMaker.UI.NewStyleBidTool
{
    partial class frmBidFileMerge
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
            this.plMain = new System.Windows.Forms.Panel();
            this.plTop = new System.Windows.Forms.Panel();
            this.btnMerge = new BridaLin.Base.Utility.RoundBorderButton();
            this.btnAttachImport = new BridaLin.Base.Utility.RoundBorderButton();
            this.plGrid = new System.Windows.Forms.FlowLayoutPanel();
            this.plMain.SuspendLayout();
            this.plTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // plMain
            // 
            this.plMain.AutoScroll = true;
            this.plMain.Controls.Add(this.plGrid);
            this.plMain.Controls.Add(this.plTop);
            this.plMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plMain.Location = new System.Drawing.Point(0, 0);
            this.plMain.Name = "plMain";
            this.plMain.Size = new System.Drawing.Size(822, 372);
            this.plMain.TabIndex = 0;
            // 
            // plTop
            // 
            this.plTop.Controls.Add(this.btnMerge);
            this.plTop.Controls.Add(this.btnAttachImport);
            this.plTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.plTop.Location = new System.Drawing.Point(0, 0);
            this.plTop.Name = "plTop";
            this.plTop.Size = new System.Drawing.Size(822, 69);
            this.plTop.TabIndex = 0;
            // 
            // btnMerge
            // 
            this.btnMerge.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnMerge.BaseColor = System.Drawing.Color.Transparent;
            this.btnMerge.HoverColor = System.Drawing.Color.FromArgb(46, 131, 255);
            this.btnMerge.Location = new System.Drawing.Point(714, 29);
            this.btnMerge.Name = "btnMerge";
            this.btnMerge.Size = new System.Drawing.Size(84, 24);
            this.btnMerge.TabIndex = 1;
            this.btnMerge.Text = "合并";
            this.btnMerge.UseVisualStyleBackColor = true;
            this.btnMerge.Click += new System.EventHandler(this.btnMerge_Click);
            // 
            // btnAttachImport
            // 
            this.btnAttachImport.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnAttachImport.BaseColor = System.Drawing.Color.Transparent;
            this.btnAttachImport.HoverColor = System.Drawing.Color.FromArgb(46, 131, 255);
            this.btnAttachImport.Location = new System.Drawing.Point(605, 29);
            this.btnAttachImport.Name = "btnAttachImport";
            this.btnAttachImport.Size = new System.Drawing.Size(84, 24);
            this.btnAttachImport.TabIndex = 0;
            this.btnAttachImport.Text = "附件导入";
            this.btnAttachImport.UseVisualStyleBackColor = true;
            this.btnAttachImport.Click += new System.EventHandler(this.btnAttachImport_Click);
            // 
            // plGrid
            // 
            this.plGrid.AutoScroll = true;
            this.plGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plGrid.Location = new System.Drawing.Point(0, 69);
            this.plGrid.Name = "plGrid";
            this.plGrid.Size = new System.Drawing.Size(822, 303);
            this.plGrid.TabIndex = 1;
            // 
            // frmBidFileMerge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(822, 372);
            this.Controls.Add(this.plMain);
            this.Name = "frmBidFileMerge";
            this.Text = "frmBidFileMerge";
            this.Load += new System.EventHandler(this.frmBidFileMerge_Load);
            this.plMain.ResumeLayout(false);
            this.plTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel plMain;
        private System.Windows.Forms.Panel plTop;
        private BridaLin.Base.Utility.RoundBorderButton btnMerge;
        private BridaLin.Base.Utility.RoundBorderButton btnAttachImport;
        private System.Windows.Forms.FlowLayoutPanel plGrid;
    }
}
