using System.Drawing;
using System.Windows.Forms;

namespace BridaLin.Base.Utility
{
    /// <summary>
    /// 图文按钮：Image 画在文字左侧
    /// </summary>
    public class ImageButton : BorderButtonBase
    {
        private const int ImageMargin = 6;

        protected override Rectangle TextBounds
        {
            get
            {
                if (Image == null)
                {
                    return ClientRectangle;
                }
                int left = ImageMargin * 2 + Image.Width;
                return new Rectangle(left, 0, Width - left, Height);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Image != null)
            {
                e.Graphics.DrawImage(Image, ImageMargin, (Height - Image.Height) / 2, Image.Width, Image.Height);
            }
        }
    }
}
