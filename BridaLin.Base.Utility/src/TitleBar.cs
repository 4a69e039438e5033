using System.Drawing;
using System.Windows.Forms;

namespace BridaLin.Base.Utility
{
    /// <summary>
    /// 无边框窗体的标题栏：标题文字、关闭按钮，按住标题栏可拖动窗体
    /// </summary>
    internal class TitleBar : Panel
    {
        private readonly Label lblTitle = new Label();
        private readonly Label lblClose = new Label();
        private Point dragStart;
        private bool dragging;

        public TitleBar(int height)
        {
            Dock = DockStyle.Top;
            Height = height;
            BackColor = Color.FromArgb(46, 131, 255);

            lblClose.Text = "×";
            lblClose.Dock = DockStyle.Right;
            lblClose.Width = height;
            lblClose.ForeColor = Color.White;
            lblClose.Font = new Font(SystemFonts.DefaultFont.FontFamily, 14F);
            lblClose.TextAlign = ContentAlignment.MiddleCenter;
            lblClose.Cursor = Cursors.Hand;
            lblClose.Click += (s, e) => FindForm()?.Close();

            lblTitle.Dock = DockStyle.Fill;
            lblTitle.ForeColor = Color.White;
            lblTitle.Padding = new Padding(8, 0, 0, 0);
            lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            lblTitle.MouseDown += (s, e) => BeginDrag(e);
            lblTitle.MouseMove += (s, e) => Drag();
            lblTitle.MouseUp += (s, e) => dragging = false;

            Controls.Add(lblTitle);
            Controls.Add(lblClose);
        }

        /// <summary>
        /// 标题文字
        /// </summary>
        public string Title
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value; }
        }

        private void BeginDrag(MouseEventArgs e)
        {
            Form form = FindForm();
            if (e.Button != MouseButtons.Left || form == null)
            {
                return;
            }
            dragging = true;
            dragStart = new Point(Cursor.Position.X - form.Left, Cursor.Position.Y - form.Top);
        }

        private void Drag()
        {
            Form form = FindForm();
            if (dragging && form != null && form.WindowState == FormWindowState.Normal)
            {
                form.Location = new Point(Cursor.Position.X - dragStart.X, Cursor.Position.Y - dragStart.Y);
            }
        }
    }
}
