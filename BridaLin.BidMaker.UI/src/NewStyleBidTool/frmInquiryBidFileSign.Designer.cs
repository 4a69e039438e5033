namespace BridaLin.BidMaker.UI.NewStyleBidTool
{
    partial class frmInquiryBidFileSign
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInquiryBidFileSign));
            this.panel_pdfReader = new System.Windows.Forms.Panel();
            this.AxHWPostil1 = new AxXSPDFComSDKEpLib.AxActiveX();
            this.panel_sign = new System.Windows.Forms.Panel();
            this.goSign = new BridaLin.Base.Utility.GoNextButton();
            this.panel_upload = new System.Windows.Forms.Panel();
            this.buttonUpload = new BridaLin.Base.Utility.GoNextButton();
            this.panel_pdfReader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AxHWPostil1)).BeginInit();
            this.panel_sign.SuspendLayout();
            this.panel_upload.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_pdfReader
            // 
            this.panel_pdfReader.Controls.Add(this.AxHWPostil1);
            this.panel_pdfReader.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_pdfReader.Location = new System.Drawing.Point(0, 86);
            this.panel_pdfReader.Margin = new System.Windows.Forms.Padding(4);
            this.panel_pdfReader.Name = "panel_pdfReader";
            this.panel_pdfReader.Size = new System.Drawing.Size(1198, 702);
            this.panel_pdfReader.TabIndex = 3;
            // 
            // AxHWPostil1
            // 
            this.AxHWPostil1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AxHWPostil1.Enabled = true;
            this.AxHWPostil1.Location = new System.Drawing.Point(0, 0);
            this.AxHWPostil1.Margin = new System.Windows.Forms.Padding(4);
            this.AxHWPostil1.Name = "AxHWPostil1";
            this.AxHWPostil1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("AxHWPostil1.OcxState")));
            this.AxHWPostil1.Size = new System.Drawing.Size(1198, 702);
            this.AxHWPostil1.TabIndex = 3;
            this.AxHWPostil1.AfterControlReady += new System.EventHandler(this.AxHWPostil1_AfterControlReady);
            // 
            // panel_sign
            // 
            this.panel_sign.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_sign.Controls.Add(this.goSign);
            this.panel_sign.Location = new System.Drawing.Point(717, 38);
            this.panel_sign.Margin = new System.Windows.Forms.Padding(4);
            this.panel_sign.Name = "panel_sign";
            this.panel_sign.Size = new System.Drawing.Size(133, 40);
            this.panel_sign.TabIndex = 4;
            // 
            // goSign
            // 
            this.goSign.BaseColor = System.Drawing.Color.Transparent;
            this.goSign.HoverColor = System.Drawing.Color.FromArgb(255, 104, 3);
            this.goSign.Location = new System.Drawing.Point(13, -1);
            this.goSign.Margin = new System.Windows.Forms.Padding(4);
            this.goSign.Name = "goSign";
            this.goSign.Size = new System.Drawing.Size(107, 38);
            this.goSign.TabIndex = 0;
            this.goSign.Text = "签章";
            this.goSign.UseVisualStyleBackColor = true;
            this.goSign.Visible = false;
            this.goSign.Click += new System.EventHandler(this.goSign_Click);
            // 
            // panel_upload
            // 
            this.panel_upload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_upload.Controls.Add(this.buttonUpload);
            this.panel_upload.Location = new System.Drawing.Point(1052, 42);
            this.panel_upload.Margin = new System.Windows.Forms.Padding(4);
            this.panel_upload.Name = "panel_upload";
            this.panel_upload.Size = new System.Drawing.Size(133, 38);
            this.panel_upload.TabIndex = 5;
            // 
            // buttonUpload
            // 
            this.buttonUpload.BaseColor = System.Drawing.Color.Transparent;
            this.buttonUpload.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonUpload.HoverColor = System.Drawing.Color.FromArgb(255, 104, 3);
            this.buttonUpload.Location = new System.Drawing.Point(0, 0);
            this.buttonUpload.Margin = new System.Windows.Forms.Padding(4);
            this.buttonUpload.Name = "buttonUpload";
            this.buttonUpload.Size = new System.Drawing.Size(133, 38);
            this.buttonUpload.TabIndex = 1;
            this.buttonUpload.Text = "发送";
            this.buttonUpload.UseVisualStyleBackColor = true;
            this.buttonUpload.Click += new System.EventHandler(this.buttonUpload_Click);
            // 
            // frmInquiryBidFileSign
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1198, 788);
            this.Controls.Add(this.panel_upload);
            this.Controls.Add(this.panel_sign);
            this.Controls.Add(this.panel_pdfReader);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "frmInquiryBidFileSign";
            this.Text = "frmInquiryBidFileSign";
            this.Load += new System.EventHandler(this.frmInquiryBidFileSign_Load);
            this.Controls.SetChildIndex(this.panel_pdfReader, 0);
            this.Controls.SetChildIndex(this.panel_sign, 0);
            this.Controls.SetChildIndex(this.panel_upload, 0);
            this.panel_pdfReader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.AxHWPostil1)).EndInit();
            this.panel_sign.ResumeLayout(false);
            this.panel_upload.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel_pdfReader;
        private AxXSPDFComSDKEpLib.AxActiveX AxHWPostil1;
        private System.Windows.Forms.Panel panel_sign;
        private BridaLin.Base.Utility.GoNextButton goSign;
        private System.Windows.Forms.Panel panel_upload;
        private BridaLin.Base.Utility.GoNextButton buttonUpload;
    }
}
