using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BridaLin.ApiServer;
using BridaLin.Base.Utility;
using BridaLin.BidMaker.UI;
using BridaLin.Common.Utility;
using BridaLin.ServiceLib.Utility;
using Xunit;

namespace BridaLin.Tests
{
    /// <summary>
    /// 登录：frmLoginEx 自己的登录按钮处理（账号密码方式）→ ILoginExBLL 代理 → 平台服务器替身 → 统一身份 → tb_login（MariaDB）
    /// 先输错一次密码（提示“用户名或密码有误!”，不登录），再输对（窗体 DialogResult 为 OK，CurrentUser 为该账号）。
    /// 窗体需要显示：没有 DISPLAY 时启动 Xvfb（测试结束时结束）。
    /// </summary>
    [Collection("config.txt")]
    public class LoginTests
    {
        /// <summary>
        /// 种子数据里密码 Bid@12345 的 MD5-crypt
        /// </summary>
        private const string PasswordHash = "$apr1$Bd7kQ2xZ$iuiHmkT9Z1drgfnBaY2i.1";

        private static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>
        /// 没有 DISPLAY 时启动一个 Xvfb（WinForms 在 Mono 下要有 X 服务器）
        /// </summary>
        private static Process EnsureDisplay()
        {
            if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY")))
            {
                return null;
            }
            int n = 60 + new Random().Next(200);
            while (File.Exists("/tmp/.X11-unix/X" + n))
            {
                n++;
            }
            Process xvfb = Process.Start(new ProcessStartInfo("Xvfb", ":" + n + " -nolisten tcp") { UseShellExecute = false });
            for (int i = 0; i < 100 && !File.Exists("/tmp/.X11-unix/X" + n); i++)
            {
                Thread.Sleep(100);
            }
            Environment.SetEnvironmentVariable("DISPLAY", ":" + n);
            return xvfb;
        }

        private static object Field(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        private static void Handler(object target, string name)
        {
            target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { target, EventArgs.Empty });
        }

        [Fact]
        public void WrongPasswordIsRefusedAndTheRightOneLogsIn()
        {
            string company = Guid.NewGuid().ToString(), login = Guid.NewGuid().ToString();
            string account = "t" + login.Substring(0, 8);
            Db.Execute("insert into tb_login (LoginId, UserCode, UserName, UserPWD, UserStatus, IsOnLine, EnterpriseID, UserType, CompanyID) values (@l, @c, '测试投标人', @p, 1, 0, @e, 5, @e)",
                "@l", login, "@c", account, "@p", PasswordHash, "@e", company);
            Db.Execute("insert into tb_bidder (ID, Name, Company, EnterpriseID, LoginID, CreateTime) values (@e, '测试投标人', '测试投标单位', @e, @l, now())", "@e", company, "@l", login);
            int port = FreePort();
            string centre = "http://127.0.0.1:" + port + "/usercenter/getforlogin";
            List<Dictionary<string, object>> loginUrl = Db.Query("select ID, Parameter from tb_systemconfig where Value='登录地址'");
            Db.Execute("update tb_systemconfig set Parameter=@p where Value='登录地址'", "@p", centre);

            Process display = null;
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            string ini = Path.Combine(dir, "config.txt"), enterprise = Path.Combine(dir, "Enterprise.xml"), remembered = Path.Combine(dir, "Login.xml");
            bool hadEnterprise = File.Exists(enterprise), hadRemembered = File.Exists(remembered);
            File.WriteAllText(ini, "[Root]\nLoginURL=" + centre + "\n");
            if (!hadEnterprise)
            {
                File.WriteAllText(enterprise, "<Root><Enterprise><EnterpriseID>" + Guid.NewGuid() + "</EnterpriseID></Enterprise></Root>");
            }
            try
            {
                using (HttpListener server = Program.Start(port))
                {
                    ServiceConfig.ToolAzureAddr = "http://127.0.0.1:" + port + "/ApiServiceForMainUrl";
                    GlobalInI.ProxyModeDefault = "Api";
                    GlobalVariableEx.CurrentUser = null;
                    display = EnsureDisplay();

                    List<string> tips = new List<string>();
                    DialogResult result = DialogResult.None;
                    Exception error = null;
                    Thread ui = new Thread(() =>
                    {
                        try
                        {
                            frmLoginEx form = new frmLoginEx();
                            // 提示框出现时记下内容并按“确定/是”
                            System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 200 };
                            answer.Tick += (s, e) =>
                            {
                                MessageForm tip = Application.OpenForms.OfType<MessageForm>().FirstOrDefault(f => f.Visible);
                                if (tip == null)
                                {
                                    return;
                                }
                                string text = ((Label)Field(tip, "lblMessage")).Text;
                                tips.Add(text);
                                tip.result = true;
                                tip.Close();
                                if (text == "用户名或密码有误!")
                                {
                                    ((TextBox)Field(form, "txtpwd")).Text = "Bid@12345";
                                    form.BeginInvoke(new Action(() => Handler(form, "btnLogin_Click")));
                                }
                            };
                            form.Shown += (s, e) =>
                            {
                                Handler(form, "lblUserPwd_Click");
                                ((TextBox)Field(form, "txtUserCode")).Text = account;
                                ((TextBox)Field(form, "txtpwd")).Text = "wrong-password";
                                answer.Start();
                                Handler(form, "btnLogin_Click");
                            };
                            System.Windows.Forms.Timer limit = new System.Windows.Forms.Timer { Interval = 60000 };
                            limit.Tick += (s, e) => form.Close();
                            limit.Start();
                            result = form.ShowDialog();
                            answer.Stop();
                            limit.Stop();
                        }
                        catch (Exception ex)
                        {
                            error = ex;
                        }
                    });
                    ui.SetApartmentState(ApartmentState.STA);
                    ui.Start();
                    Assert.True(ui.Join(90000));
                    Assert.Null(error);

                    Assert.Contains("用户名或密码有误!", tips);
                    Assert.Equal(DialogResult.OK, result);
                    Assert.Equal(account, GlobalVariableEx.CurrentUser.UserCode);
                    Assert.Equal(company, GlobalVariableEx.CurrentUser.Companyid);
                }
            }
            finally
            {
                if (display != null)
                {
                    display.Kill();
                }
                GlobalVariableEx.CurrentUser = null;
                foreach (Dictionary<string, object> row in loginUrl)
                {
                    Db.Execute("update tb_systemconfig set Parameter=@p where ID=@id", "@p", row["Parameter"], "@id", row["ID"]);
                }
                Db.Execute("delete from tb_bidder where ID=@e", "@e", company);
                Db.Execute("delete from tb_login where LoginId=@l", "@l", login);
                File.Delete(ini);
                if (!hadEnterprise)
                {
                    File.Delete(enterprise);
                }
                if (!hadRemembered)
                {
                    File.Delete(remembered);
                }
            }
        }

        /// <summary>
        /// 启动时的升级检查（Program.IsLastVersionApplication）：服务器清单列出 1.0.9 与 1.0.10，
        /// 本机 1.0.10 是最新版（按版本号比较，不按文本），本机 1.0.9 不是
        /// </summary>
        [Fact]
        public void UpdateCheckTakesTheHighestVersionByNumber()
        {
            int port = FreePort();
            string url = "http://127.0.0.1:" + port + "/update";
            byte[] list = System.Text.Encoding.GetEncoding("GBK").GetBytes("<AutoUpdater><Application><EntryPoint>投标工具</EntryPoint></Application><Versions><Version Ver=\"1.0.9\" /><Version Ver=\"1.0.10\" /></Versions></AutoUpdater>");
            using (HttpListener server = new HttpListener())
            {
                server.Prefixes.Add(url + "/");
                server.Start();
                Thread serve = new Thread(() =>
                {
                    try
                    {
                        while (true)
                        {
                            HttpListenerContext context = server.GetContext();
                            context.Response.OutputStream.Write(list, 0, list.Length);
                            context.Response.Close();
                        }
                    }
                    catch (Exception)
                    {
                    }
                }) { IsBackground = true };
                serve.Start();
                MethodInfo check = typeof(frmLoginEx).Assembly.GetType("BridaLin.BidMaker.UI.Program").GetMethod("IsLastVersionApplication", BindingFlags.Public | BindingFlags.Static);

                Assert.True((bool)check.Invoke(null, new object[] { "1.0.10", url }));
                Assert.False((bool)check.Invoke(null, new object[] { "1.0.9", url }));
            }
        }

        /// <summary>
        /// 升级服务器不通（如离线）时取不到最新版本：不算旧版本，启动不因此退出
        /// </summary>
        [Fact]
        public void UpdateCheckWithTheServerUnreachableDoesNotCountAsOutdated()
        {
            MethodInfo check = typeof(frmLoginEx).Assembly.GetType("BridaLin.BidMaker.UI.Program").GetMethod("IsLastVersionApplication", BindingFlags.Public | BindingFlags.Static);

            Assert.True((bool)check.Invoke(null, new object[] { "1.0.10", "http://127.0.0.1:" + FreePort() + "/update" }));
        }

        /// <summary>
        /// 单点登录（tornevo:，不经 frmLoginEx）进入主窗体时也取 FTP 账号，否则上传时 FTP 报未登录
        /// </summary>
        [Fact]
        public void SingleSignOnLoadsTheFtpAccount()
        {
            string id = Guid.NewGuid().ToString(), account = "ftp" + id.Substring(0, 8);
            string json = "{\"FtpAcc\":\"" + account + "\",\"FtpPwd\":\"x\"}";
            List<Dictionary<string, object>> saved = Db.Query("select ID, Parameter from tb_systemconfig where Value='FTP账号'");
            Db.Execute("update tb_systemconfig set Parameter=@p where Value='FTP账号'", "@p", json);
            if (saved.Count == 0)
            {
                Db.Execute("insert into tb_systemconfig (ID, Value, Parameter) values (@id, 'FTP账号', @p)", "@id", id, "@p", json);
            }
            string ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.txt");
            int port = FreePort();
            File.WriteAllText(ini, "[Root]\nIsShowTips=0\nTenderUrl=http://127.0.0.1:" + port + "/services/api/ToolService/\n");
            Process display = null;
            try
            {
                using (HttpListener server = Program.Start(port))
                {
                    ServiceConfig.ToolAzureAddr = "http://127.0.0.1:" + port + "/ApiServiceForMainUrl";
                    GlobalInI.ProxyModeDefault = "Api";
                    FtpFileUpDownload.FtpUserID = string.Empty;
                    GlobalVariableEx.CurrentUser = new BridaLin.ViewModel.UserInfoModel { UserCode = "sso", Companyid = Guid.NewGuid().ToString(), UserCompany = "单点登录单位" };
                    display = EnsureDisplay();
                    Exception error = null;
                    Thread ui = new Thread(() =>
                    {
                        try
                        {
                            using (frmHone form = new frmHone())
                            {
                                Handler(form, "frmHone_Load");
                            }
                        }
                        catch (Exception ex)
                        {
                            error = ex;
                        }
                    });
                    ui.SetApartmentState(ApartmentState.STA);
                    ui.Start();
                    Assert.True(ui.Join(60000));
                    Assert.Null(error);
                    Assert.Equal(account, FtpFileUpDownload.FtpUserID);
                }
            }
            finally
            {
                if (display != null)
                {
                    display.Kill();
                }
                GlobalVariableEx.CurrentUser = null;
                Db.Execute("delete from tb_systemconfig where ID=@id", "@id", id);
                foreach (Dictionary<string, object> row in saved)
                {
                    Db.Execute("update tb_systemconfig set Parameter=@p where ID=@id", "@p", row["Parameter"], "@id", row["ID"]);
                }
                File.Delete(ini);
            }
        }
    }
}
