namespace BridaLin.BidMaker.UI.Ctls
{
    partial class ucBindEvalMethod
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

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.plTop = new System.Windows.Forms.Panel();
            this.btSearchText = new DevExpress.XtraEditors.SimpleButton();
            this.tbSearchBox = new DevExpress.XtraEditors.SearchControl();
            this.plPdfPage = new System.Windows.Forms.Panel();
            this.cmbCurrPage = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnPageDown = new System.Windows.Forms.Button();
            this.btnPageUp = new System.Windows.Forms.Button();
            this.rdBus = new System.Windows.Forms.RadioButton();
            this.rdTech = new System.Windows.Forms.RadioButton();
            this.plMain = new System.Windows.Forms.Panel();
            this.plView = new System.Windows.Forms.Panel();
            this.splitContainerEx1 = new UserCtrl.SplitContainerEx();
            this.plTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbSearchBox.Properties)).BeginInit();
            this.plPdfPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCurrPage.Properties)).BeginInit();
            this.plMain.SuspendLayout();
            this.plView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerEx1)).BeginInit();
            this.splitContainerEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // plTop
            // 
            this.plTop.Controls.Add(this.btSearchText);
            this.plTop.Controls.Add(this.tbSearchBox);
            this.plTop.Controls.Add(this.plPdfPage);
            this.plTop.Controls.Add(this.rdBus);
            this.plTop.Controls.Add(this.rdTech);
            this.plTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.plTop.Location = new System.Drawing.Point(0, 0);
            this.plTop.Name = "plTop";
            this.plTop.Size = new System.Drawing.Size(1024, 41);
            this.plTop.TabIndex = 1;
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
            this.btSearchText.Location = new System.Drawing.Point(916, 7);
            this.btSearchText.Name = "btSearchText";
            this.btSearchText.Size = new System.Drawing.Size(96, 26);
            this.btSearchText.TabIndex = 0;
            this.btSearchText.Text = "查找";
            this.btSearchText.Visible = false;
            this.btSearchText.Click += new System.EventHandler(this.btSearchText_Click);
            // 
            // tbSearchBox
            // 
            this.tbSearchBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSearchBox.EditValue = "";
            this.tbSearchBox.Location = new System.Drawing.Point(741, 9);
            this.tbSearchBox.Name = "tbSearchBox";
            this.tbSearchBox.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.tbSearchBox.Properties.Appearance.Options.UseFont = true;
            this.tbSearchBox.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.tbSearchBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Repository.ClearButton(),
            new DevExpress.XtraEditors.Repository.SearchButton()});
            this.tbSearchBox.Properties.NullValuePrompt = "请输入查找关键字";
            this.tbSearchBox.Properties.ShowDefaultButtonsMode = DevExpress.XtraEditors.Repository.ShowDefaultButtonsMode.Always;
            this.tbSearchBox.Size = new System.Drawing.Size(159, 26);
            this.tbSearchBox.TabIndex = 3;
            this.tbSearchBox.Visible = false;
            // 
            // plPdfPage
            // 
            this.plPdfPage.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.plPdfPage.Controls.Add(this.cmbCurrPage);
            this.plPdfPage.Controls.Add(this.btnPageDown);
            this.plPdfPage.Controls.Add(this.btnPageUp);
            this.plPdfPage.Location = new System.Drawing.Point(385, 4);
            this.plPdfPage.Name = "plPdfPage";
            this.plPdfPage.Size = new System.Drawing.Size(277, 34);
            this.plPdfPage.TabIndex = 0;
            this.plPdfPage.Visible = false;
            // 
            // cmbCurrPage
            // 
            this.cmbCurrPage.Location = new System.Drawing.Point(88, 5);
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
            this.btnPageDown.Location = new System.Drawing.Point(206, 6);
            this.btnPageDown.Name = "btnPageDown";
            this.btnPageDown.Size = new System.Drawing.Size(34, 23);
            this.btnPageDown.TabIndex = 2;
            this.btnPageDown.UseVisualStyleBackColor = true;
            this.btnPageDown.Click += new System.EventHandler(this.btnPageDown_Click);
            // 
            // btnPageUp
            // 
            this.btnPageUp.Image = global::BridaLin.BidMaker.UI.Properties.Resources.PrePage;
            this.btnPageUp.Location = new System.Drawing.Point(36, 7);
            this.btnPageUp.Name = "btnPageUp";
            this.btnPageUp.Size = new System.Drawing.Size(34, 23);
            this.btnPageUp.TabIndex = 1;
            this.btnPageUp.UseVisualStyleBackColor = true;
            this.btnPageUp.Click += new System.EventHandler(this.btnPageUp_Click);
            // 
            // rdBus
            // 
            this.rdBus.AutoSize = true;
            this.rdBus.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdBus.Location = new System.Drawing.Point(145, 11);
            this.rdBus.Name = "rdBus";
            this.rdBus.Size = new System.Drawing.Size(110, 21);
            this.rdBus.TabIndex = 0;
            this.rdBus.TabStop = true;
            this.rdBus.Text = "二阶段投标文件";
            this.rdBus.UseVisualStyleBackColor = true;
            // 
            // rdTech
            // 
            this.rdTech.AutoSize = true;
            this.rdTech.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdTech.Location = new System.Drawing.Point(18, 11);
            this.rdTech.Name = "rdTech";
            this.rdTech.Size = new System.Drawing.Size(110, 21);
            this.rdTech.TabIndex = 0;
            this.rdTech.TabStop = true;
            this.rdTech.Text = "一阶段投标文件";
            this.rdTech.UseVisualStyleBackColor = true;
            // 
            // plMain
            // 
            this.plMain.Controls.Add(this.plView);
            this.plMain.Controls.Add(this.plTop);
            this.plMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plMain.Location = new System.Drawing.Point(0, 0);
            this.plMain.Name = "plMain";
            this.plMain.Size = new System.Drawing.Size(1024, 464);
            this.plMain.TabIndex = 1;
            // 
            // plView
            // 
            this.plView.AutoSize = true;
            this.plView.Controls.Add(this.splitContainerEx1);
            this.plView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plView.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.plView.Location = new System.Drawing.Point(0, 41);
            this.plView.Name = "plView";
            this.plView.Size = new System.Drawing.Size(1024, 423);
            this.plView.TabIndex = 2;
            // 
            // splitContainerEx1
            // 
            this.splitContainerEx1.Cursor = System.Windows.Forms.Cursors.Default;
            this.splitContainerEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerEx1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerEx1.Name = "splitContainerEx1";
            this.splitContainerEx1.Panel1MinSize = 0;
            this.splitContainerEx1.Panel2MinSize = 0;
            this.splitContainerEx1.Size = new System.Drawing.Size(1024, 423);
            this.splitContainerEx1.SplitterDistance = 1015;
            this.splitContainerEx1.SplitterWidth = 9;
            this.splitContainerEx1.TabIndex = 0;
            // 
            // ucBindEvalMethod
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.plMain);
            this.Name = "ucBindEvalMethod";
            this.Size = new System.Drawing.Size(1024, 464);
            this.Load += new System.EventHandler(this.ucBindEvalMethod_Load);
            this.plTop.ResumeLayout(false);
            this.plTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbSearchBox.Properties)).EndInit();
            this.plPdfPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbCurrPage.Properties)).EndInit();
            this.plMain.ResumeLayout(false);
            this.plMain.PerformLayout();
            this.plView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerEx1)).EndInit();
            this.splitContainerEx1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel plTop;
        private System.Windows.Forms.RadioButton rdBus;
        private System.Windows.Forms.RadioButton rdTech;
        private System.Windows.Forms.Panel plMain;
        private System.Windows.Forms.Panel plView;
        private System.Windows.Forms.Panel plPdfPage;
        private System.Windows.Forms.Button btnPageDown;
        private System.Windows.Forms.Button btnPageUp;
        private DevExpress.XtraEditors.ComboBoxEdit cmbCurrPage;
        private DevExpress.XtraEditors.SearchControl tbSearchBox;
        private DevExpress.XtraEditors.SimpleButton btSearchText;
        private UserCtrl.SplitContainerEx splitContainerEx1;
    }
}
