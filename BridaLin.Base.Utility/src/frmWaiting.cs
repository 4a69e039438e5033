using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BridaLin.Base.Utility
{
    /// <summary>
    /// 等待窗体：显示后在后台线程上执行 DoAction，DoAction 通过 ReportProgress(进度, 文字) 更新提示文字；
    /// DoAction 结束时窗体关闭，ShowDialog 返回 OK（DoAction 抛出异常时返回 No）。
    /// DoAction 里自行关闭窗体也可以。
    /// </summary>
    public class frmWaiting : Form
    {
        private readonly Label lblText = new Label();
        private readonly ProgressBar progressBar = new ProgressBar();
        private readonly BackgroundWorker worker = new BackgroundWorker();

        /// <summary>
        /// 后台执行的操作
        /// </summary>
        public event Action<BackgroundWorker> DoAction;

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="showProgress">是否显示进度条</param>
        /// <param name="timeout">等待时长（毫秒），不限制后台操作：窗体总是等到它结束</param>
        public frmWaiting(bool showProgress, int timeout = 30000)
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterParent;
            BackColor = Color.White;
            ClientSize = new Size(320, 90);
            Padding = new Padding(1);

            lblText.Text = "正在处理,请稍候...";
            lblText.TextAlign = ContentAlignment.MiddleCenter;
            lblText.Dock = DockStyle.Fill;
            progressBar.Style = ProgressBarStyle.Marquee;
            progressBar.Dock = DockStyle.Bottom;
            progressBar.Height = 16;
            progressBar.Visible = showProgress;
            Controls.Add(lblText);
            Controls.Add(progressBar);

            worker.WorkerReportsProgress = true;
            worker.DoWork += (s, e) =>
            {
                Action<BackgroundWorker> action = DoAction;
                if (action != null)
                {
                    action(worker);
                }
            };
            worker.ProgressChanged += (s, e) =>
            {
                string text = e.UserState as string;
                if (text != null)
                {
                    SetProgressText(text);
                }
            };
            worker.RunWorkerCompleted += (s, e) =>
            {
                if (!IsDisposed && Visible)
                {
                    DialogResult = e.Error == null ? DialogResult.OK : DialogResult.No;
                    Close();
                }
            };
        }

        /// <summary>
        /// 设置提示文字
        /// </summary>
        public void SetProgressText(string text)
        {
            lblText.Text = text;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            worker.RunWorkerAsync();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, Color.FromArgb(46, 131, 255), ButtonBorderStyle.Solid);
        }
    }
}
