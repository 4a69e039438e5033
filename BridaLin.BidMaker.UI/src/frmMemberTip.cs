/*
 * Shows a borderless membership image with a "don't show again" checkbox, and saves that choice
 * whenever the window closes by any route. Clicking the image opens the membership page in the
 * default browser and then closes the window. The details button does the same but is hidden at
 * start, so the image is the visible way there. The X button only closes the window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BridaLin.Common.Utility;
namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 专业版推荐
    /// </summary>
    public class frmMemberTip : Form
    {
        private CheckBox ckbIsShow;
        private IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pbxMember;
        private BridaLin.Base.Utility.SubmitButton btnLook;
        private BridaLin.Base.Utility.ImageButton imageButton1;

        public frmMemberTip()
        {
            InitializeComponent();
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 查看详情
        /// </summary>
        private void btnLook_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://scene.example/member/index");
            this.Close();
        }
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
            this.ckbIsShow = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pbxMember = new System.Windows.Forms.PictureBox();
            this.imageButton1 = new BridaLin.Base.Utility.ImageButton();
            this.btnLook = new BridaLin.Base.Utility.SubmitButton();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxMember)).BeginInit();
            this.SuspendLayout();
            // 
            // ckbIsShow
            // 
            this.ckbIsShow.AutoSize = true;
            this.ckbIsShow.Location = new System.Drawing.Point(10, 5);
            this.ckbIsShow.Name = "ckbIsShow";
            this.ckbIsShow.Size = new System.Drawing.Size(75, 21);
            this.ckbIsShow.TabIndex = 0;
            this.ckbIsShow.Text = "不再显示";
            this.ckbIsShow.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnLook);
            this.panel1.Controls.Add(this.ckbIsShow);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 450);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(680, 30);
            this.panel1.TabIndex = 1;
            // 
            // pbxMember
            // 
            this.pbxMember.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbxMember.Image = global::BridaLin.BidMaker.UI.Properties.Resources.Member;
            this.pbxMember.Location = new System.Drawing.Point(0, 0);
            this.pbxMember.Name = "pbxMember";
            this.pbxMember.Size = new System.Drawing.Size(680, 450);
            this.pbxMember.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbxMember.TabIndex = 2;
            this.pbxMember.TabStop = false;
            this.pbxMember.Click += new System.EventHandler(this.pbxMember_Click);
            // 
            // imageButton1
            // 
            this.imageButton1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.imageButton1.BaseColor = System.Drawing.Color.Transparent;
            this.imageButton1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.imageButton1.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(131)))), ((int)(((byte)(255)))));
            this.imageButton1.Location = new System.Drawing.Point(648, 2);
            this.imageButton1.Name = "imageButton1";
            this.imageButton1.Size = new System.Drawing.Size(28, 23);
            this.imageButton1.TabIndex = 3;
            this.imageButton1.Text = "X";
            this.imageButton1.UseVisualStyleBackColor = false;
            this.imageButton1.Click += new System.EventHandler(this.imageButton1_Click);
            // 
            // btnLook
            // 
            this.btnLook.BaseColor = System.Drawing.Color.Transparent;
            this.btnLook.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(131)))), ((int)(((byte)(255)))));
            this.btnLook.Location = new System.Drawing.Point(599, 3);
            this.btnLook.Name = "btnLook";
            this.btnLook.Size = new System.Drawing.Size(75, 23);
            this.btnLook.TabIndex = 2;
            this.btnLook.Text = "查看详情";
            this.btnLook.UseVisualStyleBackColor = true;
            this.btnLook.Visible = false;
            this.btnLook.Click += new System.EventHandler(this.btnLook_Click);
            // 
            // frmMemberTip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(680, 480);
            this.Controls.Add(this.imageButton1);
            this.Controls.Add(this.pbxMember);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmMemberTip";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmMemberTip";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMemberTip_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxMember)).EndInit();
            this.ResumeLayout(false);

        }

        private void pbxMember_Click(object sender, EventArgs e)
        {
            // Start opens the address with the system's default handler before the window closes.
            System.Diagnostics.Process.Start("http://scene.example/member/index");
            this.Close();
        }

        private void frmMemberTip_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // A checked box writes IsShowTips as "0" and an unchecked one writes "1", so every
                // close overwrites the stored choice. Write errors are only logged, so closing
                // still goes ahead.
                if (ckbIsShow.Checked)
                {
                    OprateIniHelper.Write("IsShowTips", "0");
                }
                else
                {
                    OprateIniHelper.Write("IsShowTips", "1");
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }

        private void imageButton1_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
