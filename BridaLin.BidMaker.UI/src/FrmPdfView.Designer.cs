namespace BridaLin.BidMaker.UI
{
    partial class FrmPdfView
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel3;

        private AxXSPDFComSDKEpLib.AxActiveX AxHWPostil1;
        private System.Windows.Forms.Panel panel4;

        private System.Windows.Forms.Panel pnlBtnList;
        BridaLin.Base.Utility.RoundBorderButton btnPrint;
        BridaLin.Base.Utility.ImageButton imageButton2;
        BridaLin.Base.Utility.ImageButton imageButton1;

        // 摘要:
        //     清理所有正在使用的资源。
        //
        // 参数:
        //   disposing:
        //     如果应释放托管资源，为 true；否则为 false。
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BridaLin.BidMaker.UI.FrmPdfView));
            this.AxHWPostil1 = new AxXSPDFComSDKEpLib.AxActiveX();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.imageButton2 = new BridaLin.Base.Utility.ImageButton();
            this.imageButton1 = new BridaLin.Base.Utility.ImageButton();
            this.pnlBtnList = new System.Windows.Forms.Panel();
            this.btnPrint = new BridaLin.Base.Utility.RoundBorderButton();
            this.pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AxHWPostil1)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.pnlBtnList.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.panel3);
            this.pnlContent.Controls.Add(this.panel4);
            this.pnlContent.Margin = new System.Windows.Forms.Padding(5);
            this.pnlContent.Size = new System.Drawing.Size(1307, 833);
            // 
            // AxHWPostil1
            // 
            this.AxHWPostil1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AxHWPostil1.Enabled = true;
            this.AxHWPostil1.Location = new System.Drawing.Point(0, 0);
            this.AxHWPostil1.Margin = new System.Windows.Forms.Padding(4);
            this.AxHWPostil1.Name = "AxHWPostil1";
            this.AxHWPostil1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("AxHWPostil1.OcxState")));
            this.AxHWPostil1.Size = new System.Drawing.Size(1307, 782);
            this.AxHWPostil1.TabIndex = 3;
            this.AxHWPostil1.AfterControlReady += new System.EventHandler(this.AxHWPostil1_AfterControlReady);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.AxHWPostil1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 51);
            this.panel3.Margin = new System.Windows.Forms.Padding(4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1307, 782);
            this.panel3.TabIndex = 5;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.imageButton2);
            this.panel4.Controls.Add(this.imageButton1);
            this.panel4.Controls.Add(this.pnlBtnList);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1307, 51);
            this.panel4.TabIndex = 4;
            // 
            // imageButton2
            // 
            this.imageButton2.BaseColor = System.Drawing.Color.Transparent;
            this.imageButton2.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.imageButton2.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(131)))), ((int)(((byte)(255)))));
            this.imageButton2.Image = global::BridaLin.BidMaker.UI.Properties.Resources.checktTenderFile;
            this.imageButton2.Location = new System.Drawing.Point(253, 9);
            this.imageButton2.Margin = new System.Windows.Forms.Padding(4);
            this.imageButton2.Name = "imageButton2";
            this.imageButton2.Size = new System.Drawing.Size(181, 32);
            this.imageButton2.TabIndex = 6;
            this.imageButton2.Text = "二阶段文件浏览";
            this.imageButton2.UseVisualStyleBackColor = true;
            this.imageButton2.Click += new System.EventHandler(this.imageButton2_Click);
            // 
            // imageButton1
            // 
            this.imageButton1.BaseColor = System.Drawing.Color.Transparent;
            this.imageButton1.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.imageButton1.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(131)))), ((int)(((byte)(255)))));
            this.imageButton1.Image = global::BridaLin.BidMaker.UI.Properties.Resources.checktTenderFile;
            this.imageButton1.Location = new System.Drawing.Point(25, 9);
            this.imageButton1.Margin = new System.Windows.Forms.Padding(4);
            this.imageButton1.Name = "imageButton1";
            this.imageButton1.Size = new System.Drawing.Size(181, 32);
            this.imageButton1.TabIndex = 5;
            this.imageButton1.Text = "一阶段文件浏览";
            this.imageButton1.UseVisualStyleBackColor = true;
            this.imageButton1.Click += new System.EventHandler(this.imageButton1_Click);
            // 
            // pnlBtnList
            // 
            this.pnlBtnList.Controls.Add(this.btnPrint);
            this.pnlBtnList.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlBtnList.Location = new System.Drawing.Point(1119, 0);
            this.pnlBtnList.Margin = new System.Windows.Forms.Padding(4);
            this.pnlBtnList.Name = "pnlBtnList";
            this.pnlBtnList.Size = new System.Drawing.Size(188, 51);
            this.pnlBtnList.TabIndex = 4;
            // 
            // btnPrint
            // 
            this.btnPrint.BaseColor = System.Drawing.Color.Transparent;
            this.btnPrint.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(131)))), ((int)(((byte)(255)))));
            this.btnPrint.Location = new System.Drawing.Point(41, 12);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(4);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(100, 29);
            this.btnPrint.TabIndex = 5;
            this.btnPrint.Text = "打印";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // FrmPdfView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1309, 876);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "FrmPdfView";
            this.Text = "FrmPdfView";
            this.Load += new System.EventHandler(this.FrmPdfView_Load);
            this.pnlContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.AxHWPostil1)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.pnlBtnList.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
