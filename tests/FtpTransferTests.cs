using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using BridaLin.Common.Utility;
using BridaLin.Control.Utility;
using Xunit;

namespace BridaLin.Tests
{
    /// <summary>
    /// FtpFileUpDownload 通过本机的 vsftpd（stubs/ftp/setup-ftp.sh 启动）上传、判断存在、下载文件
    /// </summary>
    [Collection("ftp")]
    public class FtpTransferTests
    {
        private static readonly string Server = "ftp://127.0.0.1:" + Env("BRIDALIN_FTP_PORT", "2121");
        private static readonly string User = Env("BRIDALIN_FTP_USER", "ftptest");
        private static readonly string Password = Env("BRIDALIN_FTP_PASS", "FtpTest2026");

        private static string Env(string name, string defaultValue)
        {
            string value = Environment.GetEnvironmentVariable(name);
            return string.IsNullOrEmpty(value) ? defaultValue : value;
        }

        [Fact]
        public void UploadsThenDownloadsTheSameBytes()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ftp-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                byte[] data = new byte[300 * 1024];
                new Random(7).NextBytes(data);
                string localFile = Path.Combine(dir, "投标文件.pdf");
                File.WriteAllBytes(localFile, data);
                string projectId = "P" + Guid.NewGuid().ToString("N").Substring(0, 8);

                FtpFileUpDownload.FtpServerIP = Server;
                FtpFileUpDownload.FtpUserID = User;
                FtpFileUpDownload.FtpPassword = Password;
                FileTaskModel upload = new FileTaskModel
                {
                    FtpHost = FtpFileUpDownload.FtpServerIP,
                    UserName = FtpFileUpDownload.FtpUserID,
                    PassWord = FtpFileUpDownload.FtpPassword,
                    UploadFilePath = localFile,
                    FName = "20260101120000000.pdf"
                };
                Tuple<bool, Exception> result = FtpFileUpDownload.FtpUploadFile(upload, projectId);
                Assert.True(result.Item1, result.Item2 == null ? "" : result.Item2.ToString());
                Assert.Equal("100.00", upload.Progress);
                // 上传窗体的进度条读的就是这个进度
                using (FrmUpload form = new FrmUpload(new List<FileTaskModel> { upload }))
                {
                    form.updateListView(upload);
                    Assert.Equal(100, ((ZenvabexProgressBar)typeof(FrmUpload).GetField("pbDownFile", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Value);
                }

                Tuple<bool, string> exist = FtpFileUpDownload.FileExist("/" + projectId + "/" + upload.FName);
                Assert.True(exist.Item1);
                Assert.Equal(Server, exist.Item2);
                Assert.False(FtpFileUpDownload.FileExist("/" + projectId + "/missing.pdf").Item1);

                FileTaskModel download = new FileTaskModel { SaveFileName = Path.Combine(dir, "down.pdf"), FName = upload.FName };
                FtpFileUpDownload.FtpServerIP = Server + "/" + projectId + "/" + upload.FName;
                Assert.True(FtpFileUpDownload.FtpDownload(download, true));
                Assert.Equal(data, File.ReadAllBytes(download.SaveFileName));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void RefusedLoginFailsTheUpload()
        {
            string localFile = Path.GetTempFileName();
            try
            {
                File.WriteAllText(localFile, "bid");
                FileTaskModel upload = new FileTaskModel
                {
                    FtpHost = Server,
                    UserName = User,
                    PassWord = Password + "-wrong",
                    UploadFilePath = localFile,
                    FName = "refused.txt"
                };
                Tuple<bool, Exception> result = FtpFileUpDownload.FtpUploadFile(upload, "refused");
                Assert.False(result.Item1);
                Assert.NotNull(result.Item2);
            }
            finally
            {
                File.Delete(localFile);
            }
        }
    }
}
