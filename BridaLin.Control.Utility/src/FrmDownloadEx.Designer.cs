namespace BridaLin.Control.Utility
{
    partial class FrmDownloadEx
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDownloadEx));
            this.pnlBody = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblState = new System.Windows.Forms.Label();
            this.lvUpdateList = new System.Windows.Forms.ListView();
            this.chFileName = new System.Windows.Forms.ColumnHeader();
            this.chVersion = new System.Windows.Forms.ColumnHeader();
            this.chProgress = new System.Windows.Forms.ColumnHeader();
            this.pbDownFile = new ZzqProgressBar(this.components);
            this.pnlBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBody
            // 
            this.pnlBody.BackColor = System.Drawing.Color.FromArgb(244, 247, 252);
            this.pnlBody.Controls.Add(this.panel1);
            this.pnlBody.Controls.Add(this.lblState);
            this.pnlBody.Controls.Add(this.lvUpdateList);
            this.pnlBody.Controls.Add(this.pbDownFile);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 0);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Padding = new System.Windows.Forms.Padding(1);
            this.pnlBody.Size = new System.Drawing.Size(469, 162);
            this.pnlBody.TabIndex = 4;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.DodgerBlue;
            this.panel1.Location = new System.Drawing.Point(0, 100);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(465, 1);
            this.panel1.TabIndex = 18;
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.ForeColor = System.Drawing.Color.Blue;
            this.lblState.Location = new System.Drawing.Point(11, 124);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(167, 12);
            this.lblState.TabIndex = 15;
            this.lblState.Text = "正在获取文件路径，请稍候...";
            // 
            // lvUpdateList
            // 
            this.lvUpdateList.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.lvUpdateList.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.lvUpdateList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvUpdateList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chFileName,
            this.chVersion,
            this.chProgress});
            this.lvUpdateList.Dock = System.Windows.Forms.DockStyle.Top;
            this.lvUpdateList.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lvUpdateList.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lvUpdateList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvUpdateList.HideSelection = false;
            this.lvUpdateList.Location = new System.Drawing.Point(1, 1);
            this.lvUpdateList.Margin = new System.Windows.Forms.Padding(10);
            this.lvUpdateList.Name = "lvUpdateList";
            this.lvUpdateList.Size = new System.Drawing.Size(467, 98);
            this.lvUpdateList.TabIndex = 12;
            this.lvUpdateList.UseCompatibleStateImageBehavior = false;
            this.lvUpdateList.View = System.Windows.Forms.View.Details;
            // 
            // chFileName
            // 
            this.chFileName.Text = "名称";
            this.chFileName.Width = 280;
            // 
            // chVersion
            // 
            this.chVersion.Text = "大小";
            this.chVersion.Width = 100;
            // 
            // chProgress
            // 
            this.chProgress.Text = "进度";
            this.chProgress.Width = 70;
            // 
            // pbDownFile
            // 
            this.pbDownFile.Location = new System.Drawing.Point(16, 121);
            this.pbDownFile.Name = "pbDownFile";
            this.pbDownFile.Size = new System.Drawing.Size(441, 19);
            this.pbDownFile.TabIndex = 16;
            this.pbDownFile.TextColor = System.Drawing.Color.Black;
            this.pbDownFile.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            // 
            // FrmDownloadEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(469, 162);
            this.Controls.Add(this.pnlBody);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmDownloadEx";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "文件下载";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmDownloadEx_FormClosing);
            this.Load += new System.EventHandler(this.FrmDownloadEx_Load);
            this.pnlBody.ResumeLayout(false);
            this.pnlBody.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.Panel pnlBody;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.ListView lvUpdateList;
        private System.Windows.Forms.ColumnHeader chFileName;
        private System.Windows.Forms.ColumnHeader chVersion;
        private System.Windows.Forms.ColumnHeader chProgress;
        private ZzqProgressBar pbDownFile;
    }
}
