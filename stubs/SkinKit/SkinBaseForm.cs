// 替身（stand-in）：代替 CSkin 界面库的 CSharp.SkinForm.SkinBaseForm（NuGet 未提供）。
// 普通 WinForms 窗体，留出标题栏高度的内边距（派生窗体的内容从 (3, 36) 开始），标题区绘制 Text。
using System.Drawing;
using System.Windows.Forms;

namespace CSharp.SkinForm
{
    /// <summary>
    /// 皮肤窗体基类
    /// </summary>
    public class SkinBaseForm : Form
    {
        private const int CaptionHeight = 33;

        public SkinBaseForm()
        {
            Padding = new Padding(3, CaptionHeight + 3, 3, 3);
            BackColor = Color.FromArgb(46, 131, 255);
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate(new Rectangle(0, 0, ClientSize.Width, CaptionHeight + 3));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(8, 3, ClientSize.Width - 16, CaptionHeight),
                Color.White, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }
    }
}
