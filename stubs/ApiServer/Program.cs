// 替身（stand-in）：代替平台的服务器（不在代码之内）。
// 本机 127.0.0.1 上的 HttpListener：
//   .../api/{name}/{action}/          JSON 接口，交给项目自己的 BridaLin.BLL.{Name}BLL.{Action}（JsonRoutes）
//   .../services/api/ToolService/{M}   平台 XML 工具服务（ToolService），数据取自 MariaDB
//   /usercenter/...                    统一身份（登录地址 / CA登录地址），账号在 tb_login 中核对（UserCentre）
//   /DecryptService/api/file/filecheck 解密服务的文件校验（解密服务地址；FileService）
//   /SubmitAdvise.asp                  意见收集（OpinionService）
//   .../UpdateList.xml                 升级服务器的清单（发布的版本 = 程序目录里 UpdateList.xml 的版本）
// 前面由 nginx 提供 https（start.sh），本进程只说 http。
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml;

namespace BridaLin.ApiServer
{
    /// <summary>
    /// 平台服务器替身入口
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : int.Parse(ConfigurationManager.AppSettings["Port"] ?? "8080");
            // 平台服务器是中文环境：BLL 里 ToString() 出来的日期按 zh-CN 书写
            System.Globalization.CultureInfo.DefaultThreadCurrentCulture = new System.Globalization.CultureInfo("zh-CN");
            Start(port);
            Console.WriteLine("ApiServer listening on http://127.0.0.1:" + port + "/");
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// 在 127.0.0.1:port 上开始应答（后台线程），返回监听器（Stop 即停）
        /// </summary>
        public static HttpListener Start(int port)
        {
            Init(port);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Thread accept = new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext ctx;
                    try
                    {
                        ctx = listener.GetContext();
                    }
                    catch (Exception)
                    {
                        break;
                    }
                    ThreadPool.QueueUserWorkItem(o => Handle(ctx));
                }
            });
            accept.IsBackground = true;
            accept.Start();
            return listener;
        }

        /// <summary>
        /// 服务端里 BLL 自己发出的调用（日志、取 IP）指向本进程，不外发
        /// </summary>
        public static void Init(int port)
        {
            string self = "http://127.0.0.1:" + port + "/ApiServiceForMainUrl";
            Type config = JsonRoutes.FindType("BridaLin.ServiceLib.Utility", "BridaLin.ServiceLib.Utility.ServiceConfig");
            if (config != null)
            {
                config.GetProperty("ToolAzureAddr").SetValue(null, self);
            }
        }

        /// <summary>
        /// 处理一个请求
        /// </summary>
        public static void Handle(HttpListenerContext ctx)
        {
            string path = ctx.Request.Url.AbsolutePath;
            string body;
            using (StreamReader reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }
            Reply reply;
            try
            {
                reply = Route(ctx.Request, path, body);
            }
            catch (Exception ex)
            {
                Exception inner = ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
                Console.WriteLine("500 " + path + " " + inner);
                reply = new Reply(500, "text/plain", inner.Message);
            }
            Console.WriteLine(reply.Status + " " + ctx.Request.HttpMethod + " " + path);
            try
            {
                Encoding encoding = reply.Encoding ?? Encoding.UTF8;
                byte[] bytes = encoding.GetBytes(reply.Body ?? string.Empty);
                ctx.Response.StatusCode = reply.Status;
                ctx.Response.ContentType = reply.ContentType + "; charset=" + encoding.WebName;
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.OutputStream.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine("reply failed: " + ex.Message);
            }
        }

        /// <summary>
        /// 按路径分派
        /// </summary>
        public static Reply Route(HttpListenerRequest request, string path, string body)
        {
            string lower = path.ToLowerInvariant();
            int tool = lower.IndexOf("/api/toolservice/");
            if (tool >= 0 && (lower.StartsWith("/services/") || lower.StartsWith("/servicescommon/")))
            {
                string method = path.Substring(tool + "/api/toolservice/".Length).Trim('/');
                return ToolService.Call(method, body);
            }
            if (lower.StartsWith("/usercenter/"))
            {
                return UserCentre.Call(path.Substring("/usercenter/".Length).Trim('/'), body, ClientIp(request));
            }
            if (lower.EndsWith("/updatelist.xml"))
            {
                return UpdateList();
            }
            if (lower.StartsWith("/data-mount-rec/item"))
            {
                return ToolService.Notices(request.QueryString["userId"], request.QueryString["pageNum"], request.QueryString["pageSize"]);
            }
            if (lower.EndsWith("/submitadvise.asp"))
            {
                return OpinionService.Submit(body);
            }
            if (lower.StartsWith("/decryptservice/api/file/"))
            {
                return FileService.Call(path.Substring("/decryptservice/api/file/".Length).Trim('/'), body);
            }
            int api = lower.IndexOf("/api/");
            if (api >= 0)
            {
                string[] parts = path.Substring(api + 5).Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 2)
                {
                    return JsonRoutes.Call(parts[0], parts[1], body, request.QueryString, ClientIp(request));
                }
            }
            return new Reply(404, "text/plain", "no route " + path);
        }

        /// <summary>
        /// 升级服务器的清单（GBK，客户端按 GBK 读）：发布的版本即程序目录里这一版（UpdateList.xml 的 Application/Version），
        /// 列在 Versions 下；客户端的版本等于其中最高者即为最新
        /// </summary>
        private static Reply UpdateList()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UpdateList.xml");
            if (!File.Exists(file))
            {
                return new Reply(404, "text/plain", "no UpdateList.xml");
            }
            XmlDocument local = new XmlDocument();
            local.Load(file);
            XmlNode app = local.SelectSingleNode("AutoUpdater/Application");
            XmlNode version = local.SelectSingleNode("AutoUpdater/Application/Version");
            XmlDocument published = new XmlDocument();
            XmlElement root = published.CreateElement("AutoUpdater");
            published.AppendChild(root);
            root.AppendChild(published.ImportNode(local.SelectSingleNode("AutoUpdater/Updater"), true));
            XmlElement application = (XmlElement)root.AppendChild(published.ImportNode(app, true));
            application.RemoveChild(application.SelectSingleNode("Version"));
            XmlElement versions = published.CreateElement("Versions");
            XmlElement release = published.CreateElement("Version");
            release.SetAttribute("Ver", version.InnerText.Trim());
            versions.AppendChild(release);
            root.AppendChild(versions);
            return new Reply(200, "text/xml", published.OuterXml) { Encoding = Encoding.GetEncoding("GBK") };
        }

        /// <summary>
        /// 客户端地址（经 nginx 转发时取 X-Real-IP）
        /// </summary>
        private static string ClientIp(HttpListenerRequest request)
        {
            string ip = request.Headers["X-Real-IP"];
            return string.IsNullOrEmpty(ip) ? request.RemoteEndPoint.Address.ToString() : ip;
        }
    }

    /// <summary>
    /// 一个应答
    /// </summary>
    public class Reply
    {
        public int Status { get; private set; }

        public string ContentType { get; private set; }

        public string Body { get; private set; }

        /// <summary>
        /// 应答的字符编码（空为 UTF-8）
        /// </summary>
        public Encoding Encoding { get; set; }

        public Reply(int status, string contentType, string body)
        {
            Status = status;
            ContentType = contentType;
            Body = body;
        }
    }
}
