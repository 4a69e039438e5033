// 替身（stand-in）：代替 CSkin 界面库的 CSharp.SkinForm.SkinBaseForm（NuGet 未提供）。
// 无系统边框的 WinForms 窗体，自绘标题栏（Text 和关闭按钮），内容区留出标题栏高度的内边距（派生窗体的内容从 (3, 36) 开始）。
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
            FormBorderStyle = FormBorderStyle.None;
            Padding = new Padding(3, CaptionHeight + 3, 3, 3);
            BackColor = Color.FromArgb(46, 131, 255);
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// 标题栏右侧关闭按钮的区域
        /// </summary>
        private Rectangle CloseBounds
        {
            get { return new Rectangle(ClientSize.Width - CaptionHeight - 3, 3, CaptionHeight, CaptionHeight); }
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate(new Rectangle(0, 0, ClientSize.Width, CaptionHeight + 3));
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button == MouseButtons.Left && CloseBounds.Contains(e.Location))
            {
                Close();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(8, 3, ClientSize.Width - CaptionHeight - 16, CaptionHeight),
                Color.White, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            using (Font closeFont = new Font(Font.FontFamily, 14F))
            {
                TextRenderer.DrawText(e.Graphics, "×", closeFont, CloseBounds, Color.White,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }
    }
}
