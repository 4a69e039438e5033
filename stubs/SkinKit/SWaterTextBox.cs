// 替身（stand-in）：代替 CSkin 界面库的 CSharp.SkinControls.SWaterTextBox（NuGet 未提供）。
// WinForms TextBox 加水印：文本为空且未获得焦点时显示 EmptyTextTip。
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CSharp.SkinControls
{
    /// <summary>
    /// 带水印提示的文本框
    /// </summary>
    public class SWaterTextBox : TextBox
    {
        private const int WM_PAINT = 0x000F;
        private string emptyTextTip = string.Empty;

        /// <summary>
        /// 文本为空时显示的提示文字
        /// </summary>
        [DefaultValue("")]
        public string EmptyTextTip
        {
            get { return emptyTextTip; }
            set
            {
                emptyTextTip = value ?? string.Empty;
                Invalidate();
            }
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnGotFocus(System.EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(System.EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT && TextLength == 0 && !Focused && emptyTextTip.Length > 0)
            {
                using (Graphics g = CreateGraphics())
                {
                    TextRenderer.DrawText(g, emptyTextTip, Font, new Rectangle(1, 1, ClientSize.Width - 2, ClientSize.Height - 2),
                        SystemColors.GrayText, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
                }
            }
        }
    }
}
