namespace BridaLin.ReportPrint
{
    partial class frmBidFileView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.ucLeft1 = new ucLeft();
            this.pnlView = new System.Windows.Forms.Panel();
            this.pnlPdf = new System.Windows.Forms.Panel();
            this.pnlSearch = new System.Windows.Forms.Panel();
            this.radBtnCheckMode = new System.Windows.Forms.RadioButton();
            this.radBtnFastMode = new System.Windows.Forms.RadioButton();
            this.pnlSearchBtn = new System.Windows.Forms.Panel();
            this.roundBorderButton1 = new BridaLin.Base.Utility.RoundBorderButton();
            this.btnClose = new BridaLin.Base.Utility.RoundBorderButton();
            this.btnWritePen = new BridaLin.Base.Utility.RoundBorderButton();
            this.btnSearch = new BridaLin.Base.Utility.RoundBorderButton();
            this.btnSaveAll = new BridaLin.Base.Utility.RoundBorderButton();
            this.pnlFileTab = new System.Windows.Forms.Panel();
            this.ucTab = new BridaLin.Control.Utility.ucTabControl();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnlView.SuspendLayout();
            this.pnlSearch.SuspendLayout();
            this.pnlSearchBtn.SuspendLayout();
            this.pnlFileTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(3, 25);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.ucLeft1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.pnlView);
            this.splitContainer1.Panel2.Controls.Add(this.pnlFileTab);
            this.splitContainer1.Size = new System.Drawing.Size(978, 543);
            this.splitContainer1.SplitterDistance = 235;
            this.splitContainer1.TabIndex = 0;
            // 
            // ucLeft1
            // 
            this.ucLeft1.AutoScroll = true;
            this.ucLeft1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(245)))), ((int)(((byte)(253)))));
            this.ucLeft1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucLeft1.Location = new System.Drawing.Point(0, 0);
            this.ucLeft1.Name = "ucLeft1";
            this.ucLeft1.Size = new System.Drawing.Size(235, 543);
            this.ucLeft1.TabIndex = 0;
            // 
            // pnlView
            // 
            this.pnlView.Controls.Add(this.pnlPdf);
            this.pnlView.Controls.Add(this.pnlSearch);
            this.pnlView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlView.Location = new System.Drawing.Point(0, 49);
            this.pnlView.Name = "pnlView";
            this.pnlView.Size = new System.Drawing.Size(739, 494);
            this.pnlView.TabIndex = 2;
            // 
            // pnlPdf
            // 
            this.pnlPdf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPdf.Location = new System.Drawing.Point(0, 36);
            this.pnlPdf.Name = "pnlPdf";
            this.pnlPdf.Size = new System.Drawing.Size(739, 458);
            this.pnlPdf.TabIndex = 3;
            // 
            // pnlSearch
            // 
            this.pnlSearch.Controls.Add(this.radBtnCheckMode);
            this.pnlSearch.Controls.Add(this.radBtnFastMode);
            this.pnlSearch.Controls.Add(this.pnlSearchBtn);
            this.pnlSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSearch.Location = new System.Drawing.Point(0, 0);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new System.Drawing.Size(739, 36);
            this.pnlSearch.TabIndex = 2;
            // 
            // radBtnCheckMode
            // 
            this.radBtnCheckMode.AutoSize = true;
            this.radBtnCheckMode.Location = new System.Drawing.Point(193, 9);
            this.radBtnCheckMode.Name = "radBtnCheckMode";
            this.radBtnCheckMode.Size = new System.Drawing.Size(71, 16);
            this.radBtnCheckMode.TabIndex = 40;
            this.radBtnCheckMode.Text = "验章模式";
            this.radBtnCheckMode.UseVisualStyleBackColor = true;
            this.radBtnCheckMode.Visible = false;
            this.radBtnCheckMode.Click += new System.EventHandler(this.radBtnCheckMode_Click);
            // 
            // radBtnFastMode
            // 
            this.radBtnFastMode.AutoSize = true;
            this.radBtnFastMode.Checked = true;
            this.radBtnFastMode.Location = new System.Drawing.Point(16, 10);
            this.radBtnFastMode.Name = "radBtnFastMode";
            this.radBtnFastMode.Size = new System.Drawing.Size(71, 16);
            this.radBtnFastMode.TabIndex = 39;
            this.radBtnFastMode.TabStop = true;
            this.radBtnFastMode.Text = "快速模式";
            this.radBtnFastMode.UseVisualStyleBackColor = true;
            this.radBtnFastMode.Visible = false;
            this.radBtnFastMode.Click += new System.EventHandler(this.radBtnFastMode_Click);
            // 
            // pnlSearchBtn
            // 
            this.pnlSearchBtn.Controls.Add(this.roundBorderButton1);
            this.pnlSearchBtn.Controls.Add(this.btnClose);
            this.pnlSearchBtn.Controls.Add(this.btnWritePen);
            this.pnlSearchBtn.Controls.Add(this.btnSearch);
            this.pnlSearchBtn.Controls.Add(this.btnSaveAll);
            this.pnlSearchBtn.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlSearchBtn.Location = new System.Drawing.Point(315, 0);
            this.pnlSearchBtn.Name = "pnlSearchBtn";
            this.pnlSearchBtn.Size = new System.Drawing.Size(424, 36);
            this.pnlSearchBtn.TabIndex = 38;
            // 
            // roundBorderButton1
            // 
            this.roundBorderButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.roundBorderButton1.BaseColor = System.Drawing.Color.Transparent;
            this.roundBorderButton1.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(131)))), ((int)(((byte)(255)))));
            this.roundBorderButton1.Location = new System.Drawing.Point(8, 6);
            this.roundBorderButton1.Name = "roundBorderButton1";
            this.roundBorderButton1.Size = new System.Drawing.Size(101, 23);
            this.roundBorderButton1.TabIndex = 41;
            this.roundBorderButton1.Text = "比对投标文件";
            this.roundBorderButton1.UseVisualStyleBackColor = true;
            this.roundBorderButton1.Click += new System.EventHandler(this.roundBorderButton1_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BaseColor = System.Drawing.Color.Transparent;
            this.btnClose.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(131)))), ((int)(((byte)(255)))));
            this.btnClose.Location = new System.Drawing.Point(354, 7);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(62, 23);
            this.btnClose.TabIndex = 40;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnWritePen
            // 
            this.btnWritePen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWritePen.BaseColor = System.Drawing.Color.Transparent;
            this.btnWritePen.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(131)))), ((int)(((byte)(255)))));
            this.btnWritePen.Location = new System.Drawing.Point(119, 6);
            this.btnWritePen.Name = "btnWritePen";
            this.btnWritePen.Size = new System.Drawing.Size(74, 23);
            this.btnWritePen.TabIndex = 39;
            this.btnWritePen.Text = "批注";
            this.btnWritePen.UseVisualStyleBackColor = true;
            this.btnWritePen.Visible = false;
            this.btnWritePen.Click += new System.EventHandler(this.btnWritePen_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.BaseColor = System.Drawing.Color.Transparent;
            this.btnSearch.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(131)))), ((int)(((byte)(255)))));
            this.btnSearch.Location = new System.Drawing.Point(277, 6);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(71, 23);
            this.btnSearch.TabIndex = 40;
            this.btnSearch.Text = "查找";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnSaveAll
            // 
            this.btnSaveAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveAll.BaseColor = System.Drawing.Color.Transparent;
            this.btnSaveAll.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(131)))), ((int)(((byte)(255)))));
            this.btnSaveAll.Location = new System.Drawing.Point(198, 6);
            this.btnSaveAll.Name = "btnSaveAll";
            this.btnSaveAll.Size = new System.Drawing.Size(74, 23);
            this.btnSaveAll.TabIndex = 39;
            this.btnSaveAll.Text = "保存本地";
            this.btnSaveAll.UseVisualStyleBackColor = true;
            this.btnSaveAll.Click += new System.EventHandler(this.btnSaveAll_Click);
            // 
            // pnlFileTab
            // 
            this.pnlFileTab.Controls.Add(this.ucTab);
            this.pnlFileTab.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFileTab.Location = new System.Drawing.Point(0, 0);
            this.pnlFileTab.Name = "pnlFileTab";
            this.pnlFileTab.Size = new System.Drawing.Size(739, 49);
            this.pnlFileTab.TabIndex = 0;
            // 
            // ucTab
            // 
            this.ucTab.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(161)))), ((int)(((byte)(228)))));
            this.ucTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTab.Location = new System.Drawing.Point(0, 0);
            this.ucTab.Name = "ucTab";
            this.ucTab.Size = new System.Drawing.Size(739, 49);
            this.ucTab.TabIndex = 1;
            // 
            // frmBidFileView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 571);
            this.Controls.Add(this.splitContainer1);
            this.Name = "frmBidFileView";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "投标文件查阅";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBidFileView_FormClosing);
            this.Load += new System.EventHandler(this.frmBidFileView_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.pnlView.ResumeLayout(false);
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            this.pnlSearchBtn.ResumeLayout(false);
            this.pnlFileTab.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public AxHWTDPOSTILLib.AxHWTDPostil AxHWPostil1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private ucLeft ucLeft1;
        private System.Windows.Forms.Panel pnlFileTab;
        private BridaLin.Control.Utility.ucTabControl ucTab;
        private System.Windows.Forms.Panel pnlView;
        private System.Windows.Forms.Panel pnlPdf;
        private System.Windows.Forms.Panel pnlSearch;
        private System.Windows.Forms.Panel pnlSearchBtn;
        private BridaLin.Base.Utility.RoundBorderButton btnSearch;
        private BridaLin.Base.Utility.RoundBorderButton btnWritePen;
        private BridaLin.Base.Utility.RoundBorderButton btnClose;
        private BridaLin.Base.Utility.RoundBorderButton btnSaveAll;
        private System.Windows.Forms.RadioButton radBtnCheckMode;
        private System.Windows.Forms.RadioButton radBtnFastMode;
        private BridaLin.Base.Utility.RoundBorderButton roundBorderButton1;
    }
}
