using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BridaLin.Base.Utility
{
    /// <summary>
    /// 圆角按钮的公共绘制：平时用 BaseColor 填充、HoverColor 画边框和文字；鼠标移入或按下时用 HoverColor 填充、白色文字
    /// </summary>
    public abstract class BorderButtonBase : Button
    {
        private Color baseColor = Color.Transparent;
        private Color hoverColor = Color.FromArgb(46, 131, 255);
        private bool hover;

        protected BorderButtonBase()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
            Cursor = Cursors.Hand;
        }

        /// <summary>
        /// 常态背景色
        /// </summary>
        public Color BaseColor
        {
            get { return baseColor; }
            set
            {
                baseColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 鼠标移入时的背景色，也是常态的边框和文字颜色
        /// </summary>
        public Color HoverColor
        {
            get { return hoverColor; }
            set
            {
                hoverColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 是否处于高亮（鼠标移入）状态
        /// </summary>
        [Browsable(false)]
        protected bool Highlighted
        {
            get { return hover && Enabled; }
        }

        protected override void OnMouseEnter(System.EventArgs e)
        {
            base.OnMouseEnter(e);
            hover = true;
            Invalidate();
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            base.OnMouseLeave(e);
            hover = false;
            Invalidate();
        }

        protected override void OnEnabledChanged(System.EventArgs e)
        {
            base.OnEnabledChanged(e);
            Invalidate();
        }

        /// <summary>
        /// 填充色
        /// </summary>
        protected virtual Color FillColor
        {
            get { return Highlighted ? hoverColor : baseColor; }
        }

        /// <summary>
        /// 文字颜色
        /// </summary>
        protected virtual Color TextColor
        {
            get
            {
                if (!Enabled)
                {
                    return SystemColors.GrayText;
                }
                return Highlighted ? Color.White : hoverColor;
            }
        }

        /// <summary>
        /// 文字区域（派生类可在其中留出图片或箭头的位置）
        /// </summary>
        protected virtual Rectangle TextBounds
        {
            get { return ClientRectangle; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle r = new Rectangle(0, 0, Width - 1, Height - 1);
            using (GraphicsPath path = RoundPath(r, 4))
            {
                using (Brush fill = new SolidBrush(FillColor))
                {
                    e.Graphics.FillPath(fill, path);
                }
                using (Pen pen = new Pen(Enabled ? hoverColor : SystemColors.GrayText))
                {
                    e.Graphics.DrawPath(pen, path);
                }
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, TextBounds, TextColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        private static GraphicsPath RoundPath(Rectangle r, int radius)
        {
            int d = radius * 2;
            GraphicsPath path = new GraphicsPath();
            path.AddArc(r.Left, r.Top, d, d, 180, 90);
            path.AddArc(r.Right - d, r.Top, d, d, 270, 90);
            path.AddArc(r.Right - d, r.Bottom - d, d, d, 0, 90);
            path.AddArc(r.Left, r.Bottom - d, d, d, 90, 90);
            path.CloseFigure();
            return path;
        }
    }
}
