using System;
using System.Drawing;
using System.Windows.Forms;
using BridaLin.Base.Utility;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 查看系数：逐行显示各评标步骤的 R 值、K 值（文本以“|”分隔各步骤）
    /// </summary>
    public class ShowKRValue : frmOut
    {
        private TextBox txtValue;

        public ShowKRValue(string text)
        {
            InitializeComponent();
            SetTitle("查看系数");
            txtValue.Lines = (text ?? string.Empty).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
        }

        private void InitializeComponent()
        {
            this.txtValue = new TextBox();
            this.SuspendLayout();
            // 
            // txtValue
            // 
            this.txtValue.Dock = DockStyle.Fill;
            this.txtValue.Font = new Font("微软雅黑", 10.5F);
            this.txtValue.Multiline = true;
            this.txtValue.Name = "txtValue";
            this.txtValue.ReadOnly = true;
            this.txtValue.ScrollBars = ScrollBars.Vertical;
            // 
            // ShowKRValue
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(420, 260);
            this.Controls.Add(this.txtValue);
            this.Name = "ShowKRValue";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "查看系数";
            this.Controls.SetChildIndex(this.txtValue, 0);
            this.ResumeLayout(false);
        }
    }
}
