using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using BridaLin.Common.Utility;
using BridaLin.Common.Utility.PdfMerge;
using BridaLin.Interface.Utility;
using BridaLin.Interface.Utility.Config;
using BridaLin.ViewModel;
using Newtonsoft.Json;
using VELTATEC.Model.Synchronous;
using Xunit;

namespace BridaLin.Tests
{
    /// <summary>
    /// 平台接口（TenderSynchronousHelper、e签宝 SendHttp、WebServiceHelper）的请求与应答，以及投标文件章节的 Word 合并（PdfHelper）
    /// </summary>
    [Collection("config.txt")]
    public class InterfaceWordTests
    {
        private static readonly string IniPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.txt");

        /// <summary>
        /// 本机平台：记下收到的请求，按 answer 应答
        /// </summary>
        private class FakePlatform : IDisposable
        {
            public readonly HttpListener Listener = new HttpListener();
            public readonly string BaseUrl;
            public string Path;
            public string Method;
            public string Authorization;
            public string Body;
            public int Status = 200;
            public string Answer = "";

            public FakePlatform()
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                BaseUrl = "http://127.0.0.1:" + port + "/";
                Listener.Prefixes.Add(BaseUrl);
                Listener.Start();
            }

            /// <summary>
            /// 接一个请求并应答
            /// </summary>
            public Task ServeOne()
            {
                return Task.Run(() =>
                {
                    HttpListenerContext ctx = Listener.GetContext();
                    Path = ctx.Request.Url.AbsolutePath;
                    Method = ctx.Request.HttpMethod;
                    Authorization = ctx.Request.Headers["Authorization"];
                    using (StreamReader reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                    {
                        Body = reader.ReadToEnd();
                    }
                    byte[] data = Encoding.UTF8.GetBytes(Answer);
                    ctx.Response.StatusCode = Status;
                    ctx.Response.ContentType = "text/xml; charset=utf-8";
                    ctx.Response.OutputStream.Write(data, 0, data.Length);
                    ctx.Response.Close();
                });
            }

            public void Dispose()
            {
                Listener.Close();
            }
        }

        [Fact]
        public async Task JoinTendProjectListSendsTheQueryAsXmlAndMapsTheSections()
        {
            using (FakePlatform platform = new FakePlatform())
            {
                File.WriteAllText(IniPath, "[Root]\nTenderUrl=" + platform.BaseUrl + "ToolService/\n");
                try
                {
                    TenderSynchronousHelper.type = 0;
                    ToolTendProjectServiceDto answer = new ToolTendProjectServiceDto();
                    answer.TotalNum = 45;
                    answer.TendProjectList = new List<ToolTendProjectDto> { new ToolTendProjectDto() };
                    answer.LstBidSection = new List<ToolBidSectionDto>
                    {
                        new ToolBidSectionDto
                        {
                            BidSectionId = "S1", BidSectionNo = "", TendProjectId = Guid.NewGuid().ToString(),
                            TendProjectNo = "P1", TendProjectName = "道路工程", OpenBidTime = "2026-12-01 09:30",
                            IsPrePart = "1", Number = "2", ProjectStatus = "1"
                        },
                        new ToolBidSectionDto
                        {
                            BidSectionId = "S2", BidSectionNo = "02", TendProjectId = Guid.NewGuid().ToString(),
                            TendProjectNo = "P2", TendProjectName = "桥梁工程", ProjectStatus = "3"
                        }
                    };
                    platform.Answer = XMLHelp.SaveToXMLString(typeof(ToolTendProjectServiceDto), answer);
                    Task served = platform.ServeOne();

                    int total = 0;
                    List<TenderViewModel> list = TenderSynchronousHelper.GetJoinTendProjectList("U9", 1, "", "2", "工程", 20, 3, ref total, "S1");
                    await served;

                    Assert.Equal("/ToolService/PushJoinTendProjectList", platform.Path);
                    Assert.Equal("POST", platform.Method);
                    Assert.StartsWith("Bearer ", platform.Authorization);
                    ToolTendProjectServiceDto sent = XMLHelp.LoadFromXmlStr<ToolTendProjectServiceDto>(JsonConvert.DeserializeObject<string>(platform.Body));
                    Assert.Equal("U9", sent.UserId);
                    Assert.Equal(1, sent.IsUseCA);
                    Assert.Equal("2", sent.QueryType);
                    Assert.Equal("工程", sent.TendProjectName);
                    Assert.Equal(20, sent.PageSize);
                    Assert.Equal(3, sent.PageIndex);
                    Assert.Equal("S1", sent.BidSectionId);

                    Assert.Equal(45, total);
                    Assert.Equal(2, list.Count);
                    Assert.Equal("01", list[0].BidSectionNum);
                    Assert.Equal("2026-12-01 09:30:00", list[0].OpenDate);
                    Assert.Equal("道路工程（资格预审）[二次]", list[0].TendProjectName);
                    Assert.Equal("投标文件编制", list[0].strBidStatus);
                    Assert.Equal("桥梁工程/02", list[1].ProjectNameWithBidNum);
                    Assert.Equal("已开标", list[1].strBidStatus);

                    // 平台报错（HTTP 500）：无数据，总数不变
                    platform.Status = 500;
                    platform.Answer = "error";
                    served = platform.ServeOne();
                    int total2 = 7;
                    List<TenderViewModel> none = TenderSynchronousHelper.GetJoinTendProjectList("U9", null, "", "2", "", 20, 1, ref total2);
                    await served;
                    Assert.Null(none);
                    Assert.Equal(7, total2);
                }
                finally
                {
                    File.Delete(IniPath);
                }
            }
        }

        [Fact]
        public async Task ESignCallsWithoutAServerResponseGiveNoTokenAndFalse()
        {
            // 连不上（127.0.0.1:1 无服务）：Get 返回空，口令为 null
            Assert.Null(GetToken.token("http://127.0.0.1:1/v1/oauth2/access_token"));

            string savedToken = APIConfig.access_token, savedDel = APIConfig.del_account;
            using (FakePlatform platform = new FakePlatform())
            {
                try
                {
                    APIConfig.access_token = platform.BaseUrl + "v1/oauth2/access_token";
                    APIConfig.del_account = "http://127.0.0.1:1/v1/accounts/{0}";
                    platform.Answer = "{\"code\":0,\"data\":{\"token\":\"T1\"}}";
                    Task served = platform.ServeOne();
                    // 取到口令，删除请求连不上：Del 返回空，结果为 false
                    Assert.False(ESignService.Instance().ESignDelUserByAccountId("A1"));
                    await served;
                }
                finally
                {
                    APIConfig.access_token = savedToken;
                    APIConfig.del_account = savedDel;
                }
            }
        }

        [Fact]
        public async Task PostWebMethodPostsTheAttachmentIdAndReturnsTheAnswerStream()
        {
            using (FakePlatform platform = new FakePlatform())
            {
                platform.Answer = "附件内容";
                Task served = platform.ServeOne();
                object reply = WebServiceHelper.PostWebMethod(platform.BaseUrl + "download");
                Stream stream = Assert.IsAssignableFrom<Stream>(reply);
                await served;
                Assert.Equal("attId=222", platform.Body);
                using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                {
                    Assert.Equal("附件内容", reader.ReadToEnd());
                }
            }
        }

        [Fact]
        public void MergeWordFileJoinsTheChaptersInOrderAndSkipsMissingOnes()
        {
            string dir = Path.Combine(Path.GetTempPath(), "merge_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                List<FileChapterVM> chapters = new List<FileChapterVM>();
                string[] texts = { "第一章 投标函", "第二章 技术方案" };
                for (int i = 0; i < texts.Length; i++)
                {
                    Aspose.Words.Document doc = new Aspose.Words.Document();
                    new Aspose.Words.DocumentBuilder(doc).Writeln(texts[i]);
                    string path = Path.Combine(dir, "c" + i + ".docx");
                    doc.Save(path);
                    chapters.Add(new FileChapterVM { FilePath = path, SortNum = i });
                }
                chapters.Insert(1, new FileChapterVM { FilePath = Path.Combine(dir, "missing.docx") });
                string outPath = Path.Combine(dir, "out", "投标文件.docx");

                PdfHelper.MergeWordFile(chapters, outPath);

                string text = new Aspose.Words.Document(outPath).GetText();
                int first = text.IndexOf(texts[0]);
                int second = text.IndexOf(texts[1]);
                Assert.True(first >= 0 && second > first, text);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
