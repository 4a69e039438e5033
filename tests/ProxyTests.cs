using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using BridaLin.Common.Utility;
using BridaLin.IBLL;
using BridaLin.Proxy.Utility;
using BridaLin.ProxyService;
using BridaLin.QueryDTO;
using BridaLin.ServiceLib.Utility;
using BridaLin.ViewModel;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BridaLin.Tests
{
    /// <summary>
    /// BridaLin.ProxyService 的代理经 HttpClientHelper 调用平台接口；ContractMrg 的 Api 模式取 BridaLin.ProxyService 的代理
    /// </summary>
    [Collection("config.txt")]
    public class ProxyTests
    {
        [Fact]
        public void GetSystemEncryptKeyPostsDtoToRouteAndReadsJsonAnswer()
        {
            int port;
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            using (HttpListener listener = new HttpListener())
            {
                listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
                listener.Start();
                string path = null;
                string method = null;
                string body = null;
                Task server = Task.Run(() =>
                {
                    HttpListenerContext ctx = listener.GetContext();
                    path = ctx.Request.Url.AbsolutePath;
                    method = ctx.Request.HttpMethod;
                    using (StreamReader reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                    {
                        body = reader.ReadToEnd();
                    }
                    byte[] answer = Encoding.UTF8.GetBytes("{\"Parameter\":\"http://127.0.0.1/bidding/\"}");
                    ctx.Response.ContentType = "application/json";
                    ctx.Response.OutputStream.Write(answer, 0, answer.Length);
                    ctx.Response.Close();
                });

                string savedAddr = ServiceConfig.ToolAzureAddr;
                string savedBase = ServiceConfig.ToolAzureBaseAddr;
                try
                {
                    ServiceConfig.ToolAzureAddr = "http://127.0.0.1:" + port;
                    ServiceConfig.ToolAzureBaseAddr = null;
                    SystemConfigDto dto = new SystemConfigDto();
                    dto.Modular = "通用";
                    dto.KeyValue = "工具竞价接口Webapi地址";

                    SystemConfigVM vm = new SystemConfigService().GetSystemEncryptKey(dto);

                    Assert.True(server.Wait(TimeSpan.FromSeconds(10)));
                    Assert.Equal("POST", method);
                    Assert.Equal("/api/systemconfig/getsystemencryptkey/", path);
                    JObject posted = JObject.Parse(body);
                    Assert.Equal("通用", (string)posted["Modular"]);
                    Assert.Equal("工具竞价接口Webapi地址", (string)posted["KeyValue"]);
                    Assert.NotNull(vm);
                    Assert.Equal("http://127.0.0.1/bidding/", vm.Parameter);
                }
                finally
                {
                    ServiceConfig.ToolAzureAddr = savedAddr;
                    ServiceConfig.ToolAzureBaseAddr = savedBase;
                    listener.Stop();
                }
            }
        }

        [Fact]
        public void HttpGetListReturnsTheWholeBodyFromAServerThatHonoursRanges()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            using (HttpListener listener = new HttpListener())
            {
                listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
                listener.Start();
                Task server = Task.Run(() =>
                {
                    // 按 Range（bytes=起-止，止可空）只回所请求的字节
                    HttpListenerContext ctx = listener.GetContext();
                    byte[] answer = Encoding.UTF8.GetBytes("[{\"ID\":\"1\"},{\"ID\":\"2\"}]");
                    string[] range = ctx.Request.Headers["Range"].Substring("bytes=".Length).Split('-');
                    int from = int.Parse(range[0]);
                    int to = range[1] == "" ? answer.Length - 1 : int.Parse(range[1]);
                    ctx.Response.StatusCode = 206;
                    ctx.Response.OutputStream.Write(answer, from, to - from + 1);
                    ctx.Response.Close();
                });
                try
                {
                    object result = HttpClientHelper.HttpGetList("http://127.0.0.1:" + port + "/api/list");
                    Assert.True(server.Wait(TimeSpan.FromSeconds(10)));
                    Assert.Equal("[{\"ID\":\"1\"},{\"ID\":\"2\"}]", result);
                }
                finally
                {
                    listener.Stop();
                }
            }
        }

        [Fact]
        public void CreateProxyInApiModeReturnsTheProxyService()
        {
            string saved = GlobalInI.ProxyModeDefault;
            try
            {
                GlobalInI.ProxyModeDefault = "Api";
                ISystemConfigBLL proxy = ContractMrg.CreateProxy<ISystemConfigBLL>();
                Assert.IsType<SystemConfigService>(proxy);
                Assert.IsType<SystemConfigService>(ContractMrg.CreateProxy<ISystemConfigBLL>(EnumConnectMode.API));
            }
            finally
            {
                GlobalInI.ProxyModeDefault = saved;
            }
        }
    }
}
