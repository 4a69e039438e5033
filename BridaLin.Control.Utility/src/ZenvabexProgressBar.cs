using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BridaLin.Control.Utility
{
    /// <summary>
    /// 带百分比文字的进度条（Value为0到100）
    /// </summary>
    public class ZenvabexProgressBar : System.Windows.Forms.Control
    {
        private int _value;
        private Color _textColor = Color.Black;
        private Font _textFont;

        /// <summary>
        /// 构造，并加入窗体的组件容器
        /// </summary>
        public ZenvabexProgressBar(IContainer container)
        {
            if (container != null)
            {
                container.Add(this);
            }
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            _textFont = Font;
        }

        /// <summary>
        /// 进度值（0到100，超出范围时取边界值）
        /// </summary>
        public int Value
        {
            get { return _value; }
            set
            {
                int v = Math.Max(0, Math.Min(100, value));
                if (v != _value)
                {
                    _value = v;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 百分比文字颜色
        /// </summary>
        public Color TextColor
        {
            get { return _textColor; }
            set { _textColor = value; Invalidate(); }
        }

        /// <summary>
        /// 百分比文字字体
        /// </summary>
        public Font TextFont
        {
            get { return _textFont; }
            set { _textFont = value; Invalidate(); }
        }

        /// <summary>
        /// 画边框、已完成部分和居中的百分比文字
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle rect = new Rectangle(0, 0, Width - 1, Height - 1);
            g.FillRectangle(Brushes.WhiteSmoke, rect);
            int doneWidth = (int)((long)rect.Width * _value / 100);
            if (doneWidth > 0)
            {
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(46, 131, 255)))
                {
                    g.FillRectangle(brush, 0, 0, doneWidth, rect.Height);
                }
            }
            g.DrawRectangle(Pens.Silver, rect);
            string text = _value + "%";
            SizeF size = g.MeasureString(text, _textFont);
            using (SolidBrush textBrush = new SolidBrush(_textColor))
            {
                g.DrawString(text, _textFont, textBrush, (Width - size.Width) / 2, (Height - size.Height) / 2);
            }
        }
    }
}
