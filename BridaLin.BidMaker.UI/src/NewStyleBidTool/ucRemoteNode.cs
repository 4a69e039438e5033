using System;
using System.Drawing;
using System.Windows.Forms;

namespace BridaLin.BidMaker.UI.NewStyleBidTool
{
    /// <summary>
    /// 远程开标步骤条中的一个步骤：图标、步骤名和结果，非最后一步时右侧画连接线；单击图标或名称触发 ImgAction_Click
    /// </summary>
    public class ucRemoteNode : UserControl
    {
        /// <summary>
        /// 单击步骤（参数为本控件）
        /// </summary>
        public event Action<object> ImgAction_Click;

        /// <summary>
        /// 上一步骤的类型（OpenBidEnum）和状态，第一步为 null
        /// </summary>
        public Tuple<object, int> preMenuMessage { get; set; }

        /// <summary>
        /// 本步骤的状态（SysNodeState 的文字）
        /// </summary>
        public string Uid { get; set; }

        private PictureBox picIcon;
        private Label lblName;
        private Label lblResult;
        private Panel line;

        public ucRemoteNode(RemoteOpenNodeImgLable node, bool isLast)
        {
            this.picIcon = new PictureBox();
            this.lblName = new Label();
            this.lblResult = new Label();
            this.line = new Panel();
            this.SuspendLayout();
            // 
            // picIcon
            // 
            this.picIcon.Cursor = Cursors.Hand;
            this.picIcon.Image = node.ImageUrl;
            this.picIcon.Location = new Point(55, 10);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new Size(50, 50);
            this.picIcon.SizeMode = PictureBoxSizeMode.Zoom;
            this.picIcon.Click += (s, e) => OnNodeClick();
            // 
            // lblName
            // 
            this.lblName.Cursor = Cursors.Hand;
            this.lblName.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblName.Location = new Point(0, 64);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(160, 22);
            this.lblName.Text = node.NodeName;
            this.lblName.TextAlign = ContentAlignment.MiddleCenter;
            this.lblName.Click += (s, e) => OnNodeClick();
            // 
            // lblResult
            // 
            this.lblResult.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblResult.ForeColor = node.NodeResultColor;
            this.lblResult.Location = new Point(0, 88);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new Size(160, 20);
            this.lblResult.Text = node.NodeResult;
            this.lblResult.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // line
            // 
            this.line.BackColor = Color.FromArgb(199, 203, 212);
            this.line.Location = new Point(110, 34);
            this.line.Name = "line";
            this.line.Size = new Size(90, 2);
            this.line.Visible = !isLast;
            // 
            // ucRemoteNode
            // 
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.line);
            this.Controls.Add(this.picIcon);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblResult);
            this.Margin = new Padding(0);
            this.Name = "ucRemoteNode";
            this.Size = new Size(isLast ? 160 : 200, 112);
            this.ResumeLayout(false);
        }

        private void OnNodeClick()
        {
            if (ImgAction_Click != null)
            {
                ImgAction_Click(this);
            }
        }

        /// <summary>
        /// 设置步骤名的颜色和字号（选中步骤为红色）
        /// </summary>
        public void SetStageColor(Color color, int fontSize)
        {
            lblName.ForeColor = color;
            lblName.Font = new Font("微软雅黑", fontSize, FontStyle.Regular, GraphicsUnit.Pixel);
        }
    }
}
