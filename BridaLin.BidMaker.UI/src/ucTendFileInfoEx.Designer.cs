namespace BridaLin.BidMaker.UI
{
    partial class ucTendFileInfoEx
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucTendFileInfoEx));
            this.tpTendFile = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.AxHWPostil1 = new AxXSPDFComSDKEpLib.AxActiveX();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSave = new BridaLin.Base.Utility.SubmitButton();
            this.sTabControl1 = new CSharp.SkinControls.STabControl();
            this.tpProjectInfo = new System.Windows.Forms.TabPage();
            this.tpEvalMethod = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.ucLeftMenu = new ucLeftEx();
            this.tpAttachment = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.bandedGridView1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gbName = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gcName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gbDel = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gcDown = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemHyperLinkEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.gcOper = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.pnlHead = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlButton = new System.Windows.Forms.Panel();
            this.lblSaveAs = new System.Windows.Forms.Label();
            this.tpTendFile.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AxHWPostil1)).BeginInit();
            this.panel1.SuspendLayout();
            this.sTabControl1.SuspendLayout();
            this.tpEvalMethod.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tpAttachment.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.pnlHead.SuspendLayout();
            this.pnlButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // tpTendFile
            // 
            this.tpTendFile.Controls.Add(this.panel2);
            this.tpTendFile.Controls.Add(this.panel1);
            this.tpTendFile.Location = new System.Drawing.Point(4, 38);
            this.tpTendFile.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tpTendFile.Name = "tpTendFile";
            this.tpTendFile.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tpTendFile.Size = new System.Drawing.Size(1095, 594);
            this.tpTendFile.TabIndex = 0;
            this.tpTendFile.Text = "招标文件正文";
            this.tpTendFile.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.AxHWPostil1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(4, 45);
            this.panel2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1087, 545);
            this.panel2.TabIndex = 2;
            // 
            // AxHWPostil1
            // 
            this.AxHWPostil1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AxHWPostil1.Enabled = true;
            this.AxHWPostil1.Location = new System.Drawing.Point(0, 0);
            this.AxHWPostil1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.AxHWPostil1.Name = "AxHWPostil1";
            this.AxHWPostil1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("AxHWPostil1.OcxState")));
            this.AxHWPostil1.Size = new System.Drawing.Size(1087, 545);
            this.AxHWPostil1.TabIndex = 3;
            this.AxHWPostil1.AfterControlReady += new System.EventHandler(this.AxHWPostil1_AfterControlReady);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(4, 4);
            this.panel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1087, 41);
            this.panel1.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BaseColor = System.Drawing.Color.Transparent;
            this.btnSave.HoverColor = System.Drawing.Color.FromArgb(46, 131, 255);
            this.btnSave.Location = new System.Drawing.Point(935, 5);
            this.btnSave.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(128, 29);
            this.btnSave.TabIndex = 38;
            this.btnSave.Text = "导出招标文件";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnExportTendFile_Click);
            // 
            // sTabControl1
            // 
            this.sTabControl1.ArrowColor = System.Drawing.Color.FromArgb(0, 79, 125);
            this.sTabControl1.Controls.Add(this.tpTendFile);
            this.sTabControl1.Controls.Add(this.tpProjectInfo);
            this.sTabControl1.Controls.Add(this.tpEvalMethod);
            this.sTabControl1.Controls.Add(this.tpAttachment);
            this.sTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sTabControl1.ItemSize = new System.Drawing.Size(0, 34);
            this.sTabControl1.Location = new System.Drawing.Point(0, 0);
            this.sTabControl1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.sTabControl1.Name = "sTabControl1";
            this.sTabControl1.SelectedIndex = 0;
            this.sTabControl1.Size = new System.Drawing.Size(1103, 636);
            this.sTabControl1.TabIndex = 1;
            this.sTabControl1.SelectedIndexChanged += new System.EventHandler(this.sTabControl1_SelectedIndexChanged);
            // 
            // tpProjectInfo
            // 
            this.tpProjectInfo.AutoScroll = true;
            this.tpProjectInfo.Location = new System.Drawing.Point(4, 38);
            this.tpProjectInfo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tpProjectInfo.Name = "tpProjectInfo";
            this.tpProjectInfo.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tpProjectInfo.Size = new System.Drawing.Size(1095, 594);
            this.tpProjectInfo.TabIndex = 1;
            this.tpProjectInfo.Text = "项目基本信息";
            this.tpProjectInfo.UseVisualStyleBackColor = true;
            // 
            // tpEvalMethod
            // 
            this.tpEvalMethod.AutoScroll = true;
            this.tpEvalMethod.Controls.Add(this.splitContainer1);
            this.tpEvalMethod.Location = new System.Drawing.Point(4, 38);
            this.tpEvalMethod.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tpEvalMethod.Name = "tpEvalMethod";
            this.tpEvalMethod.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tpEvalMethod.Size = new System.Drawing.Size(1095, 594);
            this.tpEvalMethod.TabIndex = 2;
            this.tpEvalMethod.Text = "评标办法";
            this.tpEvalMethod.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(4, 4);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.ucLeftMenu);
            this.splitContainer1.Size = new System.Drawing.Size(1087, 586);
            this.splitContainer1.SplitterDistance = 157;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 0;
            // 
            // ucLeftMenu
            // 
            this.ucLeftMenu.AutoScroll = true;
            this.ucLeftMenu.BackColor = System.Drawing.Color.FromArgb(235, 245, 253);
            this.ucLeftMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucLeftMenu.Location = new System.Drawing.Point(0, 0);
            this.ucLeftMenu.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.ucLeftMenu.Name = "ucLeftMenu";
            this.ucLeftMenu.Size = new System.Drawing.Size(157, 586);
            this.ucLeftMenu.TabIndex = 0;
            // 
            // tpAttachment
            // 
            this.tpAttachment.Controls.Add(this.panel3);
            this.tpAttachment.Controls.Add(this.pnlHead);
            this.tpAttachment.Location = new System.Drawing.Point(4, 38);
            this.tpAttachment.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tpAttachment.Name = "tpAttachment";
            this.tpAttachment.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tpAttachment.Size = new System.Drawing.Size(1095, 594);
            this.tpAttachment.TabIndex = 3;
            this.tpAttachment.Text = "附件信息";
            this.tpAttachment.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.gridControl1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(4, 4);
            this.panel3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1087, 514);
            this.panel3.TabIndex = 3;
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.bandedGridView1;
            this.gridControl1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemHyperLinkEdit1,
            this.repositoryItemButtonEdit1,
            this.repositoryItemCheckEdit1});
            this.gridControl1.Size = new System.Drawing.Size(1087, 514);
            this.gridControl1.TabIndex = 1;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bandedGridView1});
            // 
            // bandedGridView1
            // 
            this.bandedGridView1.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gbName,
            this.gbDel});
            this.bandedGridView1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bandedGridView1.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.gcName,
            this.gcDown,
            this.gcOper});
            this.bandedGridView1.GridControl = this.gridControl1;
            this.bandedGridView1.Name = "bandedGridView1";
            this.bandedGridView1.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.bandedGridView1.OptionsView.ShowColumnHeaders = false;
            this.bandedGridView1.OptionsView.ShowGroupPanel = false;
            // 
            // gbName
            // 
            this.gbName.AppearanceHeader.Options.UseTextOptions = true;
            this.gbName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gbName.Caption = "文件名称";
            this.gbName.Columns.Add(this.gcName);
            this.gbName.Name = "gbName";
            this.gbName.VisibleIndex = 0;
            this.gbName.Width = 413;
            // 
            // gcName
            // 
            this.gcName.AppearanceCell.Options.UseTextOptions = true;
            this.gcName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcName.Caption = "文件名称";
            this.gcName.FieldName = "attName";
            this.gcName.Name = "gcName";
            this.gcName.OptionsColumn.AllowEdit = false;
            this.gcName.OptionsColumn.ShowCaption = false;
            this.gcName.Visible = true;
            this.gcName.Width = 413;
            // 
            // gbDel
            // 
            this.gbDel.AppearanceHeader.Options.UseTextOptions = true;
            this.gbDel.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gbDel.Caption = "操作";
            this.gbDel.Columns.Add(this.gcDown);
            this.gbDel.Columns.Add(this.gcOper);
            this.gbDel.Name = "gbDel";
            this.gbDel.VisibleIndex = 1;
            this.gbDel.Width = 258;
            // 
            // gcDown
            // 
            this.gcDown.AppearanceCell.Options.UseTextOptions = true;
            this.gcDown.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcDown.Caption = "下载";
            this.gcDown.ColumnEdit = this.repositoryItemHyperLinkEdit1;
            this.gcDown.Name = "gcDown";
            this.gcDown.OptionsColumn.ShowCaption = false;
            this.gcDown.Visible = true;
            this.gcDown.Width = 258;
            // 
            // repositoryItemHyperLinkEdit1
            // 
            this.repositoryItemHyperLinkEdit1.AutoHeight = false;
            this.repositoryItemHyperLinkEdit1.Name = "repositoryItemHyperLinkEdit1";
            this.repositoryItemHyperLinkEdit1.NullText = "下载";
            this.repositoryItemHyperLinkEdit1.Click += new System.EventHandler(this.repositoryItemHyperLinkEdit1_Click);
            // 
            // gcOper
            // 
            this.gcOper.AppearanceCell.Options.UseTextOptions = true;
            this.gcOper.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcOper.Caption = "操作";
            this.gcOper.ColumnEdit = this.repositoryItemButtonEdit1;
            this.gcOper.Name = "gcOper";
            this.gcOper.OptionsColumn.AllowEdit = false;
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.AutoHeight = false;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // pnlHead
            // 
            this.pnlHead.Controls.Add(this.label1);
            this.pnlHead.Controls.Add(this.pnlButton);
            this.pnlHead.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlHead.Location = new System.Drawing.Point(4, 518);
            this.pnlHead.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pnlHead.Name = "pnlHead";
            this.pnlHead.Size = new System.Drawing.Size(1087, 72);
            this.pnlHead.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label1.Location = new System.Drawing.Point(69, 19);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(332, 27);
            this.label1.TabIndex = 2;
            this.label1.Text = "请到阳光新能源平台下载项目其他附件！";
            // 
            // pnlButton
            // 
            this.pnlButton.Controls.Add(this.lblSaveAs);
            this.pnlButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlButton.Location = new System.Drawing.Point(774, 0);
            this.pnlButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Size = new System.Drawing.Size(313, 72);
            this.pnlButton.TabIndex = 1;
            // 
            // lblSaveAs
            // 
            this.lblSaveAs.AutoSize = true;
            this.lblSaveAs.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSaveAs.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblSaveAs.Location = new System.Drawing.Point(108, 19);
            this.lblSaveAs.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSaveAs.Name = "lblSaveAs";
            this.lblSaveAs.Size = new System.Drawing.Size(92, 27);
            this.lblSaveAs.TabIndex = 0;
            this.lblSaveAs.Text = "全部保存";
            this.lblSaveAs.Visible = false;
            // 
            // ucTendFileInfoEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.sTabControl1);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "ucTendFileInfoEx";
            this.Size = new System.Drawing.Size(1103, 636);
            this.tpTendFile.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.AxHWPostil1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.sTabControl1.ResumeLayout(false);
            this.tpEvalMethod.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tpAttachment.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.pnlHead.ResumeLayout(false);
            this.pnlHead.PerformLayout();
            this.pnlButton.ResumeLayout(false);
            this.pnlButton.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabPage tpTendFile;
        private CSharp.SkinControls.STabControl sTabControl1;
        private System.Windows.Forms.TabPage tpProjectInfo;
        private System.Windows.Forms.TabPage tpEvalMethod;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private ucLeftEx ucLeftMenu;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TabPage tpAttachment;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gcName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gcDown;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gcOper;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private System.Windows.Forms.Panel pnlHead;
        private System.Windows.Forms.Panel pnlButton;
        private System.Windows.Forms.Label lblSaveAs;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gbName;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gbDel;
        private System.Windows.Forms.Panel panel3;
        private AxXSPDFComSDKEpLib.AxActiveX AxHWPostil1;
        private BridaLin.Base.Utility.SubmitButton btnSave;
        private System.Windows.Forms.Label label1;
    }
}
