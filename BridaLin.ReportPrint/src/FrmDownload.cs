using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using BridaLin.Common.Utility;

namespace BridaLin.ReportPrint
{
    /// <summary>
    /// 从 FTP 下载一个投标文件（远程路径为 项目ID/附件路径）到指定位置并显示进度；
    /// 完成后触发 DownloadOver 并以 OK 关闭，失败时触发 DownFileOverExceptionEvent
    /// </summary>
    public class FrmDownload : Form
    {
        public delegate void DownFileOver(object sender, string fileName, string url, ref object responseData);

        /// <summary>
        /// 下载完成（fileName 为保存路径，url 为 FTP 地址）
        /// </summary>
        public event DownFileOver DownloadOver;

        public delegate void DownFileOverException(Exception exception);

        /// <summary>
        /// 下载失败（在下载线程上触发）
        /// </summary>
        public event DownFileOverException DownFileOverExceptionEvent;

        /// <summary>
        /// HTTP 分块下载任务；FTP 下载时为 null
        /// </summary>
        public DownloadTask downTask = null;

        private readonly string ftpUrl;
        private readonly string projectID;
        private readonly string attPath;
        private readonly string saveFileName;
        private readonly Label lblFile = new Label();
        private readonly ProgressBar pbDownFile = new ProgressBar();
        private bool isStopDownLoad = false;

        /// <summary>
        /// url：FTP 地址（host:port）；fileName：附件名；attPath：项目下的附件路径；saveFileName：保存路径；name：显示名称
        /// </summary>
        public FrmDownload(string url, string fileName, string projectID, string attPath, string saveFileName, string name)
        {
            ftpUrl = url;
            this.projectID = projectID;
            this.attPath = attPath;
            this.saveFileName = saveFileName;

            Text = "文件下载";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(420, 90);
            lblFile.Text = string.Format("{0}（{1}）", name, fileName);
            lblFile.Location = new Point(16, 14);
            lblFile.Size = new Size(388, 22);
            pbDownFile.Location = new Point(16, 46);
            pbDownFile.Size = new Size(388, 22);
            Controls.Add(lblFile);
            Controls.Add(pbDownFile);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Thread th = new Thread(DownFile);
            th.IsBackground = true;
            th.Start();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            isStopDownLoad = true;
            base.OnFormClosing(e);
        }

        private void DownFile()
        {
            try
            {
                string dir = Path.GetDirectoryName(saveFileName);
                if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                FileTaskModel task = new FileTaskModel();
                task.FtpHost = ftpUrl;
                task.UserName = FtpFileUpDownload.FtpUserID;
                task.PassWord = FtpFileUpDownload.FtpPassword;
                task.FName = attPath;
                task.SaveFileName = saveFileName;
                if (!new FluentFtpHelper(ftpUrl).DownloadFile(task, saveFileName, projectID + "/" + attPath, UpdateProgress))
                {
                    throw new IOException("文件下载失败：" + attPath);
                }
            }
            catch (Exception ex)
            {
                RaiseException(ex);
                return;
            }
            if (DownloadOver != null)
            {
                object responseData = null;
                DownloadOver(this, saveFileName, ftpUrl, ref responseData);
            }
            this.SafeInvoke(() =>
            {
                DialogResult = DialogResult.OK;
                Close();
            });
        }

        /// <summary>
        /// 失败处理由订阅方完成；其中的异常只记日志，不让下载线程中断程序
        /// </summary>
        private void RaiseException(Exception ex)
        {
            try
            {
                if (DownFileOverExceptionEvent != null)
                {
                    DownFileOverExceptionEvent(ex);
                }
            }
            catch (Exception handlerEx)
            {
                LogHelper.WriteException(handlerEx);
            }
        }

        private void UpdateProgress(FileTaskModel file)
        {
            if (file == null || isStopDownLoad)
            {
                return;
            }
            this.SafeInvoke(() =>
            {
                pbDownFile.Value = Math.Min(100, (int)double.Parse(file.Progress));
            });
        }
    }
}
