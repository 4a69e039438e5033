/*
 * Block of the tender's project information: one caption/value line per template node (caption
 * from Name, value from Value). FillTender writes values from a node list into the lines whose
 * node ID matches.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BridaLin.Model;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 项目基本信息
    /// </summary>
    public class ucNewItem : UserControl
    {
        private const int LineHeight = 36;

        private readonly Dictionary<string, TextBox> dicValue = new Dictionary<string, TextBox>(StringComparer.OrdinalIgnoreCase);

        public ucNewItem(List<TemplateNodeVM> projectInfo)
        {
            this.BackColor = Color.White;
            int y = 10;
            foreach (TemplateNodeVM node in projectInfo ?? new List<TemplateNodeVM>())
            {
                Label lblName = new Label();
                lblName.Text = node.Name + "：";
                lblName.TextAlign = ContentAlignment.MiddleRight;
                lblName.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
                lblName.Location = new Point(10, y);
                lblName.Size = new Size(160, 28);
                TextBox txtValue = new TextBox();
                txtValue.ReadOnly = true;
                txtValue.BackColor = Color.White;
                txtValue.Text = node.Value;
                txtValue.Location = new Point(175, y + 2);
                txtValue.Width = 600;
                txtValue.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
                this.Controls.Add(lblName);
                this.Controls.Add(txtValue);
                if (node.ID != null && !dicValue.ContainsKey(node.ID))
                {
                    dicValue.Add(node.ID, txtValue);
                }
                y += LineHeight;
            }
            this.Size = new Size(800, y + 10);
        }

        /// <summary>
        /// 按节点 ID 填入值
        /// </summary>
        public void FillTender(List<TemplateNodeVM> lsTemp)
        {
            if (lsTemp == null)
            {
                return;
            }
            foreach (TemplateNodeVM node in lsTemp.Where(a => a.ID != null))
            {
                TextBox txtValue;
                if (dicValue.TryGetValue(node.ID, out txtValue) && !string.IsNullOrEmpty(node.Value))
                {
                    txtValue.Text = node.Value;
                }
            }
        }
    }
}
