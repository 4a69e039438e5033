namespace BridaLin.Control.Utility
{
    partial class FrmUpload
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlForm = new System.Windows.Forms.Panel();
            this.pnlBody = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lvUpdateList = new System.Windows.Forms.ListView();
            this.chFileName = new System.Windows.Forms.ColumnHeader();
            this.chVersion = new System.Windows.Forms.ColumnHeader();
            this.chProgress = new System.Windows.Forms.ColumnHeader();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblClose = new System.Windows.Forms.Label();
            this.lblCaption = new System.Windows.Forms.Label();
            this.btnCancelOrContinue = new CustomButton();
            this.lblState = new System.Windows.Forms.Label();
            this.pbDownFile = new ZenvabexProgressBar(this.components);
            this.pnlForm.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlForm
            // 
            this.pnlForm.Controls.Add(this.pnlBody);
            this.pnlForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlForm.Location = new System.Drawing.Point(1, 1);
            this.pnlForm.Name = "pnlForm";
            this.pnlForm.Size = new System.Drawing.Size(463, 153);
            this.pnlForm.TabIndex = 11;
            // 
            // pnlBody
            // 
            this.pnlBody.BackColor = System.Drawing.Color.FromArgb(244, 247, 252);
            this.pnlBody.Controls.Add(this.panel1);
            this.pnlBody.Controls.Add(this.lvUpdateList);
            this.pnlBody.Controls.Add(this.pnlTitle);
            this.pnlBody.Controls.Add(this.btnCancelOrContinue);
            this.pnlBody.Controls.Add(this.lblState);
            this.pnlBody.Controls.Add(this.pbDownFile);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 0);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Padding = new System.Windows.Forms.Padding(1);
            this.pnlBody.Size = new System.Drawing.Size(463, 153);
            this.pnlBody.TabIndex = 3;
            this.pnlBody.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlBody_Paint);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.DodgerBlue;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(1, 112);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(461, 1);
            this.panel1.TabIndex = 21;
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
            this.lvUpdateList.Font = new System.Drawing.Font("宋体", 9F);
            this.lvUpdateList.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lvUpdateList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvUpdateList.Location = new System.Drawing.Point(1, 28);
            this.lvUpdateList.Name = "lvUpdateList";
            this.lvUpdateList.Size = new System.Drawing.Size(461, 84);
            this.lvUpdateList.TabIndex = 20;
            this.lvUpdateList.UseCompatibleStateImageBehavior = false;
            this.lvUpdateList.View = System.Windows.Forms.View.Details;
            // 
            // chFileName
            // 
            this.chFileName.Text = "名称";
            this.chFileName.Width = 200;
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
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.DodgerBlue;
            this.pnlTitle.Controls.Add(this.lblClose);
            this.pnlTitle.Controls.Add(this.lblCaption);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlTitle.Location = new System.Drawing.Point(1, 1);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(461, 27);
            this.pnlTitle.TabIndex = 19;
            // 
            // lblClose
            // 
            this.lblClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblClose.AutoSize = true;
            this.lblClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblClose.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblClose.ForeColor = System.Drawing.Color.White;
            this.lblClose.Location = new System.Drawing.Point(436, 7);
            this.lblClose.Name = "lblClose";
            this.lblClose.Size = new System.Drawing.Size(22, 14);
            this.lblClose.TabIndex = 4;
            this.lblClose.Text = "×";
            this.lblClose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblClose.Click += new System.EventHandler(this.lblClose_Click);
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblCaption.ForeColor = System.Drawing.Color.FromArgb(214, 255, 255);
            this.lblCaption.Location = new System.Drawing.Point(3, 3);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(69, 20);
            this.lblCaption.TabIndex = 3;
            this.lblCaption.Text = "文件上传";
            this.lblCaption.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblCaption_MouseDown);
            this.lblCaption.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblCaption_MouseMove);
            this.lblCaption.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblCaption_MouseUp);
            // 
            // btnCancelOrContinue
            // 
            this.btnCancelOrContinue.BaseColor = System.Drawing.Color.Transparent;
            this.btnCancelOrContinue.HoverColor = System.Drawing.Color.FromArgb(46, 131, 255);
            this.btnCancelOrContinue.Location = new System.Drawing.Point(388, 121);
            this.btnCancelOrContinue.Name = "btnCancelOrContinue";
            this.btnCancelOrContinue.Size = new System.Drawing.Size(71, 22);
            this.btnCancelOrContinue.TabIndex = 18;
            this.btnCancelOrContinue.Text = "取消";
            this.btnCancelOrContinue.UseVisualStyleBackColor = true;
            this.btnCancelOrContinue.Click += new System.EventHandler(this.btnCancelOrContinue_Click);
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.ForeColor = System.Drawing.Color.Blue;
            this.lblState.Location = new System.Drawing.Point(17, 128);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(131, 12);
            this.lblState.TabIndex = 14;
            this.lblState.Text = "正在扫描文件请稍候...";
            // 
            // pbDownFile
            // 
            this.pbDownFile.Location = new System.Drawing.Point(12, 124);
            this.pbDownFile.Name = "pbDownFile";
            this.pbDownFile.Size = new System.Drawing.Size(370, 19);
            this.pbDownFile.TabIndex = 15;
            this.pbDownFile.TextColor = System.Drawing.Color.Black;
            this.pbDownFile.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            // 
            // FrmUpload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(465, 155);
            this.Controls.Add(this.pnlForm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmUpload";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "上传";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmUpload_FormClosing);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmUpload_Paint);
            this.pnlForm.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.pnlBody.PerformLayout();
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlForm;
        protected System.Windows.Forms.Panel pnlBody;
        private System.Windows.Forms.Label lblState;
        private ZenvabexProgressBar pbDownFile;
        private CustomButton btnCancelOrContinue;
        private System.Windows.Forms.ListView lvUpdateList;
        private System.Windows.Forms.ColumnHeader chFileName;
        private System.Windows.Forms.ColumnHeader chVersion;
        private System.Windows.Forms.ColumnHeader chProgress;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Label lblClose;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Panel panel1;
    }
}
