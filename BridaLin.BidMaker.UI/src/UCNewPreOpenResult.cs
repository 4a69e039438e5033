using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BridaLin.Base.Utility;
using BridaLin.Common.Utility;
using BridaLin.IBLL;
using BridaLin.Model;
using BridaLin.Proxy.Utility;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 资格预审申请文件开启记录：列出各申请人的递交、签到、解密情况，确认后生成开启记录签章上传
    /// </summary>
    public class UCNewPreOpenResult : UserControl
    {
        private Label lblTitle;
        private DataGridView gridBidderList;
        private Panel panelBottom;
        private Button btnSave;
        /// <summary>
        /// 申请人列表
        /// </summary>
        private List<PublishBidder> lstBidder = new List<PublishBidder>();

        public UCNewPreOpenResult()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.gridBidderList = new DataGridView();
            this.panelBottom = new Panel();
            this.btnSave = new Button();
            ((ISupportInitialize)(this.gridBidderList)).BeginInit();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = DockStyle.Top;
            this.lblTitle.Font = new Font("微软雅黑", 12F, FontStyle.Bold);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(700, 40);
            this.lblTitle.Text = "资格预审申请文件开启记录";
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // gridBidderList
            // 
            this.gridBidderList.AllowUserToAddRows = false;
            this.gridBidderList.AllowUserToDeleteRows = false;
            this.gridBidderList.AutoGenerateColumns = false;
            this.gridBidderList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.gridBidderList.BackgroundColor = Color.White;
            this.gridBidderList.Dock = DockStyle.Fill;
            this.gridBidderList.Name = "gridBidderList";
            this.gridBidderList.ReadOnly = true;
            this.gridBidderList.RowHeadersVisible = false;
            this.gridBidderList.Columns.Add(NewColumn("SortNumber", "序号", 10));
            this.gridBidderList.Columns.Add(NewColumn("BidderName", "申请人", 40));
            this.gridBidderList.Columns.Add(NewColumn("UploadDescription", "文件递交情况", 20));
            this.gridBidderList.Columns.Add(NewColumn("IssignDescription", "签到情况", 15));
            this.gridBidderList.Columns.Add(NewColumn("DecryptDescription", "解密情况", 15));
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.btnSave);
            this.panelBottom.Dock = DockStyle.Bottom;
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new Size(700, 44);
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(20, 6);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(140, 32);
            this.btnSave.Text = "确认文件开启记录";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // UCNewPreOpenResult
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.gridBidderList);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.lblTitle);
            this.Name = "UCNewPreOpenResult";
            this.Size = new Size(700, 450);
            this.Load += new EventHandler(this.UCNewPreOpenResult_Load);
            ((ISupportInitialize)(this.gridBidderList)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private static DataGridViewTextBoxColumn NewColumn(string field, string caption, int weight)
        {
            return new DataGridViewTextBoxColumn() { DataPropertyName = field, HeaderText = caption, Name = field, FillWeight = weight };
        }

        private void UCNewPreOpenResult_Load(object sender, EventArgs e)
        {
            Bind();
        }

        /// <summary>
        /// 取资格预审申请人列表（AttFileType 4，AuditType 1）
        /// </summary>
        private void Bind()
        {
            frmWaiting waiting = new frmWaiting(true);
            waiting.DoAction += delegate (BackgroundWorker bw)
            {
                try
                {
                    bw.ReportProgress(1, "正在获取文件开启情况...");
                    AttachDto dto = new AttachDto();
                    dto.SectionSourceID = GlobalVariableEx.CurrentBidsection.bidSectionID;
                    dto.AttFileType = (int)AttFileType.ResponseAttachment;
                    dto.AuditType = (int)AuditType.FirstReview;
                    var list = ContractMrg.CreateProxy<IBidFileKeysBLL>().PublishBidderListBySectinID(dto);
                    lstBidder = list == null ? new List<PublishBidder>() : list.OrderBy(a => a.SortNumber).ToList();
                    foreach (var item in lstBidder)
                    {
                        item.UploadDescription = item.IsSubmitFile == 1 ? "已递交" : "未递交";
                        item.IssignDescription = item.IsSign == 1 ? "已签到" : "未签到";
                        item.DecryptDescription = item.IsBidderDecrypt == 1 ? "解密成功" : (item.IsBidderDecrypt == 2 ? "解密失败" : "未解密");
                        item.openDateStringFormat = item.BidderDecryptTime.HasValue ? item.BidderDecryptTime.Value.ToString("yyyy-MM-dd HH:mm:ss") : "";
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteException(ex);
                }
            };
            waiting.ShowDialog(this);
            gridBidderList.DataSource = lstBidder;
        }

        /// <summary>
        /// 生成开启记录（Word 模板）并签章上传
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (lstBidder == null || lstBidder.Count == 0)
            {
                MessageBoxWin.ShowTip("未获取到文件开启记录！", ConfirmButtonType.OK, this.FindForm());
                return;
            }
            Dictionary<string, string> nameDic = new Dictionary<string, string>();
            nameDic.Add("SortNumber", "序号");
            nameDic.Add("BidderName", "申请人");
            nameDic.Add("UploadDescription", "文件递交情况");
            nameDic.Add("openDateStringFormat", "文件开启时间");
            nameDic.Add("IssignDescription", "签到情况");
            DataTable dt = ModelToVMHelpers.ConvertToDataTable(nameDic, lstBidder);
            string wordTemplatePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WordTemplate", "ProjectEncrypTmp.doc");
            string msg = string.Empty;
            if (ucNewCheckOpenResult.SignOpenResult(wordTemplatePath, GlobalVariableEx.CurrentProject, ref msg, dt, null))
            {
                frmSignature frm = new frmSignature(wordTemplatePath, (int)UploadFileType.SignedBidOpeningLists);
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog(this);
            }
            else
            {
                MessageBoxWin.ShowTip(msg, ConfirmButtonType.OK, this.FindForm());
            }
        }
    }
}
