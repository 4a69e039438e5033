namespace BridaLin.BidMaker.UI.NewStyleBidTool
{
    partial class ucOpenListIndex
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
            this.plFileTitle = new System.Windows.Forms.Panel();
            this.btSearchText = new DevExpress.XtraEditors.SimpleButton();
            this.tbSearchBox = new DevExpress.XtraEditors.SearchControl();
            this.plPdfPage = new System.Windows.Forms.Panel();
            this.cmbCurrPage = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnPageDown = new System.Windows.Forms.Button();
            this.btnPageUp = new System.Windows.Forms.Button();
            this.rdBus = new System.Windows.Forms.RadioButton();
            this.rdTech = new System.Windows.Forms.RadioButton();
            this.plForm = new System.Windows.Forms.Panel();
            this.plMain = new System.Windows.Forms.Panel();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnlOpenList = new System.Windows.Forms.Panel();
            this.plOpenList = new System.Windows.Forms.Panel();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnReOpenList = new BridaLin.Base.Utility.RoundBorderButton();
            this.lblTile = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblUser = new System.Windows.Forms.Label();
            this.plNote = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.plFileTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbSearchBox.Properties)).BeginInit();
            this.plPdfPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCurrPage.Properties)).BeginInit();
            this.plForm.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.pnlOpenList.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.plNote.SuspendLayout();
            this.SuspendLayout();
            // 
            // plFileTitle
            // 
            this.plFileTitle.Controls.Add(this.btSearchText);
            this.plFileTitle.Controls.Add(this.tbSearchBox);
            this.plFileTitle.Controls.Add(this.plPdfPage);
            this.plFileTitle.Controls.Add(this.rdBus);
            this.plFileTitle.Controls.Add(this.rdTech);
            this.plFileTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.plFileTitle.Location = new System.Drawing.Point(380, 0);
            this.plFileTitle.Name = "plFileTitle";
            this.plFileTitle.Size = new System.Drawing.Size(744, 46);
            this.plFileTitle.TabIndex = 41;
            // 
            // btSearchText
            // 
            this.btSearchText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btSearchText.Appearance.BackColor = System.Drawing.Color.DodgerBlue;
            this.btSearchText.Appearance.BackColor2 = System.Drawing.Color.DodgerBlue;
            this.btSearchText.Appearance.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btSearchText.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btSearchText.Appearance.Options.UseBackColor = true;
            this.btSearchText.Appearance.Options.UseFont = true;
            this.btSearchText.Appearance.Options.UseForeColor = true;
            this.btSearchText.Location = new System.Drawing.Point(681, 10);
            this.btSearchText.Name = "btSearchText";
            this.btSearchText.Size = new System.Drawing.Size(51, 26);
            this.btSearchText.TabIndex = 4;
            this.btSearchText.Text = "查找";
            this.btSearchText.Visible = false;
            this.btSearchText.Click += new System.EventHandler(this.btSearchText_Click);
            // 
            // tbSearchBox
            // 
            this.tbSearchBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSearchBox.EditValue = "";
            this.tbSearchBox.Location = new System.Drawing.Point(528, 10);
            this.tbSearchBox.Name = "tbSearchBox";
            this.tbSearchBox.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.tbSearchBox.Properties.Appearance.Options.UseFont = true;
            this.tbSearchBox.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.tbSearchBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Repository.ClearButton(),
            new DevExpress.XtraEditors.Repository.SearchButton()});
            this.tbSearchBox.Properties.NullValuePrompt = "请输入查找关键字";
            this.tbSearchBox.Properties.ShowDefaultButtonsMode = DevExpress.XtraEditors.Repository.ShowDefaultButtonsMode.Always;
            this.tbSearchBox.Size = new System.Drawing.Size(150, 26);
            this.tbSearchBox.TabIndex = 5;
            this.tbSearchBox.Visible = false;
            // 
            // plPdfPage
            // 
            this.plPdfPage.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.plPdfPage.Controls.Add(this.cmbCurrPage);
            this.plPdfPage.Controls.Add(this.btnPageDown);
            this.plPdfPage.Controls.Add(this.btnPageUp);
            this.plPdfPage.Location = new System.Drawing.Point(300, 6);
            this.plPdfPage.Name = "plPdfPage";
            this.plPdfPage.Size = new System.Drawing.Size(211, 34);
            this.plPdfPage.TabIndex = 3;
            this.plPdfPage.Visible = false;
            // 
            // cmbCurrPage
            // 
            this.cmbCurrPage.Location = new System.Drawing.Point(55, 5);
            this.cmbCurrPage.MinimumSize = new System.Drawing.Size(100, 25);
            this.cmbCurrPage.Name = "cmbCurrPage";
            this.cmbCurrPage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbCurrPage.Size = new System.Drawing.Size(100, 20);
            this.cmbCurrPage.TabIndex = 0;
            // 
            // btnPageDown
            // 
            this.btnPageDown.Image = global::BridaLin.BidMaker.UI.Properties.Resources.NextPage;
            this.btnPageDown.Location = new System.Drawing.Point(169, 6);
            this.btnPageDown.Name = "btnPageDown";
            this.btnPageDown.Size = new System.Drawing.Size(34, 23);
            this.btnPageDown.TabIndex = 2;
            this.btnPageDown.UseVisualStyleBackColor = true;
            this.btnPageDown.Click += new System.EventHandler(this.btnPageDown_Click);
            // 
            // btnPageUp
            // 
            this.btnPageUp.Image = global::BridaLin.BidMaker.UI.Properties.Resources.PrePage;
            this.btnPageUp.Location = new System.Drawing.Point(7, 7);
            this.btnPageUp.Name = "btnPageUp";
            this.btnPageUp.Size = new System.Drawing.Size(34, 23);
            this.btnPageUp.TabIndex = 1;
            this.btnPageUp.UseVisualStyleBackColor = true;
            this.btnPageUp.Click += new System.EventHandler(this.btnPageUp_Click);
            // 
            // rdBus
            // 
            this.rdBus.AutoSize = true;
            this.rdBus.Checked = true;
            this.rdBus.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdBus.Location = new System.Drawing.Point(129, 14);
            this.rdBus.Name = "rdBus";
            this.rdBus.Size = new System.Drawing.Size(125, 24);
            this.rdBus.TabIndex = 1;
            this.rdBus.TabStop = true;
            this.rdBus.Text = "二阶段投标文件";
            this.rdBus.UseVisualStyleBackColor = true;
            this.rdBus.CheckedChanged += new System.EventHandler(this.rdBus_CheckedChanged);
            // 
            // rdTech
            // 
            this.rdTech.AutoSize = true;
            this.rdTech.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdTech.Location = new System.Drawing.Point(9, 13);
            this.rdTech.Name = "rdTech";
            this.rdTech.Size = new System.Drawing.Size(125, 24);
            this.rdTech.TabIndex = 2;
            this.rdTech.Text = "一阶段投标文件";
            this.rdTech.UseVisualStyleBackColor = true;
            this.rdTech.CheckedChanged += new System.EventHandler(this.rdTech_CheckedChanged);
            // 
            // plForm
            // 
            this.plForm.Controls.Add(this.plMain);
            this.plForm.Controls.Add(this.plFileTitle);
            this.plForm.Controls.Add(this.pnlLeft);
            this.plForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plForm.Location = new System.Drawing.Point(0, 0);
            this.plForm.Name = "plForm";
            this.plForm.Size = new System.Drawing.Size(1124, 650);
            this.plForm.TabIndex = 42;
            // 
            // plMain
            // 
            this.plMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plMain.Location = new System.Drawing.Point(380, 46);
            this.plMain.Name = "plMain";
            this.plMain.Size = new System.Drawing.Size(744, 604);
            this.plMain.TabIndex = 42;
            // 
            // pnlLeft
            // 
            this.pnlLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.pnlLeft.Controls.Add(this.pnlOpenList);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(380, 650);
            this.pnlLeft.TabIndex = 40;
            // 
            // pnlOpenList
            // 
            this.pnlOpenList.AutoScroll = true;
            this.pnlOpenList.Controls.Add(this.plOpenList);
            this.pnlOpenList.Controls.Add(this.pnlTitle);
            this.pnlOpenList.Controls.Add(this.plNote);
            this.pnlOpenList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOpenList.Location = new System.Drawing.Point(0, 0);
            this.pnlOpenList.Name = "pnlOpenList";
            this.pnlOpenList.Size = new System.Drawing.Size(380, 650);
            this.pnlOpenList.TabIndex = 1;
            // 
            // plOpenList
            // 
            this.plOpenList.AutoScroll = true;
            this.plOpenList.BackColor = System.Drawing.Color.White;
            this.plOpenList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plOpenList.Location = new System.Drawing.Point(0, 46);
            this.plOpenList.Name = "plOpenList";
            this.plOpenList.Size = new System.Drawing.Size(380, 544);
            this.plOpenList.TabIndex = 2;
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.White;
            this.pnlTitle.Controls.Add(this.flowLayoutPanel1);
            this.pnlTitle.Controls.Add(this.lblTile);
            this.pnlTitle.Controls.Add(this.label1);
            this.pnlTitle.Controls.Add(this.lblUser);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(380, 46);
            this.pnlTitle.TabIndex = 7;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.Controls.Add(this.btnReOpenList);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(253, 6);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(122, 37);
            this.flowLayoutPanel1.TabIndex = 7;
            // 
            // btnReOpenList
            // 
            this.btnReOpenList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReOpenList.BaseColor = System.Drawing.Color.Transparent;
            this.btnReOpenList.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReOpenList.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(131)))), ((int)(((byte)(255)))));
            this.btnReOpenList.Location = new System.Drawing.Point(4, 3);
            this.btnReOpenList.Name = "btnReOpenList";
            this.btnReOpenList.Size = new System.Drawing.Size(115, 28);
            this.btnReOpenList.TabIndex = 11;
            this.btnReOpenList.Text = "重新编制开标项";
            this.btnReOpenList.UseVisualStyleBackColor = true;
            this.btnReOpenList.Visible = false;
            // 
            // lblTile
            // 
            this.lblTile.AutoSize = true;
            this.lblTile.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTile.Location = new System.Drawing.Point(15, 13);
            this.lblTile.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblTile.Name = "lblTile";
            this.lblTile.Size = new System.Drawing.Size(90, 21);
            this.lblTile.TabIndex = 6;
            this.lblTile.Text = "开标一览表";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(0, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(380, 2);
            this.label1.TabIndex = 5;
            // 
            // lblUser
            // 
            this.lblUser.AutoSize = true;
            this.lblUser.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUser.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(132)))), ((int)(((byte)(255)))));
            this.lblUser.Location = new System.Drawing.Point(4, 13);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(20, 21);
            this.lblUser.TabIndex = 4;
            this.lblUser.Text = "▍";
            // 
            // plNote
            // 
            this.plNote.BackColor = System.Drawing.Color.White;
            this.plNote.Controls.Add(this.label2);
            this.plNote.Controls.Add(this.label3);
            this.plNote.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.plNote.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.plNote.Location = new System.Drawing.Point(0, 590);
            this.plNote.Name = "plNote";
            this.plNote.Size = new System.Drawing.Size(380, 60);
            this.plNote.TabIndex = 3;
            this.plNote.Tag = "一阶段文件";
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(0, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(380, 50);
            this.label2.TabIndex = 0;
            this.label2.Text = "说明：如果需要上传分项报价表，格式必须保存和模板保持一致。";
            this.label2.Visible = false;
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(380, 10);
            this.label3.TabIndex = 1;
            // 
            // ucOpenListIndex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.plForm);
            this.Name = "ucOpenListIndex";
            this.Size = new System.Drawing.Size(1124, 650);
            this.Load += new System.EventHandler(this.ucOpenListIndex_Load);
            this.plFileTitle.ResumeLayout(false);
            this.plFileTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbSearchBox.Properties)).EndInit();
            this.plPdfPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbCurrPage.Properties)).EndInit();
            this.plForm.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.pnlOpenList.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.plNote.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel plFileTitle;
        private System.Windows.Forms.Panel plForm;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.Panel pnlOpenList;
        private System.Windows.Forms.Panel plOpenList;
        private System.Windows.Forms.Panel plNote;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private BridaLin.Base.Utility.RoundBorderButton btnReOpenList;
        private System.Windows.Forms.Label lblTile;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.Panel plMain;
        private System.Windows.Forms.RadioButton rdBus;
        private System.Windows.Forms.RadioButton rdTech;
        private System.Windows.Forms.Panel plPdfPage;
        private DevExpress.XtraEditors.ComboBoxEdit cmbCurrPage;
        private System.Windows.Forms.Button btnPageDown;
        private System.Windows.Forms.Button btnPageUp;
        private DevExpress.XtraEditors.SimpleButton btSearchText;
        private DevExpress.XtraEditors.SearchControl tbSearchBox;
    }
}
