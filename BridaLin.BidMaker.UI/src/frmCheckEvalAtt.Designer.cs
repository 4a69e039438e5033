namespace BridaLin.BidMaker.UI
{
    partial class frmCheckEvalAtt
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCheckEvalAtt));
            this.panel2 = new System.Windows.Forms.Panel();
            this.AxHWPostil1 = new AxXSPDFComSDKEpLib.AxActiveX();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AxHWPostil1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.AxHWPostil1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(1, 35);
            this.panel2.Margin = new System.Windows.Forms.Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1271, 749);
            this.panel2.TabIndex = 2;
            // 
            // AxHWPostil1
            // 
            this.AxHWPostil1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AxHWPostil1.Enabled = true;
            this.AxHWPostil1.Location = new System.Drawing.Point(0, 0);
            this.AxHWPostil1.Margin = new System.Windows.Forms.Padding(4);
            this.AxHWPostil1.Name = "AxHWPostil1";
            this.AxHWPostil1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("AxHWPostil1.OcxState")));
            this.AxHWPostil1.Size = new System.Drawing.Size(1271, 749);
            this.AxHWPostil1.TabIndex = 0;
            this.AxHWPostil1.AfterControlReady += new System.EventHandler(this.AxHWPostil1_AfterControlReady);
            // 
            // frmCheckEvalAtt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1273, 785);
            this.Controls.Add(this.panel2);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "frmCheckEvalAtt";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Text = "Form1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCheckEvalAtt_FormClosing);
            this.Load += new System.EventHandler(this.frmCheckEvalAtt_Load);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.AxHWPostil1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel2;
        private AxXSPDFComSDKEpLib.AxActiveX AxHWPostil1;
    }
}
