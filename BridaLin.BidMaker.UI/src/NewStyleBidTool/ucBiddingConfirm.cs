/*
 * Lays out a title strip docked on top over a banded grid that fills the rest, with column headers
 * off so band captions act as headers. Each visible band holds one read-only bound column, and the
 * last holds the reply link.
 */
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using System;
using System.Drawing;
using System.Windows.Forms;


namespace BridaLin.BidMaker.UI.NewStyleBidTool
{
    /// <summary>
    /// A WinForms user control that only builds its layout: the constructor calls
    /// InitializeComponent, which creates the child controls, grid bands and columns and wires them
    /// together, and Dispose releases the components container before the base control. No data is
    /// bound here; the columns read ReplyStatus, ReplyEndTime, CreateTime, OfferUnit and Title from
    /// whatever data source is later set on gridControl2.
    /// </summary>
    public class ucBiddingConfirm : UserControl
    {
        /// <summary>
        /// Starts hidden inside the title strip, placed at x 130 so it sits after label2.
        /// </summary>
        private Label label1;
        private PictureBox pictureBox2;
        private Panel panel5;
        private Label label2;
        private Panel panel2;
        private RepositoryItemMyHyperLinkEdit btnAddAttachment;
        private RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit5;
        private RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit4;
        private RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit3;
        private BandedGridColumn bgcReplyStatus;
        private RepositoryItemMyHyperLinkEdit btnReply;
        /// <summary>
        /// No FieldName is set, so each cell's value is null and the link editor shows its NullText
        /// as the link label.
        /// </summary>
        private BandedGridColumn clmnReply;
        private BandedGridColumn bgcReplyEndTime;
        /// <summary>
        /// Like bgcReplyEndTime, shows DateTime values in the yyyy-MM-dd HH:mm:ss format.
        /// </summary>
        private BandedGridColumn bgcCreateTime;
        private BandedGridColumn bgcQuoteUnit;
        private BandedGridColumn bgcTitle;
        /// <summary>
        /// Focused rows keep a white background, so only selected rows get a coloured one.
        /// </summary>
        private BandedGridView bandedGridView2;
        private GridControl gridControl2;
        /// <summary>
        /// Added to panel3 before the grid, so it sits above the grid when shown.
        /// </summary>
        private Label label3;
        private Panel panel1;
        private Panel panel3;
        /// <summary>
        /// Band widths repeat their column's width where one is set, for example 99 for gridBand5
        /// and bgcTitle.
        /// </summary>
        private GridBand gridBand5;
        private GridBand gridBand6;
        /// <summary>
        /// Holds no column and has VisibleIndex -1, so it takes no width.
        /// </summary>
        private GridBand gridBand7;
        private GridBand gridBand1;
        private GridBand gridBand3;
        private GridBand gridBand2;
        private GridBand gridBand8;
        private System.ComponentModel.IContainer components = null;

        #region 构造函数
        public ucBiddingConfirm()
        {
            InitializeComponent();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The container is released only on the disposing path and only if it exists. On the
            // finalizer path, only the base call runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docking runs in reverse add order, so the top strip takes 33 pixels first and panel3
        /// fills the remaining 500.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.pictureBox2 = new PictureBox();
            this.panel5 = new Panel();
            this.label2 = new Label();
            this.panel2 = new Panel();
            this.btnAddAttachment = new RepositoryItemMyHyperLinkEdit();
            this.repositoryItemHyperLinkEdit5 = new RepositoryItemHyperLinkEdit();
            this.repositoryItemHyperLinkEdit4 = new RepositoryItemHyperLinkEdit();
            this.repositoryItemHyperLinkEdit3 = new RepositoryItemHyperLinkEdit();
            this.bgcReplyStatus = new BandedGridColumn();
            this.btnReply = new RepositoryItemMyHyperLinkEdit();
            this.clmnReply = new BandedGridColumn();
            this.bgcReplyEndTime = new BandedGridColumn();
            this.bgcCreateTime = new BandedGridColumn();
            this.bgcQuoteUnit = new BandedGridColumn();
            this.bgcTitle = new BandedGridColumn();
            this.bandedGridView2 = new BandedGridView();
            this.gridControl2 = new GridControl();
            this.label3 = new Label();
            this.panel1 = new Panel();
            this.panel3 = new Panel();
            this.gridBand5 = new GridBand();
            this.gridBand6 = new GridBand();
            this.gridBand7 = new GridBand();
            this.gridBand1 = new GridBand();
            this.gridBand3 = new GridBand();
            this.gridBand2 = new GridBand();
            this.gridBand8 = new GridBand();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel5.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddAttachment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnReply)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.FromArgb(255, 102, 0);
            this.label1.Location = new Point(130, 7);
            this.label1.Name = "label1";
            this.label1.Size = new Size(556, 17);
            this.label1.TabIndex = 2;
            this.label1.Text = "(报价结束后，请确认最终报价结果，否则名次可能无效，且影响企业投标信用，投标人将自行承担责任)";
            this.label1.Visible = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = Properties.Resources.blueLine;
            this.pictureBox2.Location = new Point(0, 7);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(2, 17);
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.TabStop = false;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label1);
            this.panel5.Controls.Add(this.label2);
            this.panel5.Controls.Add(this.pictureBox2);
            this.panel5.Dock = DockStyle.Fill;
            this.panel5.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.panel5.Location = new Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(878, 33);
            this.panel5.TabIndex = 9;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.label2.Location = new Point(3, 6);
            this.label2.Name = "label2";
            this.label2.Size = new Size(129, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "确定竞价报价回复";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(878, 33);
            this.panel2.TabIndex = 0;
            // 
            // btnAddAttachment
            // 
            this.btnAddAttachment.AutoHeight = false;
            this.btnAddAttachment.Caption = "添加附件";
            this.btnAddAttachment.Name = "btnAddAttachment";
            this.btnAddAttachment.NullText = "添加附件";
            // 
            // repositoryItemHyperLinkEdit5
            // 
            this.repositoryItemHyperLinkEdit5.Appearance.Options.UseTextOptions = true;
            this.repositoryItemHyperLinkEdit5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repositoryItemHyperLinkEdit5.AutoHeight = false;
            this.repositoryItemHyperLinkEdit5.Caption = "查看回执单";
            this.repositoryItemHyperLinkEdit5.Name = "repositoryItemHyperLinkEdit5";
            this.repositoryItemHyperLinkEdit5.NullText = "查看回执单";
            // 
            // repositoryItemHyperLinkEdit4
            // 
            this.repositoryItemHyperLinkEdit4.Appearance.Options.UseTextOptions = true;
            this.repositoryItemHyperLinkEdit4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repositoryItemHyperLinkEdit4.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.repositoryItemHyperLinkEdit4.AutoHeight = false;
            this.repositoryItemHyperLinkEdit4.Caption = "递交";
            this.repositoryItemHyperLinkEdit4.Name = "repositoryItemHyperLinkEdit4";
            this.repositoryItemHyperLinkEdit4.NullText = "递交";
            // 
            // repositoryItemHyperLinkEdit3
            // 
            this.repositoryItemHyperLinkEdit3.Appearance.Options.UseTextOptions = true;
            this.repositoryItemHyperLinkEdit3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repositoryItemHyperLinkEdit3.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.repositoryItemHyperLinkEdit3.AppearanceReadOnly.Options.UseTextOptions = true;
            this.repositoryItemHyperLinkEdit3.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repositoryItemHyperLinkEdit3.AutoHeight = false;
            this.repositoryItemHyperLinkEdit3.Caption = "撤回";
            this.repositoryItemHyperLinkEdit3.Name = "repositoryItemHyperLinkEdit3";
            this.repositoryItemHyperLinkEdit3.NullText = "撤回";
            // 
            // bgcReplyStatus
            // 
            this.bgcReplyStatus.AppearanceCell.Options.UseTextOptions = true;
            this.bgcReplyStatus.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bgcReplyStatus.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.bgcReplyStatus.AppearanceHeader.Options.UseTextOptions = true;
            this.bgcReplyStatus.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bgcReplyStatus.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.bgcReplyStatus.Caption = "确认状态";
            this.bgcReplyStatus.FieldName = "ReplyStatus";
            this.bgcReplyStatus.Name = "bgcReplyStatus";
            this.bgcReplyStatus.OptionsColumn.AllowEdit = false;
            this.bgcReplyStatus.Visible = true;
            // 
            // btnReply
            // 
            this.btnReply.AutoHeight = false;
            this.btnReply.Caption = "回复";
            this.btnReply.LinkColor = Color.FromArgb(46, 131, 255);
            this.btnReply.Name = "btnReply";
            this.btnReply.NullText = "回复";
            // 
            // clmnReply
            // 
            this.clmnReply.AppearanceCell.Options.UseTextOptions = true;
            this.clmnReply.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.clmnReply.AppearanceHeader.Options.UseTextOptions = true;
            this.clmnReply.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.clmnReply.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.clmnReply.Caption = "确认";
            this.clmnReply.ColumnEdit = this.btnReply;
            this.clmnReply.Name = "clmnReply";
            this.clmnReply.Visible = true;
            this.clmnReply.Width = 152;
            // 
            // bgcReplyEndTime
            // 
            this.bgcReplyEndTime.AppearanceCell.Options.UseTextOptions = true;
            this.bgcReplyEndTime.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bgcReplyEndTime.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.bgcReplyEndTime.AppearanceHeader.Options.UseTextOptions = true;
            this.bgcReplyEndTime.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bgcReplyEndTime.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.bgcReplyEndTime.Caption = "报价确认截至时间";
            this.bgcReplyEndTime.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.bgcReplyEndTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.bgcReplyEndTime.FieldName = "ReplyEndTime";
            this.bgcReplyEndTime.Name = "bgcReplyEndTime";
            this.bgcReplyEndTime.OptionsColumn.AllowEdit = false;
            this.bgcReplyEndTime.OptionsColumn.ReadOnly = true;
            this.bgcReplyEndTime.Visible = true;
            this.bgcReplyEndTime.Width = 132;
            // 
            // bgcCreateTime
            // 
            this.bgcCreateTime.AppearanceCell.Options.UseTextOptions = true;
            this.bgcCreateTime.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bgcCreateTime.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.bgcCreateTime.AppearanceHeader.Options.UseTextOptions = true;
            this.bgcCreateTime.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bgcCreateTime.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.bgcCreateTime.Caption = "报价确认开始时间";
            this.bgcCreateTime.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.bgcCreateTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.bgcCreateTime.FieldName = "CreateTime";
            this.bgcCreateTime.Name = "bgcCreateTime";
            this.bgcCreateTime.OptionsColumn.AllowEdit = false;
            this.bgcCreateTime.OptionsColumn.ReadOnly = true;
            this.bgcCreateTime.Visible = true;
            this.bgcCreateTime.Width = 154;
            // 
            // bgcQuoteUnit
            // 
            this.bgcQuoteUnit.AppearanceCell.Options.UseTextOptions = true;
            this.bgcQuoteUnit.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bgcQuoteUnit.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.bgcQuoteUnit.AppearanceHeader.Options.UseTextOptions = true;
            this.bgcQuoteUnit.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bgcQuoteUnit.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.bgcQuoteUnit.Caption = "报价单位";
            this.bgcQuoteUnit.FieldName = "OfferUnit";
            this.bgcQuoteUnit.Name = "bgcQuoteUnit";
            this.bgcQuoteUnit.OptionsColumn.AllowEdit = false;
            this.bgcQuoteUnit.OptionsColumn.ReadOnly = true;
            this.bgcQuoteUnit.Visible = true;
            this.bgcQuoteUnit.Width = 137;
            // 
            // bgcTitle
            // 
            this.bgcTitle.AppearanceCell.Options.UseTextOptions = true;
            this.bgcTitle.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bgcTitle.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.bgcTitle.AppearanceHeader.Options.UseTextOptions = true;
            this.bgcTitle.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bgcTitle.Caption = "最终报价";
            this.bgcTitle.FieldName = "Title";
            this.bgcTitle.Name = "bgcTitle";
            this.bgcTitle.OptionsColumn.AllowEdit = false;
            this.bgcTitle.OptionsColumn.ReadOnly = true;
            this.bgcTitle.Visible = true;
            this.bgcTitle.Width = 99;
            // 
            // bandedGridView2
            // 
            this.bandedGridView2.Appearance.BandPanel.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.bandedGridView2.Appearance.BandPanel.Options.UseFont = true;
            this.bandedGridView2.Appearance.FocusedRow.BackColor = Color.White;
            this.bandedGridView2.Appearance.FocusedRow.BackColor2 = Color.White;
            this.bandedGridView2.Appearance.FocusedRow.BorderColor = Color.White;
            this.bandedGridView2.Appearance.FocusedRow.Options.UseBackColor = true;
            this.bandedGridView2.Appearance.FocusedRow.Options.UseBorderColor = true;
            this.bandedGridView2.Appearance.GroupPanel.BackColor = Color.White;
            this.bandedGridView2.Appearance.GroupPanel.BackColor2 = Color.White;
            this.bandedGridView2.Appearance.GroupPanel.BorderColor = Color.White;
            this.bandedGridView2.Appearance.GroupPanel.FontStyleDelta = FontStyle.Bold;
            this.bandedGridView2.Appearance.GroupPanel.ForeColor = Color.DodgerBlue;
            this.bandedGridView2.Appearance.GroupPanel.Options.UseBackColor = true;
            this.bandedGridView2.Appearance.GroupPanel.Options.UseBorderColor = true;
            this.bandedGridView2.Appearance.GroupPanel.Options.UseFont = true;
            this.bandedGridView2.Appearance.GroupPanel.Options.UseForeColor = true;
            this.bandedGridView2.Appearance.Row.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.bandedGridView2.Appearance.Row.Options.UseFont = true;
            this.bandedGridView2.Appearance.SelectedRow.BackColor = Color.FromArgb(255, 192, 128);
            this.bandedGridView2.Appearance.SelectedRow.BackColor2 = Color.FromArgb(255, 192, 128);
            this.bandedGridView2.Appearance.SelectedRow.BorderColor = Color.FromArgb(255, 192, 128);
            this.bandedGridView2.Appearance.SelectedRow.Options.UseBackColor = true;
            this.bandedGridView2.Appearance.SelectedRow.Options.UseBorderColor = true;
            this.bandedGridView2.BandPanelRowHeight = 33;
            this.bandedGridView2.Bands.AddRange(new GridBand[] {
            this.gridBand5,
            this.gridBand6,
            this.gridBand7,
            this.gridBand1,
            this.gridBand3,
            this.gridBand2,
            this.gridBand8});
            this.bandedGridView2.ColumnPanelRowHeight = 30;
            this.bandedGridView2.Columns.AddRange(new BandedGridColumn[] {
            this.bgcTitle,
            this.bgcQuoteUnit,
            this.bgcCreateTime,
            this.bgcReplyEndTime,
            this.clmnReply,
            this.bgcReplyStatus});
            this.bandedGridView2.DetailHeight = 50;
            this.bandedGridView2.FixedLineWidth = 1;
            this.bandedGridView2.GridControl = this.gridControl2;
            this.bandedGridView2.GroupPanelText = "文件递交记录表";
            this.bandedGridView2.IndicatorWidth = 40;
            this.bandedGridView2.Name = "bandedGridView2";
            this.bandedGridView2.OptionsMenu.EnableGroupPanelMenu = false;
            this.bandedGridView2.OptionsMenu.ShowConditionalFormattingItem = true;
            this.bandedGridView2.OptionsView.RowAutoHeight = true;
            this.bandedGridView2.OptionsView.ShowColumnHeaders = false;
            this.bandedGridView2.OptionsView.ShowDetailButtons = false;
            this.bandedGridView2.OptionsView.ShowGroupPanel = false;
            this.bandedGridView2.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.bandedGridView2.RowHeight = 30;
            this.bandedGridView2.ViewCaption = "wsf w";
            this.bandedGridView2.ViewCaptionHeight = 30;
            // 
            // gridControl2
            // 
            this.gridControl2.Dock = DockStyle.Fill;
            this.gridControl2.Location = new Point(0, 0);
            this.gridControl2.MainView = this.bandedGridView2;
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.RepositoryItems.AddRange(new RepositoryItem[] {
            this.repositoryItemHyperLinkEdit3,
            this.repositoryItemHyperLinkEdit4,
            this.repositoryItemHyperLinkEdit5,
            this.btnReply,
            this.btnAddAttachment});
            this.gridControl2.Size = new Size(878, 500);
            this.gridControl2.TabIndex = 10;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bandedGridView2});
            // 
            // label3
            // 
            this.label3.BackColor = Color.White;
            this.label3.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.label3.Location = new Point(0, 94);
            this.label3.Name = "label3";
            this.label3.Size = new Size(875, 34);
            this.label3.TabIndex = 11;
            this.label3.Text = "暂无竞价报价记录";
            this.label3.TextAlign = ContentAlignment.MiddleCenter;
            this.label3.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(878, 533);
            this.panel1.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.BackColor = Color.White;
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.gridControl2);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(0, 33);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(878, 500);
            this.panel3.TabIndex = 1;
            // 
            // gridBand5
            // 
            this.gridBand5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand5.Caption = "最终报价";
            this.gridBand5.Columns.Add(this.bgcTitle);
            this.gridBand5.Name = "gridBand5";
            this.gridBand5.VisibleIndex = 0;
            this.gridBand5.Width = 99;
            // 
            // gridBand6
            // 
            this.gridBand6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand6.Caption = "报价单位";
            this.gridBand6.Columns.Add(this.bgcQuoteUnit);
            this.gridBand6.Name = "gridBand6";
            this.gridBand6.VisibleIndex = 1;
            this.gridBand6.Width = 137;
            // 
            // gridBand7
            // 
            this.gridBand7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand7.Caption = "回复递交时间";
            this.gridBand7.Name = "gridBand7";
            this.gridBand7.Visible = false;
            this.gridBand7.VisibleIndex = -1;
            this.gridBand7.Width = 152;
            // 
            // gridBand1
            // 
            this.gridBand1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand1.Caption = "报价确认开始时间";
            this.gridBand1.Columns.Add(this.bgcCreateTime);
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.VisibleIndex = 2;
            this.gridBand1.Width = 154;
            // 
            // gridBand3
            // 
            this.gridBand3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand3.Caption = "报价确认截至时间";
            this.gridBand3.Columns.Add(this.bgcReplyEndTime);
            this.gridBand3.Name = "gridBand3";
            this.gridBand3.VisibleIndex = 3;
            this.gridBand3.Width = 132;
            // 
            // gridBand2
            // 
            this.gridBand2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand2.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gridBand2.Caption = "确认状态";
            this.gridBand2.Columns.Add(this.bgcReplyStatus);
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.VisibleIndex = 4;
            this.gridBand2.Width = 75;
            // 
            // gridBand8
            // 
            this.gridBand8.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand8.Caption = "操作";
            this.gridBand8.Columns.Add(this.clmnReply);
            this.gridBand8.Name = "gridBand8";
            this.gridBand8.VisibleIndex = 5;
            this.gridBand8.Width = 152;
            // 
            // ucBiddingConfirm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "ucBiddingConfirm";
            this.Size = new Size(878, 533);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnAddAttachment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnReply)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
