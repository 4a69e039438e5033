/*
 * Starts the desktop bidding client and prepares its environment before the main form opens. It
 * writes a per-executable browser emulation value to the registry, sets up log4net and the skin
 * colour, and takes a named mutex so only one instance runs. Under an administrator account it
 * checks the server's update manifest, installs staged helper executables and rewrites old update
 * URLs, and unpacks a pending Update.zip and restarts; without administrator rights it relaunches
 * itself elevated. After that it can read a login passed as a Base64 JSON argument, registers a
 * COM control, picks service addresses from GlobalInI.ToolTest, fetches a licence key and runs the
 * main form. Unhandled UI and non-UI exceptions are sent to remote logging.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using BridaLin.Common.Utility;
using BridaLin.Control.Utility;
using BridaLin.Base.Utility;
using BridaLin.IBLL;
using BridaLin.Infrastructure.Utility;
using BridaLin.ServiceLib.Utility;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using BridaLin.Model;

using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

using BridaLin.Word.Utility;
using Newtonsoft.Json;
using System.Xml;
using BridaLin.Proxy.Utility;


namespace BridaLin.BidMaker.UI
{
    static class Program
    {
        public static bool IsSaved = false;
        public static bool IsEdit = false;
        public static bool IsImportEditable = true;
        public static bool IsClearBindPage = false;
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // The executable's file name is used as the registry value name, so the emulation
            // setting applies only to a process with this name.
            string appName = AppDomain.CurrentDomain.SetupInformation.ApplicationName;
            object value = 11999;
            // The key is created under the current user's hive, so writing to it needs no
            // administrator rights and affects only this user.
            Microsoft.Win32.RegistryKey SubKeyName = Microsoft.Win32.Registry.CurrentUser;
            //打开子项,如果不存在就创建该子项
            Microsoft.Win32.RegistryKey WebBrowserSubKey
                = SubKeyName.CreateSubKey(@"Software\Microsoft\Internet " + @"Explorer\Main\FeatureControl\" + @"FEATURE_BROWSER_EMULATION\" + appName);
            // The subkey named after the app is only created here and closed at once; the value
            // itself is written on its parent key below.
            if (WebBrowserSubKey != null)
            {
                WebBrowserSubKey.Close();
                WebBrowserSubKey.Dispose();
            }
            //打开指定的子项
            Microsoft.Win32.RegistryKey IE_SubKeyFile
                    = SubKeyName.OpenSubKey(@"Software\Microsoft\Internet " + @"Explorer\Main\FeatureControl\" + @"FEATURE_BROWSER_EMULATION", true);
            // OpenSubKey with write access returns null if the key is missing, and then no value
            // is written. SetValue stores value as a DWORD named after appName.
            if (IE_SubKeyFile != null)
            {
                //修改或设置键值(项名称,键值) 
                IE_SubKeyFile.SetValue(appName, value, Microsoft.Win32.RegistryValueKind.DWord);
                IE_SubKeyFile.Close();
            }
            // ConfigureAndWatch reloads the logging setup whenever this file changes, so log
            // settings can be edited while the program runs.
            System.IO.FileInfo configFile = new System.IO.FileInfo(AppDomain.CurrentDomain.BaseDirectory + @"Config/log4net.config");
            log4net.Config.XmlConfigurator.ConfigureAndWatch(configFile);

            // A missing or empty Skin entry is written back as "1", so the next start finds a
            // value. For example "4" selects Color4, and any other text such as "7" falls through
            // to Color1.
            string skin = OprateIniHelper.Read("Skin");
            if (string.IsNullOrEmpty(skin))
            {
                OprateIniHelper.Write("Skin", "1");
                skin = "1";
            }
            if (skin == "2") GlobalVariableEx.SkinColor = MySkinColors.Color2;
            else if (skin == "3") GlobalVariableEx.SkinColor = MySkinColors.Color3;
            else if (skin == "4") GlobalVariableEx.SkinColor = MySkinColors.Color4;
            else if (skin == "5") GlobalVariableEx.SkinColor = MySkinColors.Color5;
            else if (skin == "6") GlobalVariableEx.SkinColor = MySkinColors.Color6;
            else GlobalVariableEx.SkinColor = MySkinColors.Color1;

            // This runs before any HTTP request, including the one in CheckUpdate. The callback
            // accepts a server certificate only when SslPolicyErrors is None.
            ServicePointManager.SecurityProtocol = (SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12);
            ServicePointManager.ServerCertificateValidationCallback += ((System.Net.Security.RemoteCertificateValidationCallback)((a, b, c, d) => d == SslPolicyErrors.None));
            bool isAppRunning;
            // The mutex is named after the product and is requested as owned. isAppRunning
            // receives createdNew, so it is false when another instance already holds the name.
            System.Threading.Mutex mutex = new System.Threading.Mutex(true, Application.ProductName, out isAppRunning);
            if (!isAppRunning)
            {
                MessageBox.Show(null, "软件已运行，不能重复开启", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // No message loop is running yet, so Main just returns after this and the process
                // ends.
                Application.Exit();
            }
            else
            {
                // Container registration comes before any form or service proxy is created in the
                // steps below.
                AutofacConfig.RunAutofac();
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                // The handlers are attached before Application.Run, so exceptions thrown while the
                // main form loads also reach them.
                Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
                Application.ApplicationExit += Application_ApplicationExit; ;
                try
                {
                    // Only the current (UI) thread gets the zh-CN culture; threads started later
                    // do not inherit it from this assignment.
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("zh-CN");


                    System.Security.Principal.WindowsIdentity identity = System.Security.Principal.WindowsIdentity.GetCurrent();
                    System.Security.Principal.WindowsPrincipal principal = new System.Security.Principal.WindowsPrincipal(identity);
                    // Updating, registering the COM control and running the form all need
                    // administrator rights; other accounts take the else branch, which relaunches
                    // the program elevated.
                    if (principal.IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator))
                    {
                        #region 先自动升级
                        // ToolTest "1" skips the version check; any other value, including "2",
                        // checks the server first.
                        if (GlobalInI.ToolTest != "1")
                        {
                            // CheckUpdate returns false when the local manifest cannot be read or
                            // a newer version is listed, and startup stops here.
                            if (!CheckUpdate())
                            {
                                MessageBoxWin.ShowTip("当前系统不是最新版本，请重新打开系统！", ConfirmButtonType.OK);
                                Application.Exit();
                                return;

                            }
                        }

                        #endregion

                        #region 数据升级
                        // A staged "_New" helper replaces its live copy. Running processes with
                        // the helper's name are killed first so the overwrite does not fail on a
                        // locked file, and the staged file is deleted so the next start does not
                        // repeat the swap.
                        string file = AppDomain.CurrentDomain.BaseDirectory + "\\AutoUpdate_New.exe";
                        if (System.IO.File.Exists(file))
                        {
                            //判断进程中是否存在旧程序，则杀掉
                            if (System.IO.File.Exists(file.Replace("_New.exe", ".exe")))
                            {
                                var app = System.Diagnostics.Process.GetProcessesByName("AutoUpdate");
                                foreach (var item in app)
                                {
                                    item.Kill();
                                }
                            }
                            System.IO.File.Copy(file, file.Replace("_New.exe", ".exe"), true);
                            System.IO.File.Delete(file);
                        }
                        // Same swap as above for the second helper executable and its process
                        // name.
                        file = AppDomain.CurrentDomain.BaseDirectory + "\\valberix_New.exe";
                        if (System.IO.File.Exists(file))
                        {
                            //判断进程中是否存在旧程序，则杀掉
                            if (System.IO.File.Exists(file.Replace("_New.exe", ".exe")))
                            {
                                var app = System.Diagnostics.Process.GetProcessesByName("valberix");
                                foreach (var item in app)
                                {
                                    item.Kill();
                                }
                            }
                            System.IO.File.Copy(file, file.Replace("_New.exe", ".exe"), true);
                            System.IO.File.Delete(file);
                        }
                        string strFilePath = AppDomain.CurrentDomain.BaseDirectory;
                        string updateList = System.IO.Path.Combine(strFilePath, "UpdateList.xml");
                        BridaLin.Model.XmlFiles upgradefile = new BridaLin.Model.XmlFiles(updateList);
                        // When the manifest's Url contains one of the older host addresses, only
                        // the scheme, host and port prefix is replaced by the current HTTPS base.
                        // The rest of the path is kept and the file is saved in place.
                        string UrlAddr1 = upgradefile.GetNodeValue("//Url");
                        if (!string.IsNullOrEmpty(UrlAddr1) && UrlAddr1.Contains("203.0.113.10"))
                        {
                            string newURL = UrlAddr1.Trim().Replace("http://203.0.113.10:8000", "https://www.vendor.example");
                            XmlNode xn2 = upgradefile.FindNode("//Url");
                            xn2.InnerText = newURL;
                            upgradefile.Save(updateList);
                        }
                        else if (!string.IsNullOrEmpty(UrlAddr1) && UrlAddr1.Contains("192.168.8"))
                        {
                            string newURL = UrlAddr1.Trim().Replace("http://192.168.8.60:8000", "https://www.vendor.example");
                            newURL = newURL.Replace("http://192.168.8.90:8000", "https://www.vendor.example");
                            XmlNode xn2 = upgradefile.FindNode("//Url");
                            xn2.InnerText = newURL;
                            upgradefile.Save(updateList);
                        }
                        // A pending Update.zip is extracted to a GUID-named folder inside the
                        // program directory and copied over the installed files. The zip and
                        // folder are deleted so the update is not applied twice, then the second
                        // helper executable is started.
                        file = System.IO.Path.Combine(strFilePath, "Update.zip");
                        if (System.IO.File.Exists(file))
                        {
                            //创建临时文件夹
                            string tempFile = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Guid.NewGuid().ToString());
                            System.IO.Directory.CreateDirectory(tempFile);
                            //解压文件到临时文件夹
                            FileHelp.ReadZipFile(file, tempFile);
                            //拷贝到程序根目录
                            CopyFile(tempFile, AppDomain.CurrentDomain.BaseDirectory);
                            //删除更新文件
                            System.IO.File.Delete(file);
                            //删除临时文件
                            System.IO.Directory.Delete(tempFile, true);
                            //进行新版本的升级，在重启动
                            string fileUpdateNew = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "valberix.exe");
                            var procNew = new System.Diagnostics.Process();
                            procNew.StartInfo.FileName = fileUpdateNew;
                            procNew.Start();
                            //停止当前程序
                            Environment.Exit(0);
                            return;
                        }
                        #endregion




                        // The first argument may carry a "tornevo:" prefix. The prefix is removed,
                        // and the rest is Base64 text that decodes to ConnectionDto JSON.
                        if (args != null && args.Length > 0)
                        {
                            string cmd = args[0];
                            if (cmd.ToLower().Contains("tornevo:"))
                            {
                                cmd = cmd.Replace("tornevo:", "");
                            }
                            cmd = cmd.FromBase64String();
                            var obj = JsonConvert.DeserializeObject<ConnectionDto>(cmd);

                            var userInfoTmp = obj.userinfo;
                            // A payload without userinfo ends Main here, so the main form is not
                            // opened.
                            if (userInfoTmp == null)
                            {
                                return;
                            }
                            // EnterpriseID is filled from Companyid. The same UserInfoModel
                            // instance is then stored in both global user holders.
                            UserInfoModel userInfo = new UserInfoModel()
                            {
                                Companyid = userInfoTmp.Companyid,
                                EnterpriseID = userInfoTmp.Companyid,
                                LoginId = userInfoTmp.LoginId,
                                LoginType = userInfoTmp.LoginType,
                                Memo = userInfoTmp.Memo,
                                NodeAuthority = userInfoTmp.NodeAuthority,
                                UserCode = userInfoTmp.UserCode,
                                UserCompany = userInfoTmp.UserCompany,
                                UserGroup = userInfoTmp.UserGroup,
                                UserId = userInfoTmp.UserId,
                                UserName = userInfoTmp.UserName,
                                UserPwd = userInfoTmp.UserPwd
                            };
                            BridaLin.Word.Utility.GlobalVariable.User = userInfo;
                            GlobalVariableEx.CurrentUser = userInfo;
                        }
                        // The COM control is registered before the main form, which may host it,
                        // is created.
                        RegeditDll();
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                        ServicePointManager.ServerCertificateValidationCallback += (RemoteCertificateValidationCallback)((a, b, c, d) => d == SslPolicyErrors.None);
                        // The default service addresses are production ones. ToolTest "1" switches
                        // to the port-8000 variant and "2" to the test host. TenderUrl is written
                        // to the INI on every start, so a hand-edited value does not survive a
                        // restart.
                        GlobalInI.ProxyModeDefault = "Api";
                        ServiceConfig.ToolAzureAddr = "https://ebidding.client.example/ApiServiceForMainUrl";
                        OprateIniHelper.Write("TenderUrl", "https://ebidding.client.example/services/api/ToolService/");
                        if (GlobalInI.ToolTest == "1")
                        {
                            ServiceConfig.ToolAzureAddr = "https://ebidding.client.example:8000/ApiServiceForMainUrl";
                            OprateIniHelper.Write("TenderUrl", "https://ebidding.client.example:8000/services/api/ToolService/");
                        }
                        if (GlobalInI.ToolTest == "2")
                        {
                            ServiceConfig.ToolAzureAddr = "https://ebiddingtest.client.example:30443/ApiServiceForMainUrl";
                            OprateIniHelper.Write("TenderUrl", "https://ebiddingtest.client.example:30443/services/api/ToolService/");
                        }

                        // The selected address is saved to the INI so other code reading ToolAzure
                        // sees the same environment.
                        OprateIniHelper.Write("ToolAzure", ServiceConfig.ToolAzureAddr);
                        //从服务器重新获取密钥
                        var bll = ContractMrg.CreateProxy<ISystemConfigBLL>();
                        var selectModel = new SystemConfigDto();
                        selectModel.Modular = "通用";
                        selectModel.KeyValue = "DriveLicese";
                        var rmodel = bll.GetSystemEncryptKey(selectModel);
                        if (rmodel != null)
                        {
                            BridaLin.Common.Utility.GlobalInI.DriveLicese = rmodel.Parameter;
                        }
                        // Application.Run blocks until the main form closes, and Main continues
                        // only after that.
                        Application.Run(new frmHone());


                    }
                    else
                    {
                        // The program restarts itself with the same arguments, joined by spaces.
                        // The "runas" verb asks Windows for elevation. If the user declines,
                        // Process.Start throws, and the catch below logs the exception.
                        System.Diagnostics.ProcessStartInfo proc = new System.Diagnostics.ProcessStartInfo();
                        //设置运行文件
                        proc.FileName = Application.ExecutablePath;
                        //设置执行参数
                        proc.Arguments = string.Join(" ", args);
                        //设置启动动作,确保以管理员身份运行
                        proc.Verb = "runas";

                        System.Diagnostics.Process.Start(proc);
                        Application.Exit();

                    }

                }
                catch (Exception ex)
                {
                    // Any exception from the startup sequence or the form's message loop is logged
                    // here, and the process then ends normally.
                    CSharp.Common.LogManager.Instance.Log(ex);
                }
                // Keeps the mutex reachable until the end of Main, so it cannot be collected, and
                // its name released, while the form is running.
                GC.KeepAlive(mutex);
            }
        }

        /// <summary>
        /// 拷贝文件夹到指定目录
        /// </summary>
        /// <param name="sourcePath">原文件目录</param>
        /// <param name="objPath">拷贝目录</param>
        public static void CopyFile(string sourcePath, string objPath)
        {
            // Copies a folder tree recursively and overwrites existing files. Each file name is
            // the text after the last backslash in its full path.
            if (!System.IO.Directory.Exists(objPath))
            {
                System.IO.Directory.CreateDirectory(objPath);
            }
            // 获取文件列表
            string[] fileList = System.IO.Directory.GetFiles(sourcePath);
            for (var i = 0; i < fileList.Length; i++)
            {
                string[] arr = fileList[i].Split('\\');
                var destPath = objPath + "\\" + arr[arr.Length - 1];
                //如果存在相同的文件名
                if (System.IO.File.Exists(destPath))
                {
                    // A read-only file at the target would make File.Copy with overwrite throw, so
                    // that attribute is cleared first.
                    System.IO.FileInfo destFile = new System.IO.FileInfo(destPath);
                    //取消只读属性
                    if ((destFile.Attributes & System.IO.FileAttributes.ReadOnly) > 0)
                    {
                        // Subtracting the flag clears only that bit, because the check above
                        // confirmed it is set.
                        destFile.Attributes -= System.IO.FileAttributes.ReadOnly;
                    }
                }
                //服务器ip请保留,不进行更新
                if (System.IO.Path.GetFileName(destPath) == "bralariaEquipListDB" && System.IO.File.Exists(destPath))
                {

                }
                else
                {
                    System.IO.File.Copy(fileList[i], destPath, true); //复制文件,true表示可覆盖同名文件
                }

            }
            // 获取目录列表                
            string[] directionList = System.IO.Directory.GetDirectories(sourcePath);
            // Each subdirectory is copied into a folder of the same name under objPath, which the
            // recursive call creates if needed.
            for (var i = 0; i < directionList.Length; i++)
            {
                string[] arr = directionList[i].Split('\\');
                CopyFile(directionList[i], objPath + "\\" + arr[arr.Length - 1]); //进行递归调用
            }
        }

        #region 更新当前主程序



        /// <summary>
        /// 检查主程序版本
        /// </summary>
        /// <returns></returns>
        public static bool CheckUpdate()
        {
            // Reads the local version and updater URL from UpdateList.xml in the startup folder.
            // Any failure while reading shows an error and returns false, which makes Main exit.
            BridaLin.Model.XmlFiles upgradefile;
            //读取本地Xml文件获取当前版本
            string strFilePath = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "UpdateList.xml");
            string CurrentVersion = string.Empty;
            string UrlAddr = string.Empty;
            try
            {
                upgradefile = new BridaLin.Model.XmlFiles(strFilePath);
                CurrentVersion = upgradefile.GetNodeValue("//Application//Version");
                UrlAddr = upgradefile.GetNodeValue("//Updater//Url");
            }
            catch
            {
                MessageBox.Show("自动更新配置文件出错!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return IsLastVersionApplication(CurrentVersion, UrlAddr);

        }

        /// <summary>
        /// Both strings are compared as System.Version when both parse. For example "1.10.0"
        /// against "1.9.0" gives a positive result, whereas plain string comparison would rank it
        /// lower. Otherwise it falls back to string.CompareTo.
        /// </summary>
        private static int CompareVersion(string a, string b)
        {
            Version va, vb;
            if (Version.TryParse(a, out va) && Version.TryParse(b, out vb))
                return va.CompareTo(vb);
            return a.CompareTo(b);
        }

        /// <summary>
        /// 判断当前主程序是不是最新版本
        /// </summary>
        /// <param name="currentVersion"></param>
        /// <param name="UrlAddr"></param>
        /// <returns></returns>
        public static bool IsLastVersionApplication(string currentVersion, string UrlAddr)
        {
            try
            {
                string strResult = string.Empty;
                //获取服务端更新文件
                using (System.Net.Http.HttpClient httpclient = new System.Net.Http.HttpClient())
                {
                    // The server manifest is fetched synchronously by blocking on .Result, and its
                    // bytes are decoded as GBK text.
                    var newUrl = UrlAddr + "/UpdateList.xml";
                    using (System.Net.Http.HttpResponseMessage httpResponseMessager = httpclient.GetAsync(newUrl).Result)
                    {
                        var content = httpResponseMessager.Content;
                        using (content)
                        {
                            System.IO.Stream streams = httpResponseMessager.Content
                                        .ReadAsStreamAsync().Result;

                            System.IO.StreamReader mstr = new System.IO.StreamReader(streams, System.Text.Encoding.GetEncoding("GBK"));
                            strResult = mstr.ReadToEnd();

                            mstr.Close();

                            streams.Close();

                        }
                    }
                }

                XmlFiles doc = new BridaLin.Model.XmlFiles();
                doc.LoadXMLString(strResult);

                //判断主程序入口点EntryPoint是不是当前主程序
                string EntryPoint = doc.GetNodeValue("//Application//EntryPoint");
                // The check applies only when the server's EntryPoint contains "投标工具"; any other
                // entry point gives false.
                if (EntryPoint.Contains("投标工具"))
                {
                    //获取服务端app最新版本

                    List<string> lstNew = new List<string>();
                    // Every Ver attribute newer than the server's Application/Version is
                    // collected, or every one if that version is empty.
                    System.Xml.XmlNodeList verList = doc.GetNodeList("AutoUpdater/Versions");
                    string currVersion = doc.GetNodeValue("AutoUpdater/Application/Version");
                    for (int i = 0; i < verList.Count; i++)
                    {
                        string ver = verList.Item(i).Attributes["Ver"].Value.Trim();
                        if (string.IsNullOrEmpty(currVersion) || CompareVersion(ver, currVersion) > 0)
                        {
                            lstNew.Add(ver);
                        }
                    }

                    // The newest collected entry is found with CompareVersion, and the local
                    // version must match it exactly as a string. Example: server Version 2.0.0
                    // with Ver 2.0.1 and 2.1.0 gives 2.1.0, so a local 2.1.0 returns true and
                    // 2.0.1 returns false. If no Ver is newer, maxversion is null and the result
                    // is false.
                    string maxversion = lstNew.OrderByDescending(l => l, Comparer<string>.Create(CompareVersion)).FirstOrDefault();
                    if (currentVersion == maxversion)
                        return true;


                }
                return false;

            }
            catch (System.Exception ex)
            {
                //服务端不通、超时或清单有误时取不到最新版本，不算旧版本
                return true;
            }

        }

        #endregion

        #region 增加异常处理事件
        private static void Application_ApplicationExit(object sender, EventArgs e)
        {
            try
            {
            }
            catch
            { }
        }
        //CurrentDomain_UnhandledException：该事件在未处理异常发生时引发，主要是针对非UI线程未处理异常进行处理。
        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            LogVM model = new LogVM();
            model.Message = Convert.ToString(e.ExceptionObject);
            model.AppName = "BridaLin.BidMaker.UI";
            BridaLin.Common.Utility.LogHelper.RemoteLogs(model);
        }
        //Application_ThreadException：该事件在UI线程未处理异常发生时引发，主要是针对UI线程未处理异常采取处理。
        static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            LogVM model = new LogVM();
            model.Message = Convert.ToString(e.Exception);
            model.AppName = "BridaLin.BidMaker.UI";
            BridaLin.Common.Utility.LogHelper.RemoteLogs(model);
        }
        #region 注册word组件
        private static void RegeditDll()
        {
            try
            {
                // The control is registered from the program directory only when its class ID is
                // not yet registered. Failures are logged and startup continues without it.
                if (!COMUtils.IsRegistered("47B21D02-C1CC-4378-86F1-10136A9C4BCF"))
                {
                    COMUtils.Register(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TDHWPostil.ocx"));
                }
            }
            catch (Exception ex)
            {
                BridaLin.Common.Utility.LogHelper.WriteException(ex);
            }
        }
        #endregion
        #endregion
    }
}
