using System.Drawing;
using System.Windows.Forms;

namespace BridaLin.Base.Utility
{
    /// <summary>
    /// 提交按钮：始终以 HoverColor 填充、白色文字，鼠标移入时颜色加深
    /// </summary>
    public class SubmitButton : BorderButtonBase
    {
        protected override Color FillColor
        {
            get { return Highlighted ? ControlPaint.Dark(HoverColor, 0.1f) : HoverColor; }
        }

        protected override Color TextColor
        {
            get { return Enabled ? Color.White : SystemColors.GrayText; }
        }
    }
}
