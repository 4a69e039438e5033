namespace BridaLin.BidMaker.UI.UserControls
{
    partial class ucMain
    {
        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panelCheck = new System.Windows.Forms.Panel();
            this.panelContent = new System.Windows.Forms.Panel();
            this.panelNodes = new System.Windows.Forms.Panel();
            this.panelCountDown = new System.Windows.Forms.Panel();
            this.plButtonList = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.imageClock = new System.Windows.Forms.PictureBox();
            this.lblCurrentTime = new System.Windows.Forms.Label();
            this.lblProjectName = new System.Windows.Forms.Label();
            this.btnToHomepage = new BridaLin.Base.Utility.ImageButton();
            this.btnCheckTenderFile = new BridaLin.Base.Utility.ImageButton();
            this.btnImportBidFile = new BridaLin.Base.Utility.ImageButton();
            this.btnExportBidFile = new BridaLin.Base.Utility.ImageButton();
            this.btnSpecialService = new BridaLin.Base.Utility.ImageButton();
            this.btnEditFile = new BridaLin.Base.Utility.ImageButton();
            this.btnImportFile = new BridaLin.Base.Utility.ImageButton();
            this.btnExportFile = new BridaLin.Base.Utility.ImageButton();
            this.btnSaveFileTolocal = new BridaLin.Base.Utility.ImageButton();
            this.btnPrint = new BridaLin.Base.Utility.ImageButton();
            this.btnCreatePDFFile = new BridaLin.Base.Utility.ImageButton();
            this.btnGoToSealFile = new BridaLin.Base.Utility.ImageButton();
            this.btnGoPreviewFile = new BridaLin.Base.Utility.ImageButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panelCheck.SuspendLayout();
            this.panelCountDown.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageClock)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
            this.panel1.Controls.Add(this.lblProjectName);
            this.panel1.Controls.Add(this.btnToHomepage);
            this.panel1.Controls.Add(this.panelCountDown);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1200, 50);
            // 
            // btnToHomepage
            // 
            this.btnToHomepage.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnToHomepage.Location = new System.Drawing.Point(10, 9);
            this.btnToHomepage.Name = "btnToHomepage";
            this.btnToHomepage.Size = new System.Drawing.Size(80, 32);
            this.btnToHomepage.Text = "首页";
            this.btnToHomepage.Click += new System.EventHandler(this.btnToHomepage_Click);
            // 
            // lblProjectName
            // 
            this.lblProjectName.AutoSize = true;
            this.lblProjectName.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblProjectName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblProjectName.Location = new System.Drawing.Point(400, 13);
            this.lblProjectName.Name = "lblProjectName";
            this.lblProjectName.Size = new System.Drawing.Size(0, 24);
            // 
            // panelCountDown
            // 
            this.panelCountDown.Controls.Add(this.tableLayoutPanel2);
            this.panelCountDown.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelCountDown.Location = new System.Drawing.Point(900, 0);
            this.panelCountDown.Name = "panelCountDown";
            this.panelCountDown.Size = new System.Drawing.Size(300, 50);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.imageClock, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblCurrentTime, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // imageClock
            // 
            this.imageClock.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.imageClock.Name = "imageClock";
            this.imageClock.Size = new System.Drawing.Size(20, 20);
            this.imageClock.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // lblCurrentTime
            // 
            this.lblCurrentTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCurrentTime.AutoSize = true;
            this.lblCurrentTime.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblCurrentTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(108)))), ((int)(((byte)(38)))));
            this.lblCurrentTime.Name = "lblCurrentTime";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panelCheck);
            this.panel4.Controls.Add(this.btnEditFile);
            this.panel4.Controls.Add(this.btnImportFile);
            this.panel4.Controls.Add(this.btnExportFile);
            this.panel4.Controls.Add(this.btnSaveFileTolocal);
            this.panel4.Controls.Add(this.btnPrint);
            this.panel4.Controls.Add(this.btnCreatePDFFile);
            this.panel4.Controls.Add(this.btnGoToSealFile);
            this.panel4.Controls.Add(this.btnGoPreviewFile);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 50);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1200, 40);
            // 
            // btnEditFile
            // 
            this.btnEditFile.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnEditFile.Location = new System.Drawing.Point(400, 4);
            this.btnEditFile.Name = "btnEditFile";
            this.btnEditFile.Size = new System.Drawing.Size(88, 32);
            this.btnEditFile.Text = "编辑文件";
            this.btnEditFile.Click += new System.EventHandler(this.btnEditFile_Click);
            // 
            // btnImportFile
            // 
            this.btnImportFile.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnImportFile.Location = new System.Drawing.Point(494, 4);
            this.btnImportFile.Name = "btnImportFile";
            this.btnImportFile.Size = new System.Drawing.Size(88, 32);
            this.btnImportFile.Text = "导入文件";
            this.btnImportFile.Click += new System.EventHandler(this.btnImportFile_Click);
            // 
            // btnExportFile
            // 
            this.btnExportFile.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnExportFile.Location = new System.Drawing.Point(588, 4);
            this.btnExportFile.Name = "btnExportFile";
            this.btnExportFile.Size = new System.Drawing.Size(88, 32);
            this.btnExportFile.Text = "导出文件";
            this.btnExportFile.Click += new System.EventHandler(this.btnExportFile_Click);
            // 
            // btnSaveFileTolocal
            // 
            this.btnSaveFileTolocal.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnSaveFileTolocal.Location = new System.Drawing.Point(682, 4);
            this.btnSaveFileTolocal.Name = "btnSaveFileTolocal";
            this.btnSaveFileTolocal.Size = new System.Drawing.Size(88, 32);
            this.btnSaveFileTolocal.Text = "保存本地";
            this.btnSaveFileTolocal.Click += new System.EventHandler(this.btnSaveFileTolocal_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnPrint.Location = new System.Drawing.Point(776, 4);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(88, 32);
            this.btnPrint.Text = "打印";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnCreatePDFFile
            // 
            this.btnCreatePDFFile.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnCreatePDFFile.Location = new System.Drawing.Point(870, 4);
            this.btnCreatePDFFile.Name = "btnCreatePDFFile";
            this.btnCreatePDFFile.Size = new System.Drawing.Size(110, 32);
            this.btnCreatePDFFile.Text = "生成投标文件";
            this.btnCreatePDFFile.Click += new System.EventHandler(this.btnCreatePDFFile_Click);
            // 
            // btnGoToSealFile
            // 
            this.btnGoToSealFile.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnGoToSealFile.Location = new System.Drawing.Point(986, 4);
            this.btnGoToSealFile.Name = "btnGoToSealFile";
            this.btnGoToSealFile.Size = new System.Drawing.Size(88, 32);
            this.btnGoToSealFile.Text = "去签章";
            this.btnGoToSealFile.Click += new System.EventHandler(this.btnGoToSealFile_Click);
            // 
            // btnGoPreviewFile
            // 
            this.btnGoPreviewFile.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnGoPreviewFile.Location = new System.Drawing.Point(1080, 4);
            this.btnGoPreviewFile.Name = "btnGoPreviewFile";
            this.btnGoPreviewFile.Size = new System.Drawing.Size(88, 32);
            this.btnGoPreviewFile.Text = "预览";
            this.btnGoPreviewFile.Click += new System.EventHandler(this.btnGoPreviewFile_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panelNodes);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 90);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1200, 84);
            // 
            // panelNodes
            // 
            this.panelNodes.Location = new System.Drawing.Point(20, 10);
            this.panelNodes.Name = "panelNodes";
            this.panelNodes.Size = new System.Drawing.Size(700, 64);
            // 
            // panelCheck
            // 
            this.panelCheck.Controls.Add(this.btnCheckTenderFile);
            this.panelCheck.Controls.Add(this.btnImportBidFile);
            this.panelCheck.Controls.Add(this.btnExportBidFile);
            this.panelCheck.Controls.Add(this.btnSpecialService);
            this.panelCheck.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelCheck.Location = new System.Drawing.Point(0, 0);
            this.panelCheck.Name = "panelCheck";
            this.panelCheck.Size = new System.Drawing.Size(390, 40);
            // 
            // btnCheckTenderFile
            // 
            this.btnCheckTenderFile.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnCheckTenderFile.Location = new System.Drawing.Point(10, 4);
            this.btnCheckTenderFile.Name = "btnCheckTenderFile";
            this.btnCheckTenderFile.Size = new System.Drawing.Size(96, 32);
            this.btnCheckTenderFile.Text = "招标文件";
            this.btnCheckTenderFile.Click += new System.EventHandler(this.btnCheckTenderFile_Click);
            // 
            // btnImportBidFile
            // 
            this.btnImportBidFile.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnImportBidFile.Location = new System.Drawing.Point(112, 4);
            this.btnImportBidFile.Name = "btnImportBidFile";
            this.btnImportBidFile.Size = new System.Drawing.Size(80, 32);
            this.btnImportBidFile.Text = "导入";
            this.btnImportBidFile.Click += new System.EventHandler(this.btnImportBidFile_Click);
            // 
            // btnExportBidFile
            // 
            this.btnExportBidFile.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnExportBidFile.Location = new System.Drawing.Point(198, 4);
            this.btnExportBidFile.Name = "btnExportBidFile";
            this.btnExportBidFile.Size = new System.Drawing.Size(80, 32);
            this.btnExportBidFile.Text = "导出";
            this.btnExportBidFile.Click += new System.EventHandler(this.btnExportBidFile_Click);
            // 
            // btnSpecialService
            // 
            this.btnSpecialService.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnSpecialService.Location = new System.Drawing.Point(284, 4);
            this.btnSpecialService.Name = "btnSpecialService";
            this.btnSpecialService.Size = new System.Drawing.Size(96, 32);
            this.btnSpecialService.Text = "特殊服务";
            this.btnSpecialService.Click += new System.EventHandler(this.btnSpecialService_Click);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.plButtonList);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(0, 746);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1200, 54);
            // 
            // plButtonList
            // 
            this.plButtonList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plButtonList.Name = "plButtonList";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panelContent);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 174);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1200, 572);
            // 
            // panelContent
            // 
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.Name = "panelContent";
            // 
            // ucMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel1);
            this.Name = "ucMain";
            this.Size = new System.Drawing.Size(1200, 800);
            this.Load += new System.EventHandler(this.ucMain_Load);
            this.VisibleChanged += new System.EventHandler(this.ucMain_VisibleChanged);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panelCheck.ResumeLayout(false);
            this.panelCountDown.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageClock)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private BridaLin.Base.Utility.ImageButton btnToHomepage;
        private BridaLin.Base.Utility.ImageButton btnSpecialService;
        private BridaLin.Base.Utility.ImageButton btnEditFile;
        private BridaLin.Base.Utility.ImageButton btnImportFile;
        private BridaLin.Base.Utility.ImageButton btnExportFile;
        private BridaLin.Base.Utility.ImageButton btnSaveFileTolocal;
        private BridaLin.Base.Utility.ImageButton btnPrint;
        private BridaLin.Base.Utility.ImageButton btnCreatePDFFile;
        private BridaLin.Base.Utility.ImageButton btnGoToSealFile;
        private BridaLin.Base.Utility.ImageButton btnGoPreviewFile;
    }
}
