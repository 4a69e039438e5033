namespace BridaLin.BidMaker.UI.NewStyleBidTool
{
    partial class frmECLevel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblLevel1 = new System.Windows.Forms.Label();
            this.lblLevel2 = new System.Windows.Forms.Label();
            this.lblLevel3 = new System.Windows.Forms.Label();
            this.cmbLevel1 = new System.Windows.Forms.ComboBox();
            this.cmbLevel2 = new System.Windows.Forms.ComboBox();
            this.cmbLevel3 = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblLevel1
            // 
            this.lblLevel1.AutoSize = true;
            this.lblLevel1.Location = new System.Drawing.Point(24, 56);
            this.lblLevel1.Name = "lblLevel1";
            this.lblLevel1.Size = new System.Drawing.Size(53, 12);
            this.lblLevel1.TabIndex = 0;
            this.lblLevel1.Text = "一级类别";
            // 
            // lblLevel2
            // 
            this.lblLevel2.AutoSize = true;
            this.lblLevel2.Location = new System.Drawing.Point(24, 92);
            this.lblLevel2.Name = "lblLevel2";
            this.lblLevel2.Size = new System.Drawing.Size(53, 12);
            this.lblLevel2.TabIndex = 1;
            this.lblLevel2.Text = "二级类别";
            // 
            // lblLevel3
            // 
            this.lblLevel3.AutoSize = true;
            this.lblLevel3.Location = new System.Drawing.Point(24, 128);
            this.lblLevel3.Name = "lblLevel3";
            this.lblLevel3.Size = new System.Drawing.Size(53, 12);
            this.lblLevel3.TabIndex = 2;
            this.lblLevel3.Text = "三级类别";
            // 
            // cmbLevel1
            // 
            this.cmbLevel1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLevel1.Location = new System.Drawing.Point(90, 52);
            this.cmbLevel1.Name = "cmbLevel1";
            this.cmbLevel1.Size = new System.Drawing.Size(300, 20);
            this.cmbLevel1.TabIndex = 3;
            this.cmbLevel1.SelectedIndexChanged += new System.EventHandler(this.cmbLevel1_SelectedIndexChanged);
            // 
            // cmbLevel2
            // 
            this.cmbLevel2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLevel2.Location = new System.Drawing.Point(90, 88);
            this.cmbLevel2.Name = "cmbLevel2";
            this.cmbLevel2.Size = new System.Drawing.Size(300, 20);
            this.cmbLevel2.TabIndex = 4;
            this.cmbLevel2.SelectedIndexChanged += new System.EventHandler(this.cmbLevel2_SelectedIndexChanged);
            // 
            // cmbLevel3
            // 
            this.cmbLevel3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLevel3.Location = new System.Drawing.Point(90, 124);
            this.cmbLevel3.Name = "cmbLevel3";
            this.cmbLevel3.Size = new System.Drawing.Size(300, 20);
            this.cmbLevel3.TabIndex = 5;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(120, 168);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 28);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(220, 168);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 28);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmECLevel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(420, 216);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cmbLevel3);
            this.Controls.Add(this.cmbLevel2);
            this.Controls.Add(this.cmbLevel1);
            this.Controls.Add(this.lblLevel3);
            this.Controls.Add(this.lblLevel2);
            this.Controls.Add(this.lblLevel1);
            this.Name = "frmECLevel";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmECLevel_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblLevel1;
        private System.Windows.Forms.Label lblLevel2;
        private System.Windows.Forms.Label lblLevel3;
        private System.Windows.Forms.ComboBox cmbLevel1;
        private System.Windows.Forms.ComboBox cmbLevel2;
        private System.Windows.Forms.ComboBox cmbLevel3;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
