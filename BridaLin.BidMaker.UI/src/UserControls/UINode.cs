/*
 * One step of the workspace's step menu. Tag holds the SystemNodeVM; Init redraws the node from
 * that view model's SysNodeState (not started grey, in progress blue, finished green, closed
 * grey) and Selected marks the step whose page is showing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BridaLin.Model;
using BridaLin.ViewModel;

namespace BridaLin.BidMaker.UI.UserControls
{
    /// <summary>
    /// 投标步骤节点
    /// </summary>
    public class UINode : System.Windows.Forms.Control
    {
        private bool selected;

        public UINode()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;
            this.Cursor = Cursors.Hand;
            this.Font = new Font("微软雅黑", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Size = new Size(100, 64);
        }

        /// <summary>
        /// 节点类型（SystemNodeVM.NodeType）
        /// </summary>
        public int NodeType
        {
            get
            {
                SystemNodeVM vm = this.Tag as SystemNodeVM;
                return vm == null ? 0 : vm.NodeType;
            }
        }

        /// <summary>
        /// 序号（从 1 开始）
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// 是否为当前选中的步骤
        /// </summary>
        public bool Selected
        {
            get { return selected; }
            set
            {
                selected = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 按节点状态重绘
        /// </summary>
        public void Init()
        {
            SystemNodeVM vm = this.Tag as SystemNodeVM;
            this.Text = vm == null ? string.Empty : vm.SysNodeName;
            Invalidate();
        }

        private Color StateColor
        {
            get
            {
                SystemNodeVM vm = this.Tag as SystemNodeVM;
                int state = vm == null ? 0 : vm.SysNodeState;
                if (state == (int)BidFlowNodeState.InProcess)
                {
                    return Color.FromArgb(46, 131, 255);
                }
                if (state == (int)BidFlowNodeState.Complete)
                {
                    return Color.FromArgb(45, 183, 105);
                }
                return Color.FromArgb(180, 185, 194);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            Color color = StateColor;
            int d = 26;
            Rectangle circle = new Rectangle((Width - d) / 2, 4, d, d);
            using (SolidBrush brush = new SolidBrush(color))
            {
                e.Graphics.FillEllipse(brush, circle);
            }
            if (selected)
            {
                using (Pen pen = new Pen(Color.FromArgb(255, 108, 38), 2))
                {
                    e.Graphics.DrawEllipse(pen, Rectangle.Inflate(circle, 2, 2));
                }
            }
            TextRenderer.DrawText(e.Graphics, Index.ToString(), Font, circle, Color.White,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            Color textColor = selected ? Color.FromArgb(255, 108, 38) : Color.FromArgb(51, 51, 51);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(0, circle.Bottom + 4, Width, Height - circle.Bottom - 4), textColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.Top | TextFormatFlags.WordBreak);
        }
    }
}
