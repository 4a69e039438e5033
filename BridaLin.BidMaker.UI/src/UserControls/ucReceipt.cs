using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using BridaLin.Base.Utility;

namespace BridaLin.BidMaker.UI.UserControls
{
    /// <summary>
    /// 投标文件递交回执单：显示回执信息，可打印
    /// </summary>
    public class ucReceipt : frmOut
    {
        /// <summary>
        /// 回执单信息
        /// </summary>
        public class ReceiptInfo
        {
            /// <summary>
            /// 回执编号
            /// </summary>
            public string ReceiptNum { get; set; }

            /// <summary>
            /// 递交时间
            /// </summary>
            public string CreateTime { get; set; }

            /// <summary>
            /// 项目名称
            /// </summary>
            public string ProjectName { get; set; }

            /// <summary>
            /// 项目编号
            /// </summary>
            public string ProjectNum { get; set; }

            /// <summary>
            /// 投标人
            /// </summary>
            public string BidderName { get; set; }

            /// <summary>
            /// 文件类型（投标文件/资格预审申请文件）
            /// </summary>
            public string FileType { get; set; }
        }

        private readonly ReceiptInfo info;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblContent;
        private BridaLin.Base.Utility.SubmitButton btnPrint;
        private BridaLin.Base.Utility.RoundBorderButton btnClose;

        /// <summary>
        /// 回执单窗体
        /// </summary>
        public ucReceipt(ReceiptInfo info)
        {
            this.info = info;
            InitializeComponent();
            SetTitle("回执单");
            lblTitle.Text = info.FileType + "递交回执";
            lblContent.Text = GetContent();
        }

        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblContent = new System.Windows.Forms.Label();
            this.btnPrint = new BridaLin.Base.Utility.SubmitButton();
            this.btnClose = new BridaLin.Base.Utility.RoundBorderButton();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblTitle.Location = new System.Drawing.Point(20, 50);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(560, 36);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblContent
            // 
            this.lblContent.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblContent.Location = new System.Drawing.Point(40, 100);
            this.lblContent.Name = "lblContent";
            this.lblContent.Size = new System.Drawing.Size(520, 230);
            this.lblContent.TabIndex = 1;
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(180, 345);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(100, 32);
            this.btnPrint.TabIndex = 2;
            this.btnPrint.Text = "打印";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(320, 345);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 32);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ucReceipt
            // 
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblContent);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnClose);
            this.Name = "ucReceipt";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 回执正文
        /// </summary>
        private string GetContent()
        {
            return "项目名称：" + info.ProjectName + "\r\n\r\n"
                + "项目编号：" + info.ProjectNum + "\r\n\r\n"
                + "投标人：" + info.BidderName + "\r\n\r\n"
                + "文件类型：" + info.FileType + "\r\n\r\n"
                + "回执编号：" + info.ReceiptNum + "\r\n\r\n"
                + "递交时间：" + info.CreateTime;
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            using (PrintDocument document = new PrintDocument())
            using (PrintDialog dialog = new PrintDialog())
            {
                document.DocumentName = lblTitle.Text;
                document.PrintPage += (s, args) =>
                {
                    RectangleF bounds = args.MarginBounds;
                    args.Graphics.DrawString(lblTitle.Text, lblTitle.Font, Brushes.Black, bounds.Left, bounds.Top);
                    args.Graphics.DrawString(lblContent.Text, lblContent.Font, Brushes.Black,
                        new RectangleF(bounds.Left, bounds.Top + 60, bounds.Width, bounds.Height - 60));
                };
                dialog.Document = document;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    document.Print();
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
