namespace BridaLin.BidMaker.UI
{
    partial class frmBidProjectFileClear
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBidProjectFileClear));
            this.mainMenu = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.btnReceive = new DevExpress.XtraBars.BarButtonItem();
            this.cmbBidder = new DevExpress.XtraBars.BarEditItem();
            this.cobBidder = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.cmbJoblist = new DevExpress.XtraBars.BarEditItem();
            this.cobJoblist = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.cmbItem = new DevExpress.XtraBars.BarEditItem();
            this.cobChapter = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.btnExport = new DevExpress.XtraBars.BarButtonItem();
            this.btnPrint = new DevExpress.XtraBars.BarButtonItem();
            this.btnContact = new DevExpress.XtraBars.BarButtonItem();
            this.btnHelpFile = new DevExpress.XtraBars.BarButtonItem();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            ((System.ComponentModel.ISupportInitialize)(this.mainMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cobBidder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cobJoblist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cobChapter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.AllowQuickCustomization = false;
            this.mainMenu.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1,
            this.bar2,
            this.bar3});
            this.mainMenu.DockControls.Add(this.barDockControlTop);
            this.mainMenu.DockControls.Add(this.barDockControlBottom);
            this.mainMenu.DockControls.Add(this.barDockControlLeft);
            this.mainMenu.DockControls.Add(this.barDockControlRight);
            this.mainMenu.Form = this;
            this.mainMenu.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnReceive,
            this.cmbBidder,
            this.cmbJoblist,
            this.cmbItem,
            this.btnExport,
            this.btnPrint,
            this.btnContact,
            this.btnHelpFile});
            this.mainMenu.MainMenu = this.bar2;
            this.mainMenu.MaxItemId = 8;
            this.mainMenu.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.cobBidder,
            this.cobJoblist,
            this.cobChapter});
            this.mainMenu.ShowScreenTipsInToolbars = false;
            this.mainMenu.ShowShortcutInScreenTips = false;
            this.mainMenu.StatusBar = this.bar3;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 1;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnReceive, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.cmbBidder),
            new DevExpress.XtraBars.LinkPersistInfo(this.cmbJoblist),
            new DevExpress.XtraBars.LinkPersistInfo(this.cmbItem),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnExport, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnPrint, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnContact, DevExpress.XtraBars.BarItemPaintStyle.Caption),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnHelpFile, DevExpress.XtraBars.BarItemPaintStyle.Caption)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.Text = "Tools";
            // 
            // btnReceive
            // 
            this.btnReceive.AllowRightClickInMenu = false;
            this.btnReceive.Caption = "接收投标XML文件";
            this.btnReceive.Id = 0;
            this.btnReceive.ImageUri.Uri = "Open";
            this.btnReceive.Name = "btnReceive";
            this.btnReceive.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnReceive_ItemClick);
            // 
            // cmbBidder
            // 
            this.cmbBidder.AllowRightClickInMenu = false;
            this.cmbBidder.Caption = "barEditItem1";
            this.cmbBidder.Edit = this.cobBidder;
            this.cmbBidder.Id = 1;
            this.cmbBidder.Name = "cmbBidder";
            this.cmbBidder.Width = 264;
            // 
            // cobBidder
            // 
            this.cobBidder.AutoHeight = false;
            this.cobBidder.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cobBidder.Name = "cobBidder";
            // 
            // cmbJoblist
            // 
            this.cmbJoblist.AllowRightClickInMenu = false;
            this.cmbJoblist.Caption = "barEditItem1";
            this.cmbJoblist.Edit = this.cobJoblist;
            this.cmbJoblist.Id = 2;
            this.cmbJoblist.Name = "cmbJoblist";
            this.cmbJoblist.Width = 259;
            this.cmbJoblist.EditValueChanged += new System.EventHandler(this.cmbJoblist_EditValueChanged);
            // 
            // cobJoblist
            // 
            this.cobJoblist.AutoHeight = false;
            this.cobJoblist.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cobJoblist.Name = "cobJoblist";
            // 
            // cmbItem
            // 
            this.cmbItem.AllowRightClickInMenu = false;
            this.cmbItem.Caption = "barEditItem1";
            this.cmbItem.Edit = this.cobChapter;
            this.cmbItem.Id = 3;
            this.cmbItem.Name = "cmbItem";
            this.cmbItem.Width = 207;
            this.cmbItem.EditValueChanged += new System.EventHandler(this.cmbItem_EditValueChanged);
            // 
            // cobChapter
            // 
            this.cobChapter.AutoHeight = false;
            this.cobChapter.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cobChapter.Name = "cobChapter";
            // 
            // btnExport
            // 
            this.btnExport.Caption = "导出";
            this.btnExport.Id = 4;
            this.btnExport.ImageUri.Uri = "SendXLS";
            this.btnExport.Name = "btnExport";
            this.btnExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExport_ItemClick);
            // 
            // btnPrint
            // 
            this.btnPrint.Caption = "打印";
            this.btnPrint.Id = 5;
            this.btnPrint.ImageUri.Uri = "Print";
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPrint_ItemClick);
            // 
            // btnContact
            // 
            this.btnContact.Caption = "联系我们";
            this.btnContact.Id = 6;
            this.btnContact.Name = "btnContact";
            this.btnContact.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnContact_ItemClick);
            // 
            // btnHelpFile
            // 
            this.btnHelpFile.Caption = "帮助文档";
            this.btnHelpFile.Id = 7;
            this.btnHelpFile.Name = "btnHelpFile";
            this.btnHelpFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnHelpFile_ItemClick);
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Main menu";
            this.bar2.Visible = false;
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            this.bar3.Visible = false;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(1209, 51);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 528);
            this.barDockControlBottom.Size = new System.Drawing.Size(1209, 23);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 51);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 477);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1209, 51);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 477);
            // 
            // treeList1
            // 
            this.treeList1.Appearance.EvenRow.BackColor = System.Drawing.Color.Silver;
            this.treeList1.Appearance.EvenRow.Options.UseBackColor = true;
            this.treeList1.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.treeList1.Appearance.OddRow.Options.UseBackColor = true;
            this.treeList1.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.treeList1.Appearance.SelectedRow.Options.UseBackColor = true;
            this.treeList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList1.Location = new System.Drawing.Point(0, 51);
            this.treeList1.Name = "treeList1";
            this.treeList1.OptionsBehavior.Editable = false;
            this.treeList1.Size = new System.Drawing.Size(1209, 477);
            this.treeList1.TabIndex = 4;
            // 
            // frmBidProjectFileClear
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1209, 551);
            this.Controls.Add(this.treeList1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmBidProjectFileClear";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "投标造价工程量清单文件预览";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmBidProjectFileClear_Load);
            ((System.ComponentModel.ISupportInitialize)(this.mainMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cobBidder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cobJoblist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cobChapter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.BarManager mainMenu;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem btnReceive;
        private DevExpress.XtraBars.BarEditItem cmbBidder;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cobBidder;
        private DevExpress.XtraBars.BarEditItem cmbJoblist;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cobJoblist;
        private DevExpress.XtraBars.BarEditItem cmbItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cobChapter;
        private DevExpress.XtraBars.BarButtonItem btnExport;
        private DevExpress.XtraBars.BarButtonItem btnPrint;
        private DevExpress.XtraBars.BarButtonItem btnContact;
        private DevExpress.XtraBars.BarButtonItem btnHelpFile;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraTreeList.TreeList treeList1;
    }
}
