namespace BridaLin.BidMaker.UI
{
    partial class ucNewPdfViewEX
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucNewPdfViewEX));
            this.panel2 = new System.Windows.Forms.Panel();
            this.AxHWPostil1 = new AxXSPDFComSDKEpLib.AxActiveX();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlNode = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AxHWPostil1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.AxHWPostil1);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1124, 665);
            this.panel2.TabIndex = 1;
            // 
            // AxHWPostil1
            // 
            this.AxHWPostil1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AxHWPostil1.Enabled = true;
            this.AxHWPostil1.Location = new System.Drawing.Point(259, 0);
            this.AxHWPostil1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.AxHWPostil1.Name = "AxHWPostil1";
            this.AxHWPostil1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("AxHWPostil1.OcxState")));
            this.AxHWPostil1.Size = new System.Drawing.Size(865, 665);
            this.AxHWPostil1.TabIndex = 5;
            this.AxHWPostil1.AfterControlReady += new System.EventHandler(this.AxHWPostil1_AfterControlReady);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnlNode);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(259, 665);
            this.panel1.TabIndex = 4;
            // 
            // pnlNode
            // 
            this.pnlNode.BackColor = System.Drawing.Color.FromArgb(235, 243, 254);
            this.pnlNode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNode.Location = new System.Drawing.Point(0, 39);
            this.pnlNode.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pnlNode.Name = "pnlNode";
            this.pnlNode.Size = new System.Drawing.Size(259, 626);
            this.pnlNode.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(46, 131, 255);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(259, 39);
            this.panel3.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(51, 6);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "文件预览";
            // 
            // ucNewPdfViewEX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "ucNewPdfViewEX";
            this.Size = new System.Drawing.Size(1124, 665);
            this.Load += new System.EventHandler(this.ucNewPdfViewEX_Load);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.AxHWPostil1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private AxXSPDFComSDKEpLib.AxActiveX AxHWPostil1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel pnlNode;
        private System.Windows.Forms.Label label1;
    }
}
