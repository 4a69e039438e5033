namespace BridaLin.BidMaker.UI
{
    partial class ucImportFiles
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
            this.plForm = new System.Windows.Forms.Panel();
            this.plMain = new System.Windows.Forms.Panel();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnlNode = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.plBidFile3 = new System.Windows.Forms.Panel();
            this.plBidFile2 = new System.Windows.Forms.Panel();
            this.plBidFile1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.plBidFile4 = new System.Windows.Forms.Panel();
            this.plBidFile5 = new System.Windows.Forms.Panel();
            this.plForm.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.pnlNode.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // plForm
            // 
            this.plForm.Controls.Add(this.plMain);
            this.plForm.Controls.Add(this.pnlLeft);
            this.plForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plForm.Location = new System.Drawing.Point(0, 0);
            this.plForm.Name = "plForm";
            this.plForm.Size = new System.Drawing.Size(1024, 650);
            this.plForm.TabIndex = 41;
            // 
            // plMain
            // 
            this.plMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plMain.Location = new System.Drawing.Point(380, 0);
            this.plMain.Name = "plMain";
            this.plMain.Size = new System.Drawing.Size(644, 650);
            this.plMain.TabIndex = 41;
            // 
            // pnlLeft
            // 
            this.pnlLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.pnlLeft.Controls.Add(this.pnlNode);
            this.pnlLeft.Controls.Add(this.panel3);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(380, 650);
            this.pnlLeft.TabIndex = 40;
            // 
            // pnlNode
            // 
            this.pnlNode.AutoScroll = true;
            this.pnlNode.Controls.Add(this.plBidFile5);
            this.pnlNode.Controls.Add(this.plBidFile4);
            this.pnlNode.Controls.Add(this.panel2);
            this.pnlNode.Controls.Add(this.plBidFile3);
            this.pnlNode.Controls.Add(this.plBidFile2);
            this.pnlNode.Controls.Add(this.plBidFile1);
            this.pnlNode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNode.Location = new System.Drawing.Point(0, 30);
            this.pnlNode.Name = "pnlNode";
            this.pnlNode.Size = new System.Drawing.Size(380, 620);
            this.pnlNode.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 557);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(363, 180);
            this.panel2.TabIndex = 5;
            // 
            // plBidFile3
            // 
            this.plBidFile3.BackColor = System.Drawing.Color.White;
            this.plBidFile3.Dock = System.Windows.Forms.DockStyle.Top;
            this.plBidFile3.Location = new System.Drawing.Point(0, 377);
            this.plBidFile3.Name = "plBidFile3";
            this.plBidFile3.Size = new System.Drawing.Size(363, 180);
            this.plBidFile3.TabIndex = 4;
            this.plBidFile3.Tag = "工程量清单";
            // 
            // plBidFile2
            // 
            this.plBidFile2.BackColor = System.Drawing.Color.White;
            this.plBidFile2.Dock = System.Windows.Forms.DockStyle.Top;
            this.plBidFile2.Location = new System.Drawing.Point(0, 197);
            this.plBidFile2.Name = "plBidFile2";
            this.plBidFile2.Size = new System.Drawing.Size(363, 180);
            this.plBidFile2.TabIndex = 3;
            this.plBidFile2.Tag = "二阶段文件";
            // 
            // plBidFile1
            // 
            this.plBidFile1.BackColor = System.Drawing.Color.White;
            this.plBidFile1.Dock = System.Windows.Forms.DockStyle.Top;
            this.plBidFile1.Location = new System.Drawing.Point(0, 0);
            this.plBidFile1.Name = "plBidFile1";
            this.plBidFile1.Size = new System.Drawing.Size(363, 197);
            this.plBidFile1.TabIndex = 2;
            this.plBidFile1.Tag = "一阶段文件";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(131)))), ((int)(((byte)(255)))));
            this.panel3.Controls.Add(this.label1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(380, 30);
            this.panel3.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(44, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "导入文件";
            // 
            // plBidFile4
            // 
            this.plBidFile4.BackColor = System.Drawing.Color.White;
            this.plBidFile4.Dock = System.Windows.Forms.DockStyle.Top;
            this.plBidFile4.Location = new System.Drawing.Point(0, 557);
            this.plBidFile4.Name = "plBidFile4";
            this.plBidFile4.Size = new System.Drawing.Size(363, 180);
            this.plBidFile4.TabIndex = 6;
            this.plBidFile4.Tag = "附件文件";
            // 
            // plBidFile5
            // 
            this.plBidFile5.BackColor = System.Drawing.Color.White;
            this.plBidFile5.Dock = System.Windows.Forms.DockStyle.Top;
            this.plBidFile5.Location = new System.Drawing.Point(0, 737);
            this.plBidFile5.Name = "plBidFile5";
            this.plBidFile5.Size = new System.Drawing.Size(363, 180);
            this.plBidFile5.TabIndex = 6;
            this.plBidFile5.Tag = "导入文件";
            // 
            // ucImportFiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.plForm);
            this.Name = "ucImportFiles";
            this.Size = new System.Drawing.Size(1024, 650);
            this.Load += new System.EventHandler(this.ucImportFiles_Load);
            this.plForm.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.pnlNode.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private AxXSPDFComSDKEpLib.AxActiveX AxHWPostil1;
        private System.Windows.Forms.Panel plForm;
        private System.Windows.Forms.Panel plMain;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.Panel pnlNode;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel plBidFile3;
        private System.Windows.Forms.Panel plBidFile2;
        private System.Windows.Forms.Panel plBidFile1;
        private System.Windows.Forms.Panel plBidFile4;
        private System.Windows.Forms.Panel plBidFile5;
    }
}
