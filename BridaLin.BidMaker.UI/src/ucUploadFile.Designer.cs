using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Aspose.Pdf;

using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BridaLin.Base.Utility;
using BridaLin.BidMaker.UI.Properties;
using BridaLin.Common.Utility;
using BridaLin.Common.Utility.PdfMerge;
using BridaLin.IBLL;
using BridaLin.Model;
using BridaLin.Model.Word;
using BridaLin.Proxy.Utility;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using BridaLin.Word.Utility;
using System.Linq;
using DevExpress.XtraGrid.Columns;

namespace BridaLin.BidMaker.UI
{
    public partial class ucUploadFile : UserControl
    {
        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlUpload = new System.Windows.Forms.Panel();
            this.lblTip = new System.Windows.Forms.Label();
            this.pnlBtnList = new System.Windows.Forms.Panel();
            this.btnUpload = new BridaLin.Base.Utility.SubmitButton();
            this.btnSaveToLocal = new BridaLin.Base.Utility.RoundBorderButton();
            this.roundBorderButton1 = new BridaLin.Base.Utility.RoundBorderButton();
            this.btnPrintFile = new BridaLin.Base.Utility.RoundBorderButton();
            this.btt_ViewBidFile = new BridaLin.Base.Utility.ImageButton();
            this.btnGotoOpenBid = new BridaLin.Base.Utility.GoNextButton();
            this.lblNodataTip = new System.Windows.Forms.Label();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.bandedGridView1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gcFileName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gcSubmit = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gcRollback = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.btnRevert = new BridaLin.BidMaker.UI.RepositoryItemMyHyperLinkEdit();
            this.plFileHistry = new System.Windows.Forms.Panel();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.bandedGridView2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.bandedGridColumn2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn4 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.plNotice = new System.Windows.Forms.Panel();
            this.gdcNoticeList = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.colCheck = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.btnCheck = new BridaLin.BidMaker.UI.RepositoryItemMyHyperLinkEdit();
            this.imageButton1 = new BridaLin.Base.Utility.ImageButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.pnlUpload.SuspendLayout();
            this.pnlBtnList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRevert)).BeginInit();
            this.plFileHistry.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView2)).BeginInit();
            this.plNotice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gdcNoticeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCheck)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.plFileHistry);
            this.panel1.Controls.Add(this.plNotice);
            this.panel1.Controls.Add(this.pnlUpload);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1000, 640);
            this.panel1.TabIndex = 0;
            // 
            // pnlUpload
            // 
            this.pnlUpload.Controls.Add(this.gridControl1);
            this.pnlUpload.Controls.Add(this.lblNodataTip);
            this.pnlUpload.Controls.Add(this.pnlBtnList);
            this.pnlUpload.Controls.Add(this.lblTip);
            this.pnlUpload.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlUpload.Location = new System.Drawing.Point(0, 0);
            this.pnlUpload.Name = "pnlUpload";
            this.pnlUpload.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.pnlUpload.Size = new System.Drawing.Size(1000, 250);
            this.pnlUpload.TabIndex = 0;
            // 
            // lblTip
            // 
            this.lblTip.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTip.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblTip.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(104)))), ((int)(((byte)(3)))));
            this.lblTip.Location = new System.Drawing.Point(10, 0);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(980, 50);
            this.lblTip.TabIndex = 0;
            this.lblTip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlBtnList
            // 
            this.pnlBtnList.Controls.Add(this.btnUpload);
            this.pnlBtnList.Controls.Add(this.btnSaveToLocal);
            this.pnlBtnList.Controls.Add(this.roundBorderButton1);
            this.pnlBtnList.Controls.Add(this.btnPrintFile);
            this.pnlBtnList.Controls.Add(this.btt_ViewBidFile);
            this.pnlBtnList.Controls.Add(this.btnGotoOpenBid);
            this.pnlBtnList.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBtnList.Location = new System.Drawing.Point(10, 50);
            this.pnlBtnList.Name = "pnlBtnList";
            this.pnlBtnList.Size = new System.Drawing.Size(980, 50);
            this.pnlBtnList.TabIndex = 1;
            // 
            // btnUpload
            // 
            this.btnUpload.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnUpload.Location = new System.Drawing.Point(0, 8);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(110, 34);
            this.btnUpload.TabIndex = 0;
            this.btnUpload.Text = "上传";
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // btnSaveToLocal
            // 
            this.btnSaveToLocal.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnSaveToLocal.Location = new System.Drawing.Point(125, 8);
            this.btnSaveToLocal.Name = "btnSaveToLocal";
            this.btnSaveToLocal.Size = new System.Drawing.Size(120, 34);
            this.btnSaveToLocal.TabIndex = 1;
            this.btnSaveToLocal.Text = "保存至本地";
            this.btnSaveToLocal.Click += new System.EventHandler(this.btnSaveToLocal_Click);
            // 
            // roundBorderButton1
            // 
            this.roundBorderButton1.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.roundBorderButton1.Location = new System.Drawing.Point(260, 8);
            this.roundBorderButton1.Name = "roundBorderButton1";
            this.roundBorderButton1.Size = new System.Drawing.Size(110, 34);
            this.roundBorderButton1.TabIndex = 2;
            this.roundBorderButton1.Text = "回执单";
            this.roundBorderButton1.Click += new System.EventHandler(this.btnReceipt_Click);
            // 
            // btnPrintFile
            // 
            this.btnPrintFile.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnPrintFile.Location = new System.Drawing.Point(385, 8);
            this.btnPrintFile.Name = "btnPrintFile";
            this.btnPrintFile.Size = new System.Drawing.Size(130, 34);
            this.btnPrintFile.TabIndex = 3;
            this.btnPrintFile.Text = "导出投标文件";
            this.btnPrintFile.Click += new System.EventHandler(this.btnPrintFile_Click);
            // 
            // btt_ViewBidFile
            // 
            this.btt_ViewBidFile.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btt_ViewBidFile.Location = new System.Drawing.Point(530, 8);
            this.btt_ViewBidFile.Name = "btt_ViewBidFile";
            this.btt_ViewBidFile.Size = new System.Drawing.Size(160, 34);
            this.btt_ViewBidFile.TabIndex = 4;
            this.btt_ViewBidFile.Text = "查看投标文件";
            this.btt_ViewBidFile.Click += new System.EventHandler(this.btt_ViewBidFile_Click);
            // 
            // btnGotoOpenBid
            // 
            this.btnGotoOpenBid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGotoOpenBid.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnGotoOpenBid.Location = new System.Drawing.Point(850, 8);
            this.btnGotoOpenBid.Name = "btnGotoOpenBid";
            this.btnGotoOpenBid.Size = new System.Drawing.Size(120, 34);
            this.btnGotoOpenBid.TabIndex = 5;
            this.btnGotoOpenBid.Text = "进入开标";
            this.btnGotoOpenBid.Click += new System.EventHandler(this.btnGotoOpenBid_Click);
            // 
            // lblNodataTip
            // 
            this.lblNodataTip.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblNodataTip.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblNodataTip.ForeColor = System.Drawing.Color.Gray;
            this.lblNodataTip.Location = new System.Drawing.Point(10, 100);
            this.lblNodataTip.Name = "lblNodataTip";
            this.lblNodataTip.Size = new System.Drawing.Size(980, 40);
            this.lblNodataTip.TabIndex = 2;
            this.lblNodataTip.Text = "暂无递交记录";
            this.lblNodataTip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNodataTip.Visible = false;
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(10, 140);
            this.gridControl1.MainView = this.bandedGridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.btnRevert});
            this.gridControl1.Size = new System.Drawing.Size(980, 110);
            this.gridControl1.TabIndex = 3;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bandedGridView1});
            // 
            // bandedGridView1
            // 
            this.bandedGridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcFileName,
            this.gcSubmit,
            this.bandedGridColumn1,
            this.gcRollback});
            this.bandedGridView1.GridControl = this.gridControl1;
            this.bandedGridView1.Name = "bandedGridView1";
            this.bandedGridView1.OptionsView.ShowGroupPanel = false;
            this.bandedGridView1.OptionsView.ShowIndicator = false;
            this.bandedGridView1.RowHeight = 30;
            // 
            // gcFileName
            // 
            this.gcFileName.Caption = "文件名称";
            this.gcFileName.FieldName = "AttFileName";
            this.gcFileName.Name = "gcFileName";
            this.gcFileName.OptionsColumn.AllowEdit = false;
            this.gcFileName.Visible = true;
            this.gcFileName.Width = 380;
            // 
            // gcSubmit
            // 
            this.gcSubmit.Caption = "递交状态";
            this.gcSubmit.FieldName = "IsSubmitDescription";
            this.gcSubmit.Name = "gcSubmit";
            this.gcSubmit.OptionsColumn.AllowEdit = false;
            this.gcSubmit.Visible = true;
            this.gcSubmit.Width = 220;
            // 
            // bandedGridColumn1
            // 
            this.bandedGridColumn1.Caption = "递交时间";
            this.bandedGridColumn1.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.bandedGridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.bandedGridColumn1.FieldName = "UploadTime";
            this.bandedGridColumn1.Name = "bandedGridColumn1";
            this.bandedGridColumn1.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn1.Visible = true;
            this.bandedGridColumn1.Width = 200;
            // 
            // gcRollback
            // 
            this.gcRollback.Caption = "操作";
            this.gcRollback.ColumnEdit = this.btnRevert;
            this.gcRollback.Name = "gcRollback";
            this.gcRollback.Visible = true;
            this.gcRollback.Width = 120;
            // 
            // btnRevert
            // 
            this.btnRevert.AutoHeight = false;
            this.btnRevert.Caption = "撤回";
            this.btnRevert.Name = "btnRevert";
            this.btnRevert.NullText = "撤回";
            this.btnRevert.Click += new System.EventHandler(this.btnRevert_Click);
            // 
            // plFileHistry
            // 
            this.plFileHistry.Controls.Add(this.gridControl2);
            this.plFileHistry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plFileHistry.Location = new System.Drawing.Point(0, 250);
            this.plFileHistry.Name = "plFileHistry";
            this.plFileHistry.Padding = new System.Windows.Forms.Padding(10);
            this.plFileHistry.Size = new System.Drawing.Size(1000, 240);
            this.plFileHistry.TabIndex = 1;
            this.plFileHistry.Visible = false;
            // 
            // gridControl2
            // 
            this.gridControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridControl2.Location = new System.Drawing.Point(10, 10);
            this.gridControl2.MainView = this.bandedGridView2;
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.Size = new System.Drawing.Size(800, 200);
            this.gridControl2.TabIndex = 0;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bandedGridView2});
            // 
            // bandedGridView2
            // 
            this.bandedGridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.bandedGridColumn2,
            this.bandedGridColumn3,
            this.bandedGridColumn4});
            this.bandedGridView2.GridControl = this.gridControl2;
            this.bandedGridView2.Name = "bandedGridView2";
            this.bandedGridView2.OptionsBehavior.Editable = false;
            this.bandedGridView2.OptionsView.ShowGroupPanel = false;
            this.bandedGridView2.RowHeight = 30;
            this.bandedGridView2.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.bandedGridView2_CustomDrawRowIndicator);
            // 
            // bandedGridColumn2
            // 
            this.bandedGridColumn2.Caption = "历史文件";
            this.bandedGridColumn2.FieldName = "AttFileName";
            this.bandedGridColumn2.Name = "bandedGridColumn2";
            this.bandedGridColumn2.Visible = true;
            this.bandedGridColumn2.Width = 380;
            // 
            // bandedGridColumn3
            // 
            this.bandedGridColumn3.Caption = "状态";
            this.bandedGridColumn3.FieldName = "IsSubmitDescription";
            this.bandedGridColumn3.Name = "bandedGridColumn3";
            this.bandedGridColumn3.Visible = true;
            this.bandedGridColumn3.Width = 200;
            // 
            // bandedGridColumn4
            // 
            this.bandedGridColumn4.Caption = "撤回时间";
            this.bandedGridColumn4.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.bandedGridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.bandedGridColumn4.FieldName = "UploadTime";
            this.bandedGridColumn4.Name = "bandedGridColumn4";
            this.bandedGridColumn4.Visible = true;
            this.bandedGridColumn4.Width = 200;
            // 
            // plNotice
            // 
            this.plNotice.Controls.Add(this.gdcNoticeList);
            this.plNotice.Controls.Add(this.imageButton1);
            this.plNotice.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.plNotice.Location = new System.Drawing.Point(0, 490);
            this.plNotice.Name = "plNotice";
            this.plNotice.Size = new System.Drawing.Size(1000, 150);
            this.plNotice.TabIndex = 2;
            // 
            // gdcNoticeList
            // 
            this.gdcNoticeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gdcNoticeList.Location = new System.Drawing.Point(0, 0);
            this.gdcNoticeList.MainView = this.gridView1;
            this.gdcNoticeList.Name = "gdcNoticeList";
            this.gdcNoticeList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.btnCheck});
            this.gdcNoticeList.Size = new System.Drawing.Size(1000, 120);
            this.gdcNoticeList.TabIndex = 0;
            this.gdcNoticeList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCheck});
            this.gridView1.GridControl = this.gdcNoticeList;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colCheck
            // 
            this.colCheck.Caption = "查看";
            this.colCheck.ColumnEdit = this.btnCheck;
            this.colCheck.Name = "colCheck";
            this.colCheck.Visible = true;
            this.colCheck.Width = 100;
            // 
            // btnCheck
            // 
            this.btnCheck.AutoHeight = false;
            this.btnCheck.Caption = "查看详情";
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // imageButton1
            // 
            this.imageButton1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.imageButton1.Location = new System.Drawing.Point(0, 120);
            this.imageButton1.Name = "imageButton1";
            this.imageButton1.Size = new System.Drawing.Size(1000, 30);
            this.imageButton1.TabIndex = 1;
            this.imageButton1.Text = "下一页";
            this.imageButton1.Click += new System.EventHandler(this.imageButton1_Click);
            // 
            // ucUploadFile
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel1);
            this.Name = "ucUploadFile";
            this.Size = new System.Drawing.Size(1000, 640);
            this.Load += new System.EventHandler(this.ucUploadFile_Load);
            this.panel1.ResumeLayout(false);
            this.pnlUpload.ResumeLayout(false);
            this.pnlBtnList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRevert)).EndInit();
            this.plFileHistry.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView2)).EndInit();
            this.plNotice.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gdcNoticeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCheck)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region EvenHandler Section

        private void btnReceipt_Click(object sender, EventArgs e)
        {
            if (GlobalVariableEx.CurrentUser == null || GlobalVariableEx.CurrentProject == null)
            {
                return;
            }

            var proxy = ContractMrg.CreateProxy<IBidFileKeysBLL>(EnumConnectMode.Http);
            //获取文件
            var template = proxy.GetBidderFileList(new AttachmentDto()
            {
                FileType = GlobalVariableEx.CurrentBidsection.IsPrePart == AuditType.PrePart.ToNumericString() ? 4 : 3,
                SectionSourceID = GlobalVariableEx.CurrentProject.BidSectionID,
                BidderID = GlobalVariableEx.CurrentUser.Companyid.Trim(),
            });
            BidderAttachmentRelationVM currmodel = null;
            if (template == null || template.ToList().Count < 0)
            {
                return;
            }
            var form = this.FindForm();
            var model = template.Where(item => item.IsRevert == 0);
            if (model.Count() <= 0)
            {
                MessageBoxWin.ShowTip("文件已撤销，请重新上传，获取回执单", ConfirmButtonType.OK, form);
            }
            else
            {
                currmodel = model.OrderByDescending(item => item.UploadTime).First();
                var info = new UserControls.ucReceipt.ReceiptInfo
                {
                    ReceiptNum = currmodel.AttID,
                    ProjectName = GlobalVariableEx.CurrentProject.BidSectionName,
                    ProjectNum = GlobalVariableEx.CurrentProject.BidSectionNum,
                    CreateTime = (currmodel.UploadTime ?? DateTime.MinValue).ToString("yyyy-MM-dd HH:mm:ss"),
                    BidderName = GlobalVariableEx.CurrentUser.UserCompany
                };
                if (GlobalVariableEx.CurrentProject.TendProjectNo != GlobalVariableEx.CurrentProject.BidSectionNum)
                {
                    info.ProjectName = GlobalVariableEx.CurrentProject.TendProjectName + "-" + GlobalVariableEx.CurrentProject.BidSectionName;
                    info.ProjectNum = GlobalVariableEx.CurrentProject.TendProjectNo + "/" + GlobalVariableEx.CurrentProject.BidSectionNum;
                }

                if (GlobalVariableEx.CurrentBidsection.IsPrePart == "1")
                {
                    info.FileType = "资格预审申请文件";
                }
                else
                {
                    info.FileType = "投标文件";
                }
                var frm = new UserControls.ucReceipt(info);
                frm.ShowDialog(this);
            }
        }

        private void btnGotoOpenBid_Click(object sender, EventArgs e)
        {
            var bidderFileList =
                ContractMrg.CreateProxy<IBidFileKeysBLL>(EnumConnectMode.Http).GetBidderFileList(new AttachmentDto()
                {
                    FileType = GlobalVariableEx.CurrentBidsection.IsPrePart == AuditType.PrePart.ToNumericString() ? 4 : 3,
                    SectionSourceID = GlobalVariableEx.CurrentProject.BidSectionID,
                    BidderID = GlobalVariableEx.CurrentUser.Companyid.Trim(),
                }).ToList();

            if ((bidderFileList == null || bidderFileList.Count <= 0) ||
                (bidderFileList.Where(a => a.IsRevert == 0 || a.IsRevert == null) == null
                 || bidderFileList.Where(a => a.IsRevert == 0 || a.IsRevert == null).Count() <= 0))
            {
                string tip = GlobalVariableEx.CurrentBidsection.IsPrePart == "1" ? "资格预审申请文件" : "投标文件";
                MessageBoxWin.ShowTip("请先上传" + tip, ConfirmButtonType.OK, FindForm());
            }
            else
            {
                if (gotoOpenBidEvent != null)
                {
                    gotoOpenBidEvent(sender, e);
                }
            }

        }

        private void InitHoverHyperLinkEdit()
        {

            hoverLinkEdit = new RepositoryItemMyHyperLinkEdit();
            hoverLinkEdit.Appearance.Options.UseTextOptions = true;
            hoverLinkEdit.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            hoverLinkEdit.AutoHeight = false;
            hoverLinkEdit.Caption = "撤回";
            hoverLinkEdit.NullText = "撤回";
            hoverLinkEdit.LinkColor = System.Drawing.Color.FromArgb(255, 104, 3);
            hoverLinkEdit.Click += btnRevert_Click;
        }

        void bandedGridView1_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
           
            if (e.Column != gcRollback)
               return;
            if (currColumn == null || currRowHandle == -1)
                return;
            GridView view = sender as GridView;
            if (e.Column == currColumn && e.RowHandle == currRowHandle)
                e.RepositoryItem = hoverLinkEdit;
            else
                e.RepositoryItem = btnRevert;
        }

        void bandedGridView1_MouseMove(object sender, MouseEventArgs e)
        {
            GridHitInfo hitInfo = bandedGridView1.CalcHitInfo(e.Location);
            if (hitInfo.HitTest == GridHitTest.Row)
            {
                //刷新当前所在单元格
                bandedGridView1.RefreshRowCell(hitInfo.RowHandle, hitInfo.Column);
                //刷新之前所在单元格
                bandedGridView1.RefreshRowCell(currRowHandle, currColumn);
                //保存当前行及列
                currRowHandle = hitInfo.RowHandle;
                currColumn = hitInfo.Column;
            }
        }

        private void UpdateGridSize()
        {
            try
            {
                if (!gridControl2.Visible || gridControl2.DataSource == null)
                {
                    return;
                }

                var vi = bandedGridView2.GetViewInfo() as GridViewInfo;
                // Get the scrollInfo type member
                var fieldInfo = typeof(GridView).GetField("scrollInfo", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                var info = (DevExpress.XtraGrid.Scrolling.ScrollInfo)fieldInfo.GetValue(bandedGridView2);

                int width = vi.ViewRects.IndicatorWidth;
                if (info.VScrollVisible) width += info.VScrollSize;
                int height = vi.CalcRealViewHeight(new System.Drawing.Rectangle(0, 0, plFileHistry.Width, plFileHistry.Height));
                if (info.HScrollVisible) height += info.HScrollSize;
                width = Math.Max(10, width);
                width = Math.Min(this.ClientSize.Width - gridControl2.Location.X, width);
                height = Math.Max(10, height);
                height = Math.Min(plFileHistry.Height - gridControl2.Location.Y, height);

                gridControl2.Size = new System.Drawing.Size(width, height);
                gridControl2.Height = height;
                bandedGridView2.LayoutChanged();
            }
            catch (Exception)
            {
            }
        }

        private void btnSaveDoc_Click(object sender, EventArgs e)
        {
            string defaultName = CommonHelperEx.GetDefaultFileName();
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "word 文档(*.doc)|*.doc|All files (*.*)|*.*";
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.FileName = defaultName.Replace(".pdf", ".zip");
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
                return;
            string filePath = saveFileDialog.FileName;
            //解压后路径
            string BidFilesPath = Path.Combine(GlobalVariableEx.DocumentTemp,
                    GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFilesCreate");

            System.Collections.ArrayList lstPath = new System.Collections.ArrayList();
            if (GlobalVariableEx.CurrentBidsection.IsSecondBid != 1)
            {
                string outPath = System.IO.Path.Combine(BidFilesPath, "BasicBid", "投标文件.doc");

                string fileChapterPathObj = System.IO.Path.Combine(BidFilesPath, "BasicBid", GlobalVariableEx.XmlFileChapter);
                List<FileChapterVM> listChapterVM = XMLHelp.LoadFromXml<List<FileChapterVM>>(fileChapterPathObj);
                listChapterVM = listChapterVM.Where(item => item.FileChapterType == 0).OrderBy(l => l.SortNum).ToList();

                frmWaiting dlg = new frmWaiting(true, 30000);
                dlg.DoAction += (bkw) =>
                    {
                        bkw.ReportProgress(0, "正在合并文档,请稍等...");
                        PdfHelper.MergeWordFile(listChapterVM, outPath);
                        bkw.ReportProgress(0, "正在进行文档压缩,请稍等...");
                        //压缩
                        if (File.Exists(outPath))
                        {
                            List<string> filePaths = new List<string>() { outPath };
                            bool result = FileHelp.CreateZipFile(filePath, "", filePaths.ToArray());
                        }
                    };
                dlg.ShowDialog();
            }
            else if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
            {
                List<string> lstTemp = new List<string>();
                //第二阶段商务文件
                string outBusPath = System.IO.Path.Combine(BidFilesPath, "BusBid", "投标文件（商务标）.doc");

                //技术合并后本地路径
                string outTechPath = Path.Combine(BidFilesPath, "TechBid", "投标文件（技术标）.doc");

                frmWaiting dlg = new frmWaiting(true, 30000);
                dlg.DoAction += (bkw) =>
                    {
                        bkw.ReportProgress(0, "正在合并文档,请稍等...");
                        string fileChapterPathObjTech = Path.Combine(BidFilesPath, "TechBid", GlobalVariableEx.XmlFileChapter);
                        List<FileChapterVM> listChapterVMTech = XMLHelp.LoadFromXml<List<FileChapterVM>>(fileChapterPathObjTech);
                        listChapterVMTech = listChapterVMTech.Where(item => item.FileChapterType == 0).OrderBy(l => l.SortNum).ToList();

                        PdfHelper.MergeWordFile(listChapterVMTech, outTechPath);

                        string fileChapterPathObjBus = Path.Combine(BidFilesPath, "BusBid", GlobalVariableEx.XmlFileChapter);
                        List<FileChapterVM> listChapterVMBus = XMLHelp.LoadFromXml<List<FileChapterVM>>(fileChapterPathObjBus);
                        listChapterVMBus = listChapterVMBus.Where(item => item.FileChapterType == 0).OrderBy(l => l.SortNum).ToList();

                        PdfHelper.MergeWordFile(listChapterVMBus, outBusPath);

                        bkw.ReportProgress(0, "正在进行文档压缩,请稍等...");
                        //压缩
                        if (File.Exists(outTechPath) && File.Exists(outBusPath))
                        {
                            List<string> filePaths = new List<string>() { outBusPath, outTechPath };

                            bool result = FileHelp.CreateZipFile(filePath, "投标文件", filePaths.ToArray());
                        }
                    };
                dlg.ShowDialog();
            }

        }

        private void btnPrintFile_Click(object sender, EventArgs e)
        {
            List<string> lstPath = new List<string>();
            string BidFilesPath = Path.Combine(GlobalVariableEx.DocumentTemp,
                GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFilesCreate");
            string fileOneStageName = "一阶段投标文件.pdf";
            string fileTwoStageName = "二阶段投标文件.pdf";
            string techBidPdfPath = string.Empty;
            string busBidPdfPath = string.Empty;

            if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
            {
                techBidPdfPath = System.IO.Path.Combine(BidFilesPath, "TechBid", "投标文件（技术标）.pdf");

                busBidPdfPath = System.IO.Path.Combine(BidFilesPath, "BusBid", "投标文件（商务标）.pdf");

                lstPath.Add(techBidPdfPath);
                lstPath.Add(busBidPdfPath);

                string openListFilePath = System.IO.Path.Combine(GlobalVariableEx.DocumentTemp,
                    GlobalVariableEx.CurrentBidsection.bidSectionID, "OpenList.xml");

                if (File.Exists(openListFilePath))
                {
                    var openList = BridaLin.Common.Utility.XMLHelp.LoadFromXml<BridaLin.Model.Word.OpeningList>(openListFilePath);
                    if (openList.IsTwoStage == 1)
                    {
                        if (!string.IsNullOrEmpty(openList.OneStageMarkable))
                        {
                            fileOneStageName = openList.OneStageMarkable + ".pdf";
                        }
                        if (!string.IsNullOrEmpty(openList.TwoStageMarkable))
                        {
                            fileTwoStageName = openList.TwoStageMarkable + ".pdf";
                        }
                    }
                }
            }
            else
            {
                string busBidPath = System.IO.Path.Combine(BidFilesPath, "BasicBid", "投标文件.pdf");

                lstPath.Add(busBidPath);
                lstPath.Add(System.IO.Path.Combine(BidFilesPath, "PriceSection", "投标文件（报价）.pdf"));

                if (GlobalVariableEx.CurrentBidsection.IsHaveItemizedQuote) //有分项报价，需检查是否已上传分项报价
                {
                    string itemQuoteExtension = System.IO.Path.GetExtension(GlobalVariableEx.CurrentBidsection.PriceAttFileName);
                    lstPath.Add(System.IO.Path.Combine(BidFilesPath, "ItemizedQuoteSection", "投标文件（分项报价）" + itemQuoteExtension));
                }
            }

            //将生成的PDF是否存在做检验
            bool isSuccess = true;
            lstPath.ForEach(l =>
                {
                    if (!File.Exists(l))
                    {
                        MessageBoxWin.ShowTip(string.Format("文件不存在:{0}", Path.GetFileName(l)), ConfirmButtonType.OK);
                        isSuccess = false;
                    }
                });
            if (!isSuccess)
                return;
            
            if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
            {
                string documentTempNew = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID);
                string outTechPath = Path.Combine(documentTempNew, fileOneStageName);
                string outBusPath = Path.Combine(documentTempNew, fileTwoStageName);

                File.Copy(techBidPdfPath, outTechPath, true);
                File.Copy(busBidPdfPath, outBusPath, true);

                lstPath.Clear();
                lstPath.Add(outTechPath);
                lstPath.Add(outBusPath);
            }

            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = string.Format("投标文件|*{0}", ".zip");
            dialog.FileName = "投标文件";
            dialog.RestoreDirectory = true;
            if (dialog.ShowDialog() != DialogResult.OK)
                return;

            frmWaiting waitingForm = new frmWaiting(true, 30000);
            try
            {
            waitingForm.DoAction += bkg =>
                {
                    bkg.ReportProgress(0, "正在压缩文件...");
                    bool result = FileHelp.CreateZipFile(dialog.FileName, "投标文件", lstPath.ToArray());
                    this.SafeInvoke(() =>
                        {
                            if (result)
                            {
                                MessageBoxWin.Show("保存成功！");
                            }
                            else
                            {
                                MessageBoxWin.ShowTip("保存失败", ConfirmButtonType.OK, this.FindForm());
                            }
                        });
                };
                waitingForm.ShowDialog();

            if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
            {
                foreach (var s in lstPath)
                {
                    File.Delete(s);
                }
            }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                waitingForm.Dispose();
                waitingForm.Close();
            }
            finally
            {
                waitingForm.Dispose();
            }
        }

        /// <summary>
        /// 增加文件水印和打印时间
        /// </summary>
        /// <param name="lstFilePath"></param>
        private void AddWaterMarkAndTimeStampInBidFile(List<string> lstFilePath)
        {
            Document pdfDocument = null;
            try
            {        
            DateTime? lastModify;
            IBidFileKeysBLL proxy = ContractMrg.CreateProxy<IBidFileKeysBLL>();
            var bidderArrachModels = proxy.GetBidderFileList(new AttachmentDto()
            {
                FileType = GlobalVariableEx.CurrentBidsection.IsPrePart == AuditType.PrePart.ToNumericString() ? 4 : 3,
                SectionSourceID = GlobalVariableEx.CurrentProject.BidSectionID,
                BidderID = GlobalVariableEx.CurrentUser.Companyid.Trim(),
            });
            if (bidderArrachModels != null && bidderArrachModels.Count() > 0)
            {
                var usefulModels = bidderArrachModels.Where(vm => vm.IsRevert == 0).ToList();
                if (usefulModels != null && usefulModels.Count>0)
                {
                    lastModify = usefulModels.OrderByDescending(vm => vm.UploadTime).First().UploadTime ?? DateTime.Now;
                }
                else
                {
                    lastModify = DateTime.Now;
                }
            }
            else
            {
                lastModify = DateTime.Now;
            }
            //添加文件打印时间
            string content = lastModify.Value.ToString("yyyy/MM/dd HH:mm:ss");
            Aspose.Pdf.Facades.FormattedText fText = new Aspose.Pdf.Facades.FormattedText(content, System.Drawing.Color.Red, "Arial", Aspose.Pdf.Facades.EncodingType.Winansi, true, 8f);
            TextStamp textStamp = new TextStamp(fText);
            textStamp.Opacity = 0.3;
            textStamp.VerticalAlignment = Aspose.Pdf.VerticalAlignment.Bottom;
            textStamp.HorizontalAlignment = Aspose.Pdf.HorizontalAlignment.Right;
            textStamp.BottomMargin = 50;
            textStamp.RightMargin = 10;


            //加载图片水印
            var resourceImage = Resources.waterMark;
            MemoryStream memoryStream = new MemoryStream();//图片必须先放在内存里才能进行操作
            resourceImage.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Png);
            ImageStamp imgStamp = new ImageStamp(memoryStream); //使用(System.IO.Stream)构造函数,可以避免文件锁定
            imgStamp.Background = false;
            imgStamp.HorizontalAlignment = Aspose.Pdf.HorizontalAlignment.Center;
            imgStamp.VerticalAlignment = Aspose.Pdf.VerticalAlignment.Center;
            imgStamp.RotateAngle = 45;
            imgStamp.Opacity = 0.2;
            imgStamp.Width = 300;
            imgStamp.Height = 300;

            //加载 pdf 文件
            List<string> lstFileNew = new List<string>();
            foreach (string filePath in lstFilePath)
            {
                pdfDocument = new Document(filePath);

                foreach (Page item in pdfDocument.Pages)
                {
                    item.AddStamp(textStamp);
                    item.AddStamp(imgStamp);
                }
                string path = AppDomain.CurrentDomain.BaseDirectory;
                string exts = Path.GetExtension(filePath);
                string newFileName = Path.GetFileNameWithoutExtension(filePath) + "(水印版)" + exts;
                string newFilePath = Path.Combine(path, newFileName);
                pdfDocument.Save(newFilePath);
                lstFileNew.Add(newFilePath);
                pdfDocument.Dispose();
            }

            lstFilePath.Clear();
            lstFilePath.AddRange(lstFileNew);
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                if (pdfDocument != null)
                {
                    pdfDocument.Dispose();
                }
            }
            finally
            {
                if (pdfDocument != null) pdfDocument.Dispose();
            }

        }

        private void btt_ViewBidFile_Click(object sender, EventArgs e)
        {
            string BidFilesPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFilesCreate");
            if (GlobalVariableEx.CurrentBidsection != null && GlobalVariableEx.CurrentBidsection.IsSecondBid != 1)
            {
                string filePath = System.IO.Path.Combine(BidFilesPath, "BasicBid", "投标文件.pdf");
                string title = "投标文件预览";
                if (GlobalVariableEx.CurrentBidsection.IsPrePart == "1")
                {
                    title = "资格预审申请文件预览";
                }
                if (!File.Exists(filePath))
                {
                    MessageBoxWin.ShowTip("请至上传投标文件的电脑上查阅投标文件！", ConfirmButtonType.OK);
                    return;
                }
                FrmPdfView frm = new FrmPdfView(filePath, title);
                frm.ShowInTaskbar = false;
                frm.MaximizeBox = true;
                frm.ShowDialog(this);
            }
            else
            {
                string filePath = System.IO.Path.Combine(BidFilesPath, "TechBid", "投标文件（技术标）.pdf");
                string title = "投标文件预览";
                if (GlobalVariableEx.CurrentBidsection.IsPrePart == "1")
                {
                    title = "资格预审申请文件预览";
                }
                if (!File.Exists(filePath))
                {
                    MessageBoxWin.ShowTip("请至上传投标文件的电脑上查阅投标文件！", ConfirmButtonType.OK);
                    return;
                }

                FrmPdfView frm = new FrmPdfView(filePath, title, true);
                frm.ShowInTaskbar = false;
                frm.MaximizeBox = true;
                frm.ShowDialog(this);
            }
        }

        #endregion

        #region helpMethod section

        private void ucUploadFile_Load(object sender, EventArgs e)
        {
            this.gdcNoticeList.Visible = false;

            this.toolTip1.SetToolTip(this.btnSaveToLocal, "保存未加密的.bzc投标文件");
            this.plNotice.Visible = false;
        }

        #endregion
    }
}
