using System.Drawing;
using System.Windows.Forms;

namespace BridaLin.Base.Utility
{
    /// <summary>
    /// 下一步按钮：文字右侧带"›"箭头
    /// </summary>
    public class GoNextButton : BorderButtonBase
    {
        private const int ArrowWidth = 14;

        protected override Rectangle TextBounds
        {
            get { return new Rectangle(0, 0, Width - ArrowWidth, Height); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, "›", Font, new Rectangle(Width - ArrowWidth - 4, 0, ArrowWidth, Height), TextColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
