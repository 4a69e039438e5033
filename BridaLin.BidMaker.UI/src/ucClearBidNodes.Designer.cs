namespace BridaLin.BidMaker.UI
{
    partial class ucClearBidNodes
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
            this.components = new System.ComponentModel.Container();
            this.labTitle = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlTop = new DevExpress.XtraEditors.XtraScrollableControl();
            this.pnlTopSub = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // labTitle
            // 
            this.labTitle.BackColor = System.Drawing.Color.Transparent;
            this.labTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.labTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labTitle.Font = new System.Drawing.Font("宋体", 9F);
            this.labTitle.ForeColor = System.Drawing.Color.White;
            this.labTitle.Location = new System.Drawing.Point(0, 0);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new System.Drawing.Size(232, 23);
            this.labTitle.TabIndex = 0;
            this.labTitle.Text = "开标流程";
            this.labTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(132)))), ((int)(((byte)(255)))));
            this.panel1.Controls.Add(this.labTitle);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(232, 23);
            this.panel1.TabIndex = 1;
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.pnlTopSub);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTop.Location = new System.Drawing.Point(0, 23);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(232, 355);
            this.pnlTop.TabIndex = 5;
            // 
            // pnlTopSub
            // 
            this.pnlTopSub.AutoScroll = true;
            this.pnlTopSub.BackColor = System.Drawing.Color.Transparent;
            this.pnlTopSub.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTopSub.Location = new System.Drawing.Point(0, 0);
            this.pnlTopSub.Name = "pnlTopSub";
            this.pnlTopSub.Size = new System.Drawing.Size(232, 355);
            this.pnlTopSub.TabIndex = 0;
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            // 
            // ucClearBidNodes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(245)))), ((int)(((byte)(253)))));
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.panel1);
            this.Name = "ucOpenBid";
            this.Size = new System.Drawing.Size(232, 378);
            this.panel1.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labTitle;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.XtraScrollableControl pnlTop;
        private System.Windows.Forms.Panel pnlTopSub;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
