using System.Drawing;
using System.Windows.Forms;

namespace BridaLin.Base.Utility
{
    /// <summary>
    /// 带标题栏和内容面板的窗体基类：无系统边框，派生窗体把控件放进 pnlContent
    /// </summary>
    public class BaseUIForm : BaseUI
    {
        private readonly TitleBar titleBar = new TitleBar(41);

        /// <summary>
        /// 内容面板
        /// </summary>
        protected Panel pnlContent;

        public BaseUIForm()
        {
            pnlContent = new Panel();
            pnlContent.Dock = DockStyle.Fill;
            pnlContent.Name = "pnlContent";
            pnlContent.BackColor = SystemColors.Control;
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterParent;
            BackColor = Color.FromArgb(46, 131, 255);
            Padding = new Padding(1);
            Controls.Add(pnlContent);
            Controls.Add(titleBar);
        }

        /// <summary>
        /// 标题
        /// </summary>
        public string Title
        {
            get { return titleBar.Title; }
            set
            {
                titleBar.Title = value;
                Text = value;
            }
        }
    }
}
