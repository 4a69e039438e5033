namespace BridaLin.BidMaker.UI
{
    partial class ucNewCheckOpenResult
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

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.gridAnnounce = new DevExpress.XtraGrid.GridControl();
            this.gdViewAnnounce = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panel8 = new System.Windows.Forms.Panel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.lblOpenresultTitle = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.gridBidderList = new DevExpress.XtraGrid.GridControl();
            this.gridView6 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.BidderName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.UploadDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.UpLoadTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcFileRejectionStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lblEvalResult = new System.Windows.Forms.Label();
            this.btnCKXS = new BridaLin.Base.Utility.SubmitButton();
            this.panel11 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnGoEvalBid = new BridaLin.Base.Utility.GoNextButton();
            this.btngoDecrypt = new BridaLin.Base.Utility.GoNextButton();
            this.btnSave = new BridaLin.Base.Utility.SubmitButton();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridAnnounce)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdViewAnnounce)).BeginInit();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.panel7.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridBidderList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView6)).BeginInit();
            this.panel6.SuspendLayout();
            this.panel11.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(846, 526);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(846, 526);
            this.panel2.TabIndex = 43;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.tableLayoutPanel1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(846, 526);
            this.panel3.TabIndex = 7;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.panel9, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel7, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(846, 526);
            this.tableLayoutPanel1.TabIndex = 47;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.gridAnnounce);
            this.panel9.Controls.Add(this.panel8);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Location = new System.Drawing.Point(3, 266);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(840, 257);
            this.panel9.TabIndex = 49;
            // 
            // gridAnnounce
            // 
            this.gridAnnounce.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridAnnounce.Location = new System.Drawing.Point(0, 30);
            this.gridAnnounce.MainView = this.gdViewAnnounce;
            this.gridAnnounce.Name = "gridAnnounce";
            this.gridAnnounce.Size = new System.Drawing.Size(840, 227);
            this.gridAnnounce.TabIndex = 47;
            this.gridAnnounce.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gdViewAnnounce});
            // 
            // gdViewAnnounce
            // 
            this.gdViewAnnounce.Appearance.FocusedRow.BackColor = System.Drawing.Color.White;
            this.gdViewAnnounce.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.White;
            this.gdViewAnnounce.Appearance.FocusedRow.BorderColor = System.Drawing.Color.White;
            this.gdViewAnnounce.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gdViewAnnounce.Appearance.FocusedRow.Options.UseBorderColor = true;
            this.gdViewAnnounce.Appearance.GroupPanel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.gdViewAnnounce.Appearance.GroupPanel.ForeColor = System.Drawing.Color.DodgerBlue;
            this.gdViewAnnounce.Appearance.GroupPanel.Options.UseFont = true;
            this.gdViewAnnounce.Appearance.GroupPanel.Options.UseForeColor = true;
            this.gdViewAnnounce.Appearance.HeaderPanel.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gdViewAnnounce.Appearance.HeaderPanel.Options.UseFont = true;
            this.gdViewAnnounce.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gdViewAnnounce.Appearance.Row.Options.UseFont = true;
            this.gdViewAnnounce.ColumnPanelRowHeight = 33;
            this.gdViewAnnounce.GridControl = this.gridAnnounce;
            this.gdViewAnnounce.GroupPanelText = "唱标结果";
            this.gdViewAnnounce.Name = "gdViewAnnounce";
            this.gdViewAnnounce.OptionsBehavior.Editable = false;
            this.gdViewAnnounce.OptionsCustomization.AllowQuickHideColumns = false;
            this.gdViewAnnounce.OptionsView.ShowGroupPanel = false;
            this.gdViewAnnounce.RowHeight = 30;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.pictureBox3);
            this.panel8.Controls.Add(this.lblOpenresultTitle);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(0, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(840, 30);
            this.panel8.TabIndex = 43;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::BridaLin.BidMaker.UI.Properties.Resources.blueLine;
            this.pictureBox3.Location = new System.Drawing.Point(3, 7);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(2, 17);
            this.pictureBox3.TabIndex = 41;
            this.pictureBox3.TabStop = false;
            // 
            // lblOpenresultTitle
            // 
            this.lblOpenresultTitle.AutoSize = true;
            this.lblOpenresultTitle.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblOpenresultTitle.Location = new System.Drawing.Point(7, 5);
            this.lblOpenresultTitle.Name = "lblOpenresultTitle";
            this.lblOpenresultTitle.Size = new System.Drawing.Size(69, 20);
            this.lblOpenresultTitle.TabIndex = 40;
            this.lblOpenresultTitle.Text = "开标结果";
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panel7.Controls.Add(this.panel4);
            this.panel7.Controls.Add(this.panel6);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(3, 3);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(840, 257);
            this.panel7.TabIndex = 48;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.Controls.Add(this.panel10);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 34);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(840, 223);
            this.panel4.TabIndex = 45;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.gridBidderList);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel10.Location = new System.Drawing.Point(0, 0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(840, 223);
            this.panel10.TabIndex = 0;
            // 
            // gridBidderList
            // 
            this.gridBidderList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridBidderList.Location = new System.Drawing.Point(0, 0);
            this.gridBidderList.MainView = this.gridView6;
            this.gridBidderList.Name = "gridBidderList";
            this.gridBidderList.Size = new System.Drawing.Size(840, 223);
            this.gridBidderList.TabIndex = 1;
            this.gridBidderList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView6});
            // 
            // gridView6
            // 
            this.gridView6.Appearance.FocusedRow.BackColor = System.Drawing.Color.White;
            this.gridView6.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.White;
            this.gridView6.Appearance.FocusedRow.BorderColor = System.Drawing.Color.White;
            this.gridView6.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridView6.Appearance.FocusedRow.Options.UseBorderColor = true;
            this.gridView6.Appearance.HeaderPanel.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridView6.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridView6.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gridView6.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridView6.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridView6.Appearance.Row.Options.UseFont = true;
            this.gridView6.Appearance.Row.Options.UseTextOptions = true;
            this.gridView6.Appearance.Row.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridView6.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.gridView6.Appearance.SelectedRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.gridView6.Appearance.SelectedRow.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.gridView6.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridView6.Appearance.SelectedRow.Options.UseBorderColor = true;
            this.gridView6.ColumnPanelRowHeight = 33;
            this.gridView6.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.BidderName,
            this.UploadDescription,
            this.UpLoadTime,
            this.gridColumn5,
            this.gcFileRejectionStatus});
            this.gridView6.GridControl = this.gridBidderList;
            this.gridView6.Name = "gridView6";
            this.gridView6.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView6.OptionsView.ShowGroupPanel = false;
            this.gridView6.RowHeight = 30;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "序号";
            this.gridColumn1.FieldName = "SortNumber";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 91;
            // 
            // BidderName
            // 
            this.BidderName.AppearanceCell.Options.UseTextOptions = true;
            this.BidderName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.BidderName.AppearanceHeader.Options.UseTextOptions = true;
            this.BidderName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.BidderName.Caption = "投标人";
            this.BidderName.FieldName = "BidderName";
            this.BidderName.Name = "BidderName";
            this.BidderName.OptionsColumn.AllowEdit = false;
            this.BidderName.Visible = true;
            this.BidderName.VisibleIndex = 1;
            this.BidderName.Width = 222;
            // 
            // UploadDescription
            // 
            this.UploadDescription.Caption = "投标文件递交情况";
            this.UploadDescription.FieldName = "UploadDescription";
            this.UploadDescription.Name = "UploadDescription";
            this.UploadDescription.OptionsColumn.AllowEdit = false;
            this.UploadDescription.OptionsColumn.FixedWidth = true;
            this.UploadDescription.Visible = true;
            this.UploadDescription.VisibleIndex = 2;
            this.UploadDescription.Width = 160;
            // 
            // UpLoadTime
            // 
            this.UpLoadTime.Caption = "投标文件递交时间";
            this.UpLoadTime.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.UpLoadTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.UpLoadTime.FieldName = "UpLoadTime";
            this.UpLoadTime.Name = "UpLoadTime";
            this.UpLoadTime.OptionsColumn.AllowEdit = false;
            this.UpLoadTime.OptionsColumn.FixedWidth = true;
            this.UpLoadTime.Visible = true;
            this.UpLoadTime.VisibleIndex = 3;
            this.UpLoadTime.Width = 173;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "签到情况";
            this.gridColumn5.FieldName = "IssignDescription";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.AllowEdit = false;
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            this.gridColumn5.Width = 129;
            // 
            // gcFileRejectionStatus
            // 
            this.gcFileRejectionStatus.Caption = "文件状态";
            this.gcFileRejectionStatus.FieldName = "IsRejection";
            this.gcFileRejectionStatus.Name = "gcFileRejectionStatus";
            this.gcFileRejectionStatus.OptionsColumn.AllowEdit = false;
            this.gcFileRejectionStatus.OptionsColumn.FixedWidth = true;
            this.gcFileRejectionStatus.Visible = true;
            this.gcFileRejectionStatus.VisibleIndex = 5;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.White;
            this.panel6.Controls.Add(this.lblEvalResult);
            this.panel6.Controls.Add(this.btnCKXS);
            this.panel6.Controls.Add(this.panel11);
            this.panel6.Controls.Add(this.pictureBox2);
            this.panel6.Controls.Add(this.label2);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(840, 34);
            this.panel6.TabIndex = 44;
            // 
            // lblEvalResult
            // 
            this.lblEvalResult.AutoSize = true;
            this.lblEvalResult.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblEvalResult.ForeColor = System.Drawing.Color.Red;
            this.lblEvalResult.Location = new System.Drawing.Point(127, 6);
            this.lblEvalResult.Name = "lblEvalResult";
            this.lblEvalResult.Size = new System.Drawing.Size(84, 20);
            this.lblEvalResult.TabIndex = 44;
            this.lblEvalResult.Text = "评标进行中";
            this.lblEvalResult.Visible = false;
            // 
            // btnCKXS
            // 
            this.btnCKXS.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnCKXS.BaseColor = System.Drawing.Color.Transparent;
            this.btnCKXS.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(131)))), ((int)(((byte)(255)))));
            this.btnCKXS.Location = new System.Drawing.Point(230, 6);
            this.btnCKXS.Name = "btnCKXS";
            this.btnCKXS.Size = new System.Drawing.Size(110, 23);
            this.btnCKXS.TabIndex = 42;
            this.btnCKXS.Text = "查看系数";
            this.btnCKXS.UseVisualStyleBackColor = true;
            this.btnCKXS.Visible = false;
            this.btnCKXS.Click += new System.EventHandler(this.btnCKXS_Click);
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.flowLayoutPanel1);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel11.Location = new System.Drawing.Point(501, 0);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(339, 34);
            this.panel11.TabIndex = 43;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnGoEvalBid);
            this.flowLayoutPanel1.Controls.Add(this.btngoDecrypt);
            this.flowLayoutPanel1.Controls.Add(this.btnSave);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(26, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(313, 34);
            this.flowLayoutPanel1.TabIndex = 41;
            // 
            // btnGoEvalBid
            // 
            this.btnGoEvalBid.BaseColor = System.Drawing.Color.Transparent;
            this.btnGoEvalBid.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(104)))), ((int)(((byte)(3)))));
            this.btnGoEvalBid.Location = new System.Drawing.Point(230, 3);
            this.btnGoEvalBid.Name = "btnGoEvalBid";
            this.btnGoEvalBid.Size = new System.Drawing.Size(80, 23);
            this.btnGoEvalBid.TabIndex = 41;
            this.btnGoEvalBid.Text = "去询标";
            this.btnGoEvalBid.UseVisualStyleBackColor = true;
            this.btnGoEvalBid.Visible = false;
            this.btnGoEvalBid.Click += new System.EventHandler(this.GoNextPage);
            // 
            // btngoDecrypt
            // 
            this.btngoDecrypt.BaseColor = System.Drawing.Color.Transparent;
            this.btngoDecrypt.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(104)))), ((int)(((byte)(3)))));
            this.btngoDecrypt.Location = new System.Drawing.Point(126, 3);
            this.btngoDecrypt.Name = "btngoDecrypt";
            this.btngoDecrypt.Size = new System.Drawing.Size(98, 23);
            this.btngoDecrypt.TabIndex = 42;
            this.btngoDecrypt.Text = "去解密商务标";
            this.btngoDecrypt.UseVisualStyleBackColor = true;
            this.btngoDecrypt.Click += new System.EventHandler(this.GoNextPage);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnSave.BaseColor = System.Drawing.Color.Transparent;
            this.btnSave.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(131)))), ((int)(((byte)(255)))));
            this.btnSave.Location = new System.Drawing.Point(10, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(110, 23);
            this.btnSave.TabIndex = 40;
            this.btnSave.Text = "确认结果";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::BridaLin.BidMaker.UI.Properties.Resources.blueLine;
            this.pictureBox2.Location = new System.Drawing.Point(3, 7);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(2, 17);
            this.pictureBox2.TabIndex = 41;
            this.pictureBox2.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(7, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(114, 20);
            this.label2.TabIndex = 40;
            this.label2.Text = "投标人签到情况";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(846, 526);
            this.label1.TabIndex = 1;
            this.label1.Text = "签到后才能查看开标数据";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gridView3
            // 
            this.gridView3.Name = "gridView3";
            // 
            // gridView4
            // 
            this.gridView4.Name = "gridView4";
            // 
            // ucNewCheckOpenResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "ucNewCheckOpenResult";
            this.Size = new System.Drawing.Size(846, 526);
            this.Load += new System.EventHandler(this.ucNewCheckOpenResult_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridAnnounce)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdViewAnnounce)).EndInit();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.panel7.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridBidderList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView6)).EndInit();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label lblOpenresultTitle;
        private System.Windows.Forms.Panel panel7;
        private DevExpress.XtraGrid.GridControl gridAnnounce;
        private DevExpress.XtraGrid.Views.Grid.GridView gdViewAnnounce;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel10;
        private DevExpress.XtraGrid.GridControl gridBidderList;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn BidderName;
        private DevExpress.XtraGrid.Columns.GridColumn UploadDescription;
        private DevExpress.XtraGrid.Columns.GridColumn UpLoadTime;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private BridaLin.Base.Utility.SubmitButton btnSave;
        private BridaLin.Base.Utility.GoNextButton btnGoEvalBid;
        private BridaLin.Base.Utility.GoNextButton btngoDecrypt;
        private BridaLin.Base.Utility.SubmitButton btnCKXS;
        private DevExpress.XtraGrid.Columns.GridColumn gcFileRejectionStatus;
        private System.Windows.Forms.Label lblEvalResult;
    }
}
