/*
 * A Windows Forms button that draws itself: a rounded background, then an optional image and the
 * text centred together as one block. Mouse enter and leave switch ControlState between Hover and
 * Normal and flip IsShowBorder, and OnPaint reads both to choose its colours. Every property
 * setter and the ControlState setter call Invalidate, so a change always leads to a repaint
 * through OnPaint. Many colours are fixed in the paint code, so BaseColor and HoverColor affect
 * only the Pressed and Hover cases.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
 

namespace BridaLin.Control.Utility
{
    public class CustomButton : Button
    {
        /// <summary>
        /// Read only in the Pressed case of OnPaint, where it is the inner border and the base from
        /// which GetColor derives a darker border.
        /// </summary>
        [DefaultValue(typeof(Color), "46, 90, 255")]
        public Color BaseColor
        {
            get { return _baseColor; }
            set { _baseColor = value; Invalidate(); }
        }
        [DefaultValue(18)]
        public int ImageWidth
        {
            get { return _imageWidth; }
            set
            {
                if (value != _imageWidth)
                {
                    // Values below 12 are raised to 12, so setting 5 stores 12. A value equal to
                    // the current one skips the repaint.
                    _imageWidth = value < 12 ? 12 : value;
                    Invalidate();
                }
            }
        }
        [DefaultValue(RoundStyle.All)]
        public RoundStyle RoundStyle
        {
            get { return _roundStyle; }
            set
            {
                if (_roundStyle != value)
                {
                    _roundStyle = value;
                    Invalidate();
                }
            }
        }
        [DefaultValue(8)]
        public int Radius
        {
            get { return _radius; }
            set
            {
                if (_radius != value)
                {
                    // Values below 4 are raised to 4. The value becomes the side of the square arc
                    // rectangle in CreatePath, so Radius 8 gives corners with a 4-pixel radius.
                    _radius = value < 4 ? 4 : value;
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// When hovered, paint uses this as the fill colour and the inner border. Unlike the other
        /// setters, it repaints even when the value does not change.
        /// </summary>
        public Color HoverColor
        {
            get
            {
                return _hoverColor;
            }
            set
            {
                _hoverColor = value;
                this.Invalidate();
            }
        }
   
        private Color _baseColor = Color.FromArgb(46, 90, 255);
        private int _imageWidth = 18;
        private RoundStyle _roundStyle = RoundStyle.All;
        private int _radius = 8;
        private Color _hoverColor = Color.FromArgb(46, 131, 255);//可以自己设置
        /// <summary>
        /// True while the mouse is outside the button. When it is false, RenderBackgroundInternal
        /// swaps the blend colours from blue to orange.
        /// </summary>
        private bool IsShowBorder = true;//是否显示悬浮时边框的颜色。
        Color hoverBorderColor = Color.FromArgb(255, 104, 3);//这是一个橙色，让悬浮的button边框和这个颜色
        private ControlState _controlState;
        /// <summary>
        /// Repaints only when the state really changes, so repeated mouse events with the same
        /// state cost nothing.
        /// </summary>
        internal ControlState ControlState
        {
            get { return _controlState; }
            set
            {
                if (_controlState != value)
                {
                    _controlState = value;
                    Invalidate();
                }
            }
        }
        public CustomButton()
        {
            // UserPaint hands all drawing to OnPaint. AllPaintingInWmPaint with
            // OptimizedDoubleBuffer draws off-screen to avoid flicker. ResizeRedraw repaints on
            // resize so the centring stays correct. SupportsTransparentBackColor allows a
            // transparent BackColor.
            SetStyle(
                ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.SupportsTransparentBackColor |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer,
                true
            );
        }
        protected override void OnMouseEnter(EventArgs e)
        {
            // The flag is set before ControlState, whose setter queues the repaint, so that paint
            // sees both the hover flag and the hover state.
            IsShowBorder = false;
            Cursor = Cursors.Hand;
            base.OnMouseEnter(e);
            ControlState = ControlState.Hover;
        }//鼠标进入时
        protected override void OnMouseLeave(EventArgs e)
        {
            IsShowBorder = true;
            Cursor = Cursors.Arrow;
            base.OnMouseLeave(e);
            ControlState = ControlState.Normal;
        }//鼠标离开时
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == System.Windows.Forms.MouseButtons.Left && e.Clicks == 1)
            {
            }
        }//按下时
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == System.Windows.Forms.MouseButtons.Left && e.Clicks == 1)
            {
                if (ClientRectangle.Contains(e.Location))
                {
                }
                else
                {
                }
            }
        }//鼠标抬起时
        protected override void OnPaint(PaintEventArgs e)
        {
           // Text is at least 14 pixels high: Font.Size 9 gives 14, and 16 stays 16. The unit is
           // pixels, not points.
           float size= this.Font.Size > 14f ? this.Font.Size : 14f;
           Font fontText = new Font("微软雅黑", size, FontStyle.Regular, GraphicsUnit.Pixel);
           // The base button paints first, and everything below draws over it.
           base.OnPaint(e);
           base.OnPaintBackground(e);
            Graphics g = e.Graphics;
            Rectangle imageRect, textRect;
            CalculateRect(out imageRect, out textRect);
            g.SmoothingMode = SmoothingMode.AntiAlias;

            Color borderColor, innerBorderColor;
            Color alphaColor = Color.FromArgb(46, 131, 255);
            Color fontColor = Color.FromArgb(46, 131, 255);
            // A disabled button ignores ControlState and always gets greys. When enabled, Hover
            // uses HoverColor with an orange border, Pressed uses colours derived from BaseColor,
            // and any other state uses fixed blue with white text.
            if (this.Enabled)
                switch (ControlState)
                {
                    case ControlState.Hover:
                        {
                            alphaColor = _hoverColor;
                            borderColor = hoverBorderColor;
                            innerBorderColor = _hoverColor;
                            fontColor = Color.White;
                            break;
                        }
                    case ControlState.Pressed:
                        {
                            // GetColor shifts each channel by its delta. A base of ARGB
                            // (255,46,90,255) gives (255,11,66,246).
                            borderColor = GetColor(_baseColor, 0, -35, -24, -9);
                            innerBorderColor = _baseColor;
                            break;
                        }
                    default:
                        {
                            borderColor = Color.FromArgb(46, 131, 255);
                            innerBorderColor = Color.FromArgb(46, 131, 255);
                            fontColor = Color.White;
                            break;
                        }
                }
            else
            {
                borderColor = Color.FromArgb(204, 204, 204);
                innerBorderColor = Color.FromArgb(204, 204, 204);
                fontColor = Color.FromArgb(171, 171, 171);
            }
          
            // Arguments bind by position: borderColor fills the baseColor parameter,
            // innerBorderColor fills borderColor, and alphaColor fills innerBorderColor. The 0.35
            // is the split point of the colour blend.
            RenderBackgroundInternal(g, this.ClientRectangle, borderColor, innerBorderColor, alphaColor, RoundStyle, Radius, 0.35F, true, true, LinearGradientMode.Vertical,this.Enabled);
            // An exception while measuring or drawing the image or text is swallowed, so the
            // background already painted stays visible.
            try
            {
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;

                // The text width plus the image width is centred as one block. With Width 100,
                // text 40 wide and image 16, the block is 56 wide and starts at 100/2 - 28 = 22.
                SizeF sizeText = g.MeasureString(this.Text, fontText);
                float startTextPointx = this.Image == null ? sizeText.Width : sizeText.Width + this.Image.Width;//需要画图片的宽度
                float StartPointx = this.Width / 2 - startTextPointx / 2;
                float StartPointy = this.Height / 2 - sizeText.Height / 2;
                if (this.Image != null)
                {
                    // The image is centred vertically on its own height, and the text is centred
                    // again on its own height below.
                    StartPointy = this.Height / 2 - this.Image.Height / 2;
                    g.DrawImage(this.Image,
                        new Rectangle((int)StartPointx, (int)StartPointy, this.Image.Width, this.Image.Height),
                        new Rectangle(0, 0, this.Image.Width, this.Image.Height),
                        GraphicsUnit.Pixel);
                }
                using (Brush brush = new SolidBrush(fontColor))
                {
                // Height / 2 here is integer division. Height 31 gives 15 before the text's
                // half-height is subtracted.
                StartPointy = this.Height / 2 - sizeText.Height / 2;//按y轴起始点也垂直居中
                if (this.Image != null)
                {
                    // The text starts two pixels after the image's right edge.
                    g.DrawString(this.Text, fontText, brush, StartPointx + this.Image.Width + 2, StartPointy);
                }
                else
                {
                    // Float division here, so Height 31 gives 15.5 and odd heights centre on a
                    // half pixel.
                    StartPointy = (this.Height / 2f) - sizeText.Height / 2;//按y轴起始点也垂直居中
                    g.DrawString(this.Text, fontText, brush, StartPointx, StartPointy);
                }
                }
            }
            catch (System.Exception)
            {

            }
            fontText.Dispose();
        }//绘制图像与文字
        private void CalculateRect(out Rectangle image, out Rectangle text)
        {
            image = new Rectangle();
            text = new Rectangle();
        }//计算图像与文字的区域
        /// <summary>
        /// Adds each delta to the matching channel of colorBase and clamps the sum to 0..255. A
        /// delta of -35 on a red of 20 gives 0, not -15.
        /// </summary>
        private Color GetColor(Color colorBase, int a, int r, int g, int b)
        {
            int aInt = colorBase.A;
            int rInt = colorBase.R;
            int gInt = colorBase.G;
            int bInt = colorBase.B;
            if (a + aInt > 255) a = 255; else a = Math.Max(a + aInt, 0);
            if (r + rInt > 255) r = 255; else r = Math.Max(r + rInt, 0);
            if (g + gInt > 255) g = 255; else g = Math.Max(g + gInt, 0);
            if (b + bInt > 255) b = 255; else b = Math.Max(b + bInt, 0);

            return Color.FromArgb(a, r, g, b);
        }//按增量计算颜色
        /// <summary>
        /// First fills the rounded path with solid blue. If style is not None, it fills the path
        /// again with a vertical four-stop blend. All four stops share one colour, so the result is
        /// flat: blue when enabled, orange while IsShowBorder is false, grey when disabled.
        /// </summary>
        internal void RenderBackgroundInternal(Graphics g, Rectangle rect, Color baseColor, Color borderColor, Color innerBorderColor, RoundStyle style, int roundWidth, 
            float basePosition, bool drawBorder, bool drawGlass, LinearGradientMode mode,bool enabled)
        {
            using (GraphicsPath path = CreatePath(rect, roundWidth, style))//按钮背景颜色
            {
                 using (Brush brush = new SolidBrush(Color.FromArgb(46, 131, 255)))
                 {
                     g.FillPath(brush, path);
                 }
            }
            using (LinearGradientBrush brush = new LinearGradientBrush(rect, Color.Transparent, Color.Transparent, mode))
            {
                Color[] colors = new Color[4];
                if (enabled)
                {
                    colors[0] = Color.FromArgb(46, 131, 255);
                    colors[1] = Color.FromArgb(46, 131, 255);
                    colors[2] = Color.FromArgb(46, 131, 255);
                    colors[3] = Color.FromArgb(46, 131, 255);
                    if (!IsShowBorder)
                    {
                        colors[0] = Color.FromArgb(255, 104, 3);
                        colors[1] = Color.FromArgb(255, 104, 3);
                        colors[2] = Color.FromArgb(255, 104, 3);
                        colors[3] = Color.FromArgb(255, 104, 3);
                    }
                }
                else
                {
                    colors[0] = Color.FromArgb(204, 204, 204);
                    colors[1] = Color.FromArgb(204, 204, 204);
                    colors[2] = Color.FromArgb(204, 204, 204);
                    colors[3] = Color.FromArgb(204, 204, 204);
                }
                ColorBlend blend = new ColorBlend();
                // The middle two stops share basePosition, which would give a hard edge there (35%
                // of the height for 0.35) if the stop colours ever differed.
                blend.Positions = new float[] { 0.0F, basePosition, basePosition, 1.0F };
                blend.Colors = colors;
                brush.InterpolationColors = blend;
                if (style != RoundStyle.None)
                {
                    using (GraphicsPath path = CreatePath(rect, roundWidth, style))
                    {
                        g.FillPath(brush, path);
                    }
                    if (baseColor.A > 80)
                    {
                        Rectangle rectGlass = rect;
                        if (mode == LinearGradientMode.Vertical)
                        {
                        }
                        else
                        {
                        }
                        using (GraphicsPath path = CreatePath(rectGlass, roundWidth, RoundStyle.Top))
                        {
                            using (SolidBrush sbrushOverlay = new SolidBrush(Color.FromArgb(0, 255, 255, 255)))
                            {
                                g.FillPath(sbrushOverlay, path);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Adds four width-by-width arcs clockwise: top-left from 180°, top-right from 270°,
        /// bottom-right from 0°, bottom-left from 90°. CloseFigure joins them with straight edges.
        /// For rect (0,0,100,30) and width 8, the arc boxes sit at (0,0), (92,0), (92,22) and
        /// (0,22). The caller owns and must dispose the returned path.
        /// </summary>
        public GraphicsPath CreatePath(Rectangle rect, int width, RoundStyle style)
        {
            Rectangle arc = new Rectangle(rect.Location, new Size(width, width));
            GraphicsPath path = new GraphicsPath();
            path.AddArc(arc, 180, 90);
            arc.X = rect.Right - width;
            path.AddArc(arc, 270, 90);
            arc.Y = rect.Bottom - width;
            path.AddArc(arc, 0, 90);
            arc.X = rect.Left;
            path.AddArc(arc, 90, 90);
            path.CloseFigure();
            return path;
        }//创建一个路径
        /// <summary>
        /// Returns 1 when either side is under 50, otherwise 2. A 100x30 button gives 1, and a
        /// 60x60 button gives 2.
        /// </summary>
        protected int GetEdgeWidth(Rectangle rect)
        {
            if (rect.Width < 50 | rect.Height < 50)
                return 1;
            return 2;
        }//确定边缘的宽度
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when it exists and disposal is explicit, then
            // lets the base release the window handle.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
