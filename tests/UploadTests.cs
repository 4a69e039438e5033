using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using BridaLin.Base.Utility;
using BridaLin.BidMaker.UI;
using BridaLin.Common.Utility;
using BridaLin.ServiceLib.Utility;
using BridaLin.ViewModel;
using CertificateLib;
using VELTATEC.Model.Synchronous;
using Xunit;
using static BridaLin.Tests.TestHelpers;

namespace BridaLin.Tests
{
    /// <summary>
    /// 投标文件递交（ucUploadFile）：证书加密后模拟解密还原文件；递交截止时间过后不能撤回
    /// </summary>
    [Collection("config.txt")]
    public class UploadTests
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        [Fact]
        public void BidFileEncryptedWithTheCertificateIsTestDecryptedBackToTheSameBytes()
        {
            string sectionId = "upl-" + Guid.NewGuid().ToString("N");
            GlobalVariableEx.CurrentUser = new UserInfoModel { Companyid = "bidder-" + sectionId, UserCompany = "测试投标单位" };
            GlobalVariableEx.CurrentBidsection = new ToolBidSectionInfoDto
            {
                bidSectionID = sectionId,
                IsSecondBid = 0,
                TenderKey = FileHelp.Encrypt("TK-" + sectionId, GlobalInI.FileKeyPara)
            };
            string source = Path.Combine(GlobalVariableEx.DocumentTemp, sectionId, "BidFilesCreate");
            Directory.CreateDirectory(Path.Combine(source, "BasicBid"));
            byte[] pdf = Encoding.UTF8.GetBytes("%PDF-1.4 投标文件 " + sectionId);
            File.WriteAllBytes(Path.Combine(source, "BasicBid", "投标文件.pdf"), pdf);
            File.WriteAllText(Path.Combine(source, "BasicBid", "投标文件.doc"), "word");
            File.WriteAllText(Path.Combine(source, "BidInfo.xml"), "<BidInfo />");
            try
            {
                // 证书锁：stubs/CaKey 的软件证书，加密用途，PIN 123456
                CertificateCollectionX certificates = new CertificateCollectionXClass { CryptoInterface = 3, CF_KeyUsage = 16 };
                Assert.Equal(1, certificates.Load());
                Assert.Equal(0, certificates.VerifyUserPin("123456"));
                CertificateX certificateX = certificates.GetAt(0);

                // 加密（UseCAEncryptFile 的后台步骤）：随机口令经证书公钥加密，文件用口令 + 招标密钥加密
                ucUploadFile upload = Uninitialized<ucUploadFile>();
                typeof(ucUploadFile).GetField("certificateX", Private).SetValue(upload, certificateX);
                object[] args = { GlobalVariableEx.DocumentEncrypt, "SN", "", "", "" };
                bool encrypted = (bool)typeof(ucUploadFile).GetMethod("EncryptFileList", Private).Invoke(upload, args);
                Assert.True(encrypted, (string)args[3]);
                string filePwd = (string)args[2];
                string bidPwd = (string)args[4];

                // 压缩成 .bzc，再解压检查（同上传前的步骤）
                string bzc = Path.Combine(GlobalVariableEx.DocumentEncrypt, "投标文件（测试投标单位）.bzc");
                object[] zipArgs = { GlobalVariableEx.DocumentEncrypt, bzc, "" };
                MethodInfo compress = typeof(ucUploadFile).GetMethod("CompressedFileDir", Private, null,
                    new[] { typeof(string), typeof(string), typeof(string).MakeByRefType() }, null);
                Assert.True((bool)compress.Invoke(upload, zipArgs), (string)zipArgs[2]);
                string check = Path.Combine(GlobalVariableEx.DocumentEncrypt, "check-" + sectionId);
                Assert.True(FileHelp.ReadZipFile(bzc, check));
                string encryptedPdf = Directory.GetFiles(check, "投标文件.pdf", SearchOption.AllDirectories).Single();
                Assert.NotEqual(pdf, File.ReadAllBytes(encryptedPdf));
                Assert.Empty(Directory.GetFiles(check, "*.doc", SearchOption.AllDirectories));

                // 模拟解密（TryDecryptBidFile 的步骤）：证书私钥解出随机口令，与系统密文解出的一致，由它还原文件加密串
                string key = Encoding.UTF8.GetString(Convert.FromBase64String(certificateX.PrivateDecrypt(filePwd)));
                Assert.Equal(key, FileHelp.Decrypt(bidPwd, GlobalInI.FileKeyPara));
                string password = FileHelp.Encrypt(key, GlobalInI.FileKeyPara) + FileHelp.Decrypt(GlobalVariableEx.CurrentBidsection.TenderKey, GlobalInI.FileKeyPara);
                Assert.Equal(pdf, DecryptFile(encryptedPdf, password));
                Assert.ThrowsAny<CryptographicException>(() => DecryptFile(encryptedPdf, password + "x"));
            }
            finally
            {
                Directory.Delete(Path.Combine(GlobalVariableEx.DocumentTemp, sectionId), true);
                Directory.Delete(GlobalVariableEx.DocumentEncrypt, true);
            }
        }

        /// <summary>
        /// 没有显示时起一个 Xvfb（撤回要弹等待框与提示框）；-terminate：测试进程断开后 Xvfb 自行退出
        /// </summary>
        private static void EnsureDisplay()
        {
            if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY")) || Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                return;
            }
            int n = 90 + new Random().Next(100);
            Process xvfb = Process.Start(new ProcessStartInfo("Xvfb", ":" + n + " -nolisten tcp -terminate -screen 0 1024x768x24") { UseShellExecute = false });
            AppDomain.CurrentDomain.ProcessExit += (s, e) => xvfb.Kill();
            for (int i = 0; i < 50 && !File.Exists("/tmp/.X11-unix/X" + n); i++)
            {
                System.Threading.Thread.Sleep(100);
            }
            Environment.SetEnvironmentVariable("DISPLAY", ":" + n);
        }

        /// <summary>
        /// 证书密码框（frmPassWord，如上传时以所在页为主窗体弹出）里弹过提示再关闭：提示框已释放、不再挂在密码框下。
        /// 否则密码框被回收时，Mono 的终结线程为移除这个提示框重排密码框，读到已回收的字体，程序退出
        /// </summary>
        [Fact]
        public void TipShownInThePinDialogIsNotLeftOwnedByIt()
        {
            EnsureDisplay();
            using (Form page = new Form())
            using (frmPassWord pin = new frmPassWord())
            {
                List<MessageForm> tips = new List<MessageForm>();
                Timer closer = new Timer { Interval = 200 };
                closer.Tick += (s, e) =>
                {
                    foreach (MessageForm tip in Application.OpenForms.OfType<MessageForm>().ToList())
                    {
                        tips.Add(tip);
                        tip.Close();
                    }
                };
                pin.Shown += (s, e) => pin.BeginInvoke(new Action(() =>
                {
                    closer.Start();
                    // 不输密码点“确定”：Verify 以密码框为主窗体提示“密码不能为空!”
                    typeof(frmPassWord).GetMethod("btnConfirm_Click", Private).Invoke(pin, new object[] { null, EventArgs.Empty });
                    closer.Stop();
                    closer.Dispose();
                    pin.Close();
                }));
                page.Show();

                Assert.Equal(DialogResult.Cancel, pin.ShowDialog(page));
                Assert.Single(tips);
                Assert.Empty(pin.OwnedForms);
            }
        }

        /// <summary>
        /// 长提示（如货物响应清单的未填写检查）折行显示全文：消息标签高到容下按其宽度折行的全部行，且在提示框内
        /// </summary>
        [Fact]
        public void LongTipWrapsToShowItsWholeText()
        {
            EnsureDisplay();
            string msg = "步骤【货物响应清单】存在未填写的值。无内容可填“/”  (行：3 列：5)，请填写后再生成投标文件";
            Label label = null;
            int wrapped = 0, inside = 0;
            Timer closer = new Timer { Interval = 200 };
            closer.Tick += (s, e) =>
            {
                foreach (MessageForm tip in Application.OpenForms.OfType<MessageForm>().ToList())
                {
                    label = (Label)typeof(MessageForm).GetField("lblMessage", Private).GetValue(tip);
                    wrapped = TextRenderer.MeasureText(msg, label.Font, new System.Drawing.Size(label.Width, 0), TextFormatFlags.WordBreak).Height;
                    inside = tip.ClientSize.Width - label.Right;
                    tip.Close();
                }
            };
            closer.Start();
            MessageBoxWin.ShowTip(msg, ConfirmButtonType.OK);
            closer.Dispose();

            Assert.True(label.Height >= wrapped && wrapped > label.Font.Height && inside > 0, label.Size + " " + wrapped + " " + inside);
        }

        /// <summary>
        /// 提示里的链接（如远程述标的会议系统下载地址）显示全文：画出的链接文字与同字体的标签画出的一样宽，末字不被裁掉，且在提示框内
        /// </summary>
        [Fact]
        public void TipLinkShowsItsWholeText()
        {
            EnsureDisplay();
            string link = "http://toolcdn.vendor.example/tools/FMDesktop.rar";
            int shown = 0, whole = 0, inside = 0;
            // 链接色的像素所占宽度（焦点框用前景色画，不计）
            Func<System.Windows.Forms.Control, int> inkWidth = c =>
            {
                using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(c.Width, c.Height))
                {
                    c.DrawToBitmap(bmp, new System.Drawing.Rectangle(0, 0, c.Width, c.Height));
                    List<int> xs = Enumerable.Range(0, c.Width).Where(x => Enumerable.Range(0, c.Height).Any(y => bmp.GetPixel(x, y).B - bmp.GetPixel(x, y).R > 60)).ToList();
                    return xs.Last() - xs.First();
                }
            };
            Timer closer = new Timer { Interval = 200 };
            closer.Tick += (s, e) =>
            {
                foreach (MessageForm tip in Application.OpenForms.OfType<MessageForm>().ToList())
                {
                    LinkLabel lnk = (LinkLabel)typeof(MessageForm).GetField("lnkLink", Private).GetValue(tip);
                    Label label = new Label { AutoSize = true, Text = link, Font = lnk.Font, ForeColor = lnk.LinkColor };
                    tip.Controls.Add(label);
                    shown = inkWidth(lnk);
                    whole = inkWidth(label);
                    inside = tip.ClientSize.Width - lnk.Right;
                    tip.Close();
                }
            };
            closer.Start();
            MessageBoxWin.ShowTip("请先下载文件,解压并安装好视通云会议系统！", ConfirmButtonType.Ok, null, link);
            closer.Dispose();

            Assert.True(shown >= whole && whole > 0 && inside > 0, shown + " " + whole + " " + inside);
        }

        /// <summary>
        /// 递交对话框（FrmUpload，ucUploadFile 递交时弹出）：上传线程正在等待（如经 SafeInvoke 等界面线程更新进度）时点“取消”，
        /// 再点关闭：对话框以 No 关闭、上传线程被中止（否则关闭时按按钮文字去 Resume 并未挂起的线程，抛出异常，对话框关不掉）
        /// </summary>
        [Fact]
        public void SubmitDialogClosesAfterCancelClickedWhileTheUploadWaits()
        {
            EnsureDisplay();
            using (System.Threading.ManualResetEvent hold = new System.Threading.ManualResetEvent(false))
            using (BridaLin.Control.Utility.FrmUpload dialog = new BridaLin.Control.Utility.FrmUpload(FtpFileUpDownload.FtpServerIP, "递交投标文件"))
            {
                System.Threading.Thread worker = new System.Threading.Thread(() => hold.WaitOne()) { IsBackground = true };
                try
                {
                    worker.Start();
                    typeof(BridaLin.Control.Utility.FrmUpload).GetField("upFilesTh", Private).SetValue(dialog, worker);
                    for (int i = 0; i < 500 && (worker.ThreadState & System.Threading.ThreadState.WaitSleepJoin) == 0; i++)
                    {
                        System.Threading.Thread.Sleep(10);
                    }

                    typeof(BridaLin.Control.Utility.FrmUpload).GetMethod("btnCancelOrContinue_Click", Private).Invoke(dialog, new object[] { null, EventArgs.Empty });
                    typeof(BridaLin.Control.Utility.FrmUpload).GetMethod("lblClose_Click", Private).Invoke(dialog, new object[] { null, EventArgs.Empty });

                    Assert.Equal(DialogResult.No, dialog.DialogResult);
                    Assert.True(worker.Join(5000));
                }
                finally
                {
                    hold.Set();
                }
            }
        }

        /// <summary>
        /// 文件上传页的撤回记录表（gridControl2）有两行：载入时 UpdateGridSize 按所需高度定高后，两行都显示，
        /// 不出滚动条，也不再来回切换滚动条（否则页面卡死）
        /// </summary>
        [Fact]
        public void HistoryGridWithTwoWithdrawnBidsShowsBothRowsWithoutScrollBars()
        {
            EnsureDisplay();
            // 没有登录用户：构造时不去平台取记录（构造里的取数出错只记日志）
            GlobalVariableEx.CurrentUser = null;
            using (Form page = new Form { Size = new System.Drawing.Size(1600, 900) })
            {
                ucUploadFile upload = new ucUploadFile("", false) { Dock = DockStyle.Fill };
                page.Controls.Add(upload);
                // 同 GetAttachInfo：有撤回记录时显示历史面板，表格载入时定高
                Panel history = (Panel)typeof(ucUploadFile).GetField("plFileHistry", Private).GetValue(upload);
                history.Visible = true;
                history.Dock = DockStyle.Fill;
                ((System.Windows.Forms.Control)typeof(ucUploadFile).GetField("plNotice", Private).GetValue(upload)).Dock = DockStyle.Bottom;
                DevExpress.XtraGrid.GridControl grid = (DevExpress.XtraGrid.GridControl)typeof(ucUploadFile).GetField("gridControl2", Private).GetValue(upload);
                grid.DataSource = Enumerable.Range(0, 2).Select(i => new BidderAttachmentRelationVM { AttFileName = "投标文件.bzc", IsSubmitDescription = "已撤回", UploadTime = DateTime.Now.AddHours(-i) }).ToList();
                grid.Load += (s, e) => typeof(ucUploadFile).GetMethod("UpdateGridSize", Private).Invoke(upload, null);

                DataGridView rows = grid.Controls.OfType<DataGridView>().Single();
                List<ScrollBar> bars = rows.Controls.OfType<ScrollBar>().ToList();
                int toggles = 0;
                bars.ForEach(bar => bar.VisibleChanged += (s, e) => toggles++);
                Timer closer = new Timer { Interval = 1500 };
                closer.Tick += (s, e) => page.Close();
                page.Shown += (s, e) => closer.Start();
                page.ShowDialog();
                closer.Dispose();

                Assert.Equal(0, toggles);
                Assert.DoesNotContain(bars, bar => bar.Visible);
                Assert.Equal(2, rows.DisplayedRowCount(false));
            }
        }

        [Fact]
        public void WithdrawAfterTheSubmissionDeadlineIsRefused()
        {
            EnsureDisplay();
            int port;
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            DateTime serverNow = new DateTime(2026, 5, 20, 10, 0, 1);
            List<string> paths = new List<string>();
            using (HttpListener listener = new HttpListener())
            {
                // 平台只应被问到服务器时间（撤回请求不应发出）
                listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
                listener.Start();
                Task server = Task.Run(() =>
                {
                    while (listener.IsListening)
                    {
                        HttpListenerContext ctx;
                        try
                        {
                            ctx = listener.GetContext();
                        }
                        catch (HttpListenerException)
                        {
                            return;
                        }
                        lock (paths)
                        {
                            paths.Add(ctx.Request.Url.AbsolutePath.ToLowerInvariant());
                        }
                        byte[] answer = Encoding.UTF8.GetBytes("\"" + serverNow.ToString("yyyy-MM-dd HH:mm:ss") + "\"");
                        ctx.Response.ContentType = "application/json";
                        ctx.Response.OutputStream.Write(answer, 0, answer.Length);
                        ctx.Response.Close();
                    }
                });

                string savedAddr = ServiceConfig.ToolAzureAddr;
                List<string> tips = new List<string>();
                Timer closer = new Timer { Interval = 200 };
                closer.Tick += (s, e) =>
                {
                    foreach (MessageForm form in Application.OpenForms.OfType<MessageForm>().ToList())
                    {
                        tips.Add(((Label)typeof(MessageForm).GetField("lblMessage", Private).GetValue(form)).Text);
                        form.Close();
                    }
                };
                try
                {
                    ServiceConfig.ToolAzureAddr = "http://127.0.0.1:" + port;
                    GlobalVariableEx.CurrentUser = new UserInfoModel { Companyid = "bidder-1", UserCompany = "测试投标单位", UserName = "bidder" };
                    // 递交截止时间比服务器时间早一秒（工作区打开项目时 SubmitEndDate 与 bidDocReferEndTime 同为截止时间）
                    GlobalVariableEx.SubmitEndDate = serverNow.AddSeconds(-1);
                    GlobalVariableEx.CurrentBidsection = new ToolBidSectionInfoDto
                    {
                        bidSectionID = "upl-revert",
                        bidDocReferEndTime = GlobalVariableEx.SubmitEndDate.Value.ToString("yyyy-MM-dd HH:mm:ss"),
                        EncryptType = 0
                    };
                    closer.Start();

                    typeof(ucUploadFile).GetMethod("btnRevert_Click", Private).Invoke(Uninitialized<ucUploadFile>(), new object[] { null, EventArgs.Empty });

                    Assert.Equal(new[] { "投标文件递交截止时间已到,不能撤回投标文件" }, tips.ToArray());
                    lock (paths)
                    {
                        Assert.Equal(new[] { "/api/common/getserverdate/" }, paths.ToArray());
                    }
                }
                finally
                {
                    closer.Stop();
                    closer.Dispose();
                    ServiceConfig.ToolAzureAddr = savedAddr;
                    listener.Stop();
                }
            }
        }

        /// <summary>
        /// 截止前撤回，平台（RevertBidFile）答“N”：提示撤回失败，网站上的投标文件不撤回（两边仍一致），不报成功
        /// </summary>
        [Fact]
        public void WithdrawRefusedByThePlatformIsReportedAndNotDoneOnTheWebSide()
        {
            EnsureDisplay();
            int port;
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            DateTime serverNow = DateTime.Now;
            List<string> paths = new List<string>();
            using (HttpListener listener = new HttpListener())
            {
                listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
                listener.Start();
                Task server = Task.Run(() =>
                {
                    while (listener.IsListening)
                    {
                        HttpListenerContext ctx;
                        try
                        {
                            ctx = listener.GetContext();
                        }
                        catch (HttpListenerException)
                        {
                            return;
                        }
                        string path = ctx.Request.Url.AbsolutePath.ToLowerInvariant();
                        lock (paths)
                        {
                            paths.Add(path);
                        }
                        string text = path.EndsWith("/revertbidfile") ? "<ToolReviewDto><operTag>N</operTag><operDesc>未找到投标文件记录</operDesc></ToolReviewDto>"
                            : path.Contains("getserverdate") ? "\"" + serverNow.ToString("yyyy-MM-dd HH:mm:ss") + "\"" : "true";
                        byte[] answer = Encoding.UTF8.GetBytes(text);
                        ctx.Response.OutputStream.Write(answer, 0, answer.Length);
                        ctx.Response.Close();
                    }
                });

                string savedAddr = ServiceConfig.ToolAzureAddr;
                string ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.txt");
                bool savedUploaded = GlobalVariableEx.IsUploadFile;
                List<string> tips = new List<string>();
                // 依次答“是”（撤回确认）并记下提示与成功框
                Timer closer = new Timer { Interval = 200 };
                closer.Tick += (s, e) =>
                {
                    foreach (MessageForm form in Application.OpenForms.OfType<MessageForm>().ToList())
                    {
                        tips.Add(((Label)typeof(MessageForm).GetField("lblMessage", Private).GetValue(form)).Text);
                        form.result = true;
                        form.Close();
                    }
                    foreach (SuccessBox box in Application.OpenForms.OfType<SuccessBox>().ToList())
                    {
                        tips.Add(box.Controls.OfType<Label>().Last().Text);
                        box.Close();
                    }
                };
                GlobalVariableEx.CurrentUser = null;
                using (Form page = new Form())
                {
                    try
                    {
                        ServiceConfig.ToolAzureAddr = "http://127.0.0.1:" + port;
                        File.WriteAllText(ini, "[Root]\nTenderUrl=http://127.0.0.1:" + port + "/services/api/ToolService/\n");
                        ucUploadFile upload = new ucUploadFile("", false) { Dock = DockStyle.Fill };
                        page.Controls.Add(upload);
                        page.Show();
                        DevExpress.XtraGrid.GridControl grid = (DevExpress.XtraGrid.GridControl)typeof(ucUploadFile).GetField("gridControl1", Private).GetValue(upload);
                        grid.DataSource = new List<BidderAttachmentRelationVM> { new BidderAttachmentRelationVM { BidFileID = "bf-1", AttFileName = "投标文件.bzc" } };
                        ((DevExpress.XtraGrid.Views.Grid.GridView)grid.MainView).FocusedRowHandle = 0;
                        GlobalVariableEx.CurrentUser = new UserInfoModel { Companyid = "bidder-1", UserCompany = "测试投标单位", UserName = "bidder" };
                        GlobalVariableEx.CurrentProject = new BridaLin.Interface.Utility.TenderViewModel { BidSectionID = "upl-revert-sync" };
                        GlobalVariableEx.CurrentBidsection = new ToolBidSectionInfoDto
                        {
                            bidSectionID = "upl-revert-sync",
                            bidDocReferEndTime = serverNow.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss"),
                            EncryptType = 0,
                            IsPrePart = "0"
                        };
                        closer.Start();

                        typeof(ucUploadFile).GetMethod("btnRevert_Click", Private).Invoke(upload, new object[] { null, EventArgs.Empty });

                        Assert.Equal(new[] { "您确定撤回该文件吗？", "文件撤回失败，请重新撤回！" }, tips.ToArray());
                        lock (paths)
                        {
                            Assert.Contains("/services/api/toolservice/revertbidfile", paths);
                            Assert.DoesNotContain(paths, p => p.Contains("revertbidattrelation"));
                        }
                    }
                    finally
                    {
                        closer.Stop();
                        closer.Dispose();
                        ServiceConfig.ToolAzureAddr = savedAddr;
                        File.Delete(ini);
                        GlobalVariableEx.IsUploadFile = savedUploaded;
                        GlobalVariableEx.CurrentUser = null;
                        GlobalVariableEx.CurrentProject = null;
                        GlobalVariableEx.CurrentBidsection = null;
                        listener.Stop();
                    }
                }
            }
        }
    }
}
