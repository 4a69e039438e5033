using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BridaLin.Base.Utility;
using BridaLin.BidMaker.UI.NewStyleBidTool;
using BridaLin.Common.Utility;
using BridaLin.IBLL;
using BridaLin.Proxy.Utility;
using BridaLin.ViewModel;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 询标：列出评标委员会发给本投标人的询标函，查看询标函、在回复截止时间前发送签章的回复文件
    /// </summary>
    public class ucInquiryCtrl : UserControl
    {
        /// <summary>
        /// 询标类型：1 报价（再次报价），其余为询标
        /// </summary>
        protected bool isOffer = false;
        /// <summary>
        /// 回复文件签章窗体的类型（0 询标函回复，1 再次报价）
        /// </summary>
        protected int signType = 0;

        protected Label lblTitle;
        protected DataGridView gridClarify;
        private List<ClarifyVM> lstClarify = new List<ClarifyVM>();

        public ucInquiryCtrl()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.gridClarify = new DataGridView();
            ((ISupportInitialize)(this.gridClarify)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = DockStyle.Top;
            this.lblTitle.Font = new Font("微软雅黑", 12F, FontStyle.Bold);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(800, 40);
            this.lblTitle.Text = "询标函";
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // gridClarify
            // 
            this.gridClarify.AllowUserToAddRows = false;
            this.gridClarify.AllowUserToDeleteRows = false;
            this.gridClarify.AutoGenerateColumns = false;
            this.gridClarify.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.gridClarify.BackgroundColor = Color.White;
            this.gridClarify.Dock = DockStyle.Fill;
            this.gridClarify.Name = "gridClarify";
            this.gridClarify.ReadOnly = true;
            this.gridClarify.RowHeadersVisible = false;
            this.gridClarify.Columns.Add(new DataGridViewTextBoxColumn() { DataPropertyName = "Title", HeaderText = "标题", Name = "Title", FillWeight = 30 });
            this.gridClarify.Columns.Add(new DataGridViewTextBoxColumn() { DataPropertyName = "CreateTime", HeaderText = "发送时间", Name = "CreateTime", FillWeight = 18 });
            this.gridClarify.Columns.Add(new DataGridViewTextBoxColumn() { DataPropertyName = "ReplyEndTime", HeaderText = "回复截止时间", Name = "ReplyEndTime", FillWeight = 18 });
            this.gridClarify.Columns.Add(new DataGridViewTextBoxColumn() { DataPropertyName = "ReplyDate", HeaderText = "回复时间", Name = "ReplyDate", FillWeight = 18 });
            AddLinkColumn("colView", "查看");
            AddLinkColumn("colReply", "回复");
            this.gridClarify.CellClick += new DataGridViewCellEventHandler(this.gridClarify_CellClick);
            // 
            // ucInquiryCtrl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.gridClarify);
            this.Controls.Add(this.lblTitle);
            this.Name = "ucInquiryCtrl";
            this.Size = new Size(800, 450);
            this.Load += new EventHandler(this.ucInquiryCtrl_Load);
            ((ISupportInitialize)(this.gridClarify)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 操作列（列标题即操作名，单击单元格即操作；链接文字在列加入网格后设置）
        /// </summary>
        private void AddLinkColumn(string name, string text)
        {
            DataGridViewLinkColumn column = new DataGridViewLinkColumn() { HeaderText = text, Name = name, FillWeight = 8 };
            this.gridClarify.Columns.Add(column);
            column.Text = text;
            column.UseColumnTextForLinkValue = true;
        }

        private void ucInquiryCtrl_Load(object sender, EventArgs e)
        {
            Bind();
        }

        /// <summary>
        /// 取本标段发给本投标人的询标函（或报价要求）
        /// </summary>
        protected void Bind()
        {
            if (GlobalVariableEx.CurrentBidsection == null || GlobalVariableEx.CurrentUser == null)
            {
                return;
            }
            frmWaiting waiting = new frmWaiting(true);
            waiting.DoAction += delegate (BackgroundWorker bw)
            {
                try
                {
                    bw.ReportProgress(1, "正在获取" + lblTitle.Text + "...");
                    lstClarify = GetClarifyList();
                }
                catch (Exception ex)
                {
                    LogHelper.WriteException(ex);
                }
            };
            waiting.ShowDialog(this);
            gridClarify.DataSource = null;
            gridClarify.DataSource = lstClarify;
        }

        /// <summary>
        /// 本投标人的询标函（isOffer 时为报价要求），按发送先后排列
        /// </summary>
        public List<ClarifyVM> GetClarifyList()
        {
            ClarifyVM query = new ClarifyVM() { BidSectionID = GlobalVariableEx.CurrentBidsection.bidSectionID, PageIndex = 1, PageSize = int.MaxValue };
            List<ClarifyVM> list = ContractMrg.CreateProxy<IClarifyBLL>().GetClarifyList(query) ?? new List<ClarifyVM>();
            return list.Where(a => a.BidderName == GlobalVariableEx.CurrentUser.UserCompany && (a.InqueryType == 1) == isOffer)
                .OrderBy(a => a.CreateTime).ToList();
        }

        private void gridClarify_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= lstClarify.Count)
            {
                return;
            }
            ClarifyVM vm = lstClarify[e.RowIndex];
            string column = gridClarify.Columns[e.ColumnIndex].Name;
            if (column == "colView")
            {
                ViewClarify(vm);
            }
            else if (column == "colReply")
            {
                Reply(vm);
            }
        }

        /// <summary>
        /// 查看询标函；已回复的同时查看回复文件
        /// </summary>
        private void ViewClarify(ClarifyVM vm)
        {
            if (vm.Content != null && vm.Content.Length > 0)
            {
                new frmCheckEvalAtt(new ClarifyAttachVM() { FileContent = vm.Content, FileName = vm.Title }).ShowDialog(this.FindForm());
            }
            else if (!string.IsNullOrEmpty(vm.InquiryContent))
            {
                MessageBoxWin.ShowTip(vm.InquiryContent, ConfirmButtonType.OK, this.FindForm());
            }
            var replies = ContractMrg.CreateProxy<IClarifyAttachBLL>().GetList(vm.ID);
            var reply = replies == null ? null : replies.OrderByDescending(a => a.CreateTime).FirstOrDefault();
            if (reply != null && reply.FileContent != null)
            {
                new frmCheckEvalAtt(reply).ShowDialog(this.FindForm());
            }
        }

        /// <summary>
        /// 报价金额（询标回复没有报价）；返回 false 表示放弃回复
        /// </summary>
        protected virtual bool GetOffer(ClarifyVM vm, out decimal? offer)
        {
            offer = null;
            return true;
        }

        /// <summary>
        /// 选择回复文件（PDF），签章确认发送后保存回复
        /// </summary>
        private void Reply(ClarifyVM vm)
        {
            if (vm.ReplyDate != null)
            {
                MessageBoxWin.ShowTip("已回复，不能重复回复！", ConfirmButtonType.OK, this.FindForm());
                return;
            }
            decimal? offer;
            if (!GetOffer(vm, out offer))
            {
                return;
            }
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "PDF文件|*.pdf";
            dialog.Title = "选择回复文件";
            if (dialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            frmInquiryBidFileSign frm = new frmInquiryBidFileSign(dialog.FileName, vm, signType);
            if (frm.ShowDialog(this.FindForm()) != DialogResult.OK)
            {
                return;
            }
            DateTime sendTime = frm.dateTime_Send ?? CommonHelperEx.GetCurrentTime();
            if (SaveReply(vm, dialog.FileName, offer, sendTime))
            {
                CommonHelperEx.SendMessage("投标人" + GlobalVariableEx.CurrentUser.UserCompany + "已回复" + vm.Title, lblTitle.Text + "回复");
                MessageBoxWin.Show("发送成功");
                Bind();
            }
            else
            {
                MessageBoxWin.ShowTip("发送失败，请重试！", ConfirmButtonType.OK, this.FindForm());
            }
        }

        /// <summary>
        /// 保存回复：回复文件作为询标附件（有 ReplyContent 的附件，其 CreateTime 即回复时间，见 ClarifyDAL.GetList）
        /// </summary>
        public bool SaveReply(ClarifyVM vm, string file, decimal? offer, DateTime sendTime)
        {
            ClarifyAttachVM attach = new ClarifyAttachVM()
            {
                ID = Guid.NewGuid().ToString(),
                clarifyID = vm.ID,
                FileName = Path.GetFileName(file),
                FileContent = File.ReadAllBytes(file),
                ReplyContent = Path.GetFileName(file),
                Creater = GlobalVariableEx.CurrentUser.UserId,
                CreateTime = sendTime,
                IsSeal = true,
                Title = vm.Title,
                OfferQuote = offer ?? 0,
                OfferUnit = vm.OfferUnit,
                OfferSort = vm.OfferSort
            };
            if (!ContractMrg.CreateProxy<IClarifyAttachBLL>().Insert(attach))
            {
                return false;
            }
            vm.ReplyDate = sendTime;
            vm.ReplyStatus = "1";
            vm.AttRelaID = attach.ID;
            vm.AttFileName = attach.FileName;
            return ContractMrg.CreateProxy<IClarifyBLL>().Update(vm);
        }
    }
}
