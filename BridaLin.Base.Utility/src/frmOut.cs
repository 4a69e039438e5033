using System.Drawing;
using System.Windows.Forms;

namespace BridaLin.Base.Utility
{
    /// <summary>
    /// 弹出窗体基类：无系统边框，顶部蓝色标题栏（标题取窗体 Text，可拖动、可关闭），1 像素边框
    /// </summary>
    public class frmOut : Form
    {
        private readonly TitleBar titleBar = new TitleBar(34);

        public frmOut()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterParent;
            BackColor = Color.White;
            Padding = new Padding(1);
            Controls.Add(titleBar);
        }

        /// <summary>
        /// 设置标题
        /// </summary>
        public void SetTitle(string title)
        {
            Text = title;
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            titleBar.Title = Text;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, Color.FromArgb(46, 131, 255), ButtonBorderStyle.Solid);
        }
    }
}
