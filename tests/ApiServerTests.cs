using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using BridaLin.ApiServer;
using BridaLin.BidMaker.UI;
using BridaLin.Common.Utility;
using BridaLin.IBLL;
using BridaLin.Interface.Utility;
using BridaLin.Proxy.Utility;
using BridaLin.QueryDTO;
using BridaLin.ServiceLib.Utility;
using BridaLin.ViewModel;
using Xunit;

namespace BridaLin.Tests
{
    /// <summary>
    /// 平台服务器替身（stubs/ApiServer）：BridaLin.ProxyService 的代理 → 替身 → BLL → MariaDB；TenderSynchronousHelper → 替身的 XML 工具服务 → MariaDB
    /// （连接串见测试程序集的 .config：connString / connName；平台表见 stubs/ApiServer/platform.sql）
    /// </summary>
    [Collection("config.txt")]
    public class ApiServerTests
    {
        private static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        [Fact]
        public void JsonRouteReachesTheBllThroughTheProxyAndUnknownRouteIs404()
        {
            int port = FreePort();
            using (HttpListener server = Program.Start(port))
            {
                ServiceConfig.ToolAzureAddr = "http://127.0.0.1:" + port + "/ApiServiceForMainUrl";
                ISystemConfigBLL proxy = ContractMrg.CreateProxy<ISystemConfigBLL>(EnumConnectMode.API);
                string name = "测试地址" + Guid.NewGuid().ToString("N");

                Assert.True(proxy.Insert(new SystemConfigVM { ID = Guid.NewGuid().ToString(), Value = name, Parameter = "ftp://127.0.0.1/" + name, Modular = "通用", CreateTime = DateTime.Now }));
                SystemConfigVM found = proxy.GetVMByName(name);

                Assert.Equal("ftp://127.0.0.1/" + name, found.Parameter);
                Assert.Null(proxy.GetVMByName(name + "x"));
                using (HttpClient client = new HttpClient())
                {
                    HttpResponseMessage reply = client.PostAsync(ServiceConfig.ToolAzureAddr + "/api/nosuch/thing/", new StringContent("\"\"", Encoding.UTF8, "application/json")).Result;
                    Assert.Equal(HttpStatusCode.NotFound, reply.StatusCode);
                }
            }
        }

        /// <summary>
        /// 建平台自有的表（stubs/ApiServer/platform.sql）
        /// </summary>
        private static void PlatformTables()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "ApiServer", "platform.sql")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            }
            Db.Execute(File.ReadAllText(Path.Combine(dir, "stubs", "ApiServer", "platform.sql")));
        }

        [Fact]
        public void JoinedProjectListComesFromTheDatabaseThroughTheXmlToolService()
        {
            PlatformTables();
            string company = Guid.NewGuid().ToString(), project = Guid.NewGuid().ToString(), section = Guid.NewGuid().ToString();
            string projectName = "测试工程" + project.Substring(0, 8);
            Db.Execute("insert into tb_project (projectId, projectName, ProjectNumber) values (@p, @n, 'T-001')", "@p", project, "@n", projectName);
            Db.Execute("insert into tb_bidsection (BidSectionID, ProjectID, BidSectionNum, BidSectionName, SectionSourceID, OpenDate, AuditType, IsUseCA, EncryptType) values (@s, @p, '01', '一标段', @s, @o, 0, 1, 1)",
                "@s", section, "@p", project, "@o", DateTime.Now.AddDays(3));
            Db.Execute("insert into pf_bidsection (SectionSourceID, BidFileSubmitEndTime) values (@s, @o)", "@s", section, "@o", DateTime.Now.AddDays(3));
            Db.Execute("insert into tb_bidderrecord (RecordID, BidderID, BidSectionID) values (@r, @c, @s)", "@r", Guid.NewGuid().ToString(), "@c", company, "@s", section);

            int port = FreePort();
            string ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.txt");
            File.WriteAllText(ini, "[Root]\nTenderUrl=http://127.0.0.1:" + port + "/services/api/ToolService/\n");
            try
            {
                using (HttpListener server = Program.Start(port))
                {
                    int total = 0;
                    List<TenderViewModel> joined = TenderSynchronousHelper.GetJoinTendProjectList(company, null, null, null, projectName, 10, 1, ref total);

                    Assert.Equal(1, total);
                    TenderViewModel item = joined.Single();
                    Assert.Equal(section, item.BidSectionID);
                    Assert.Equal(projectName, item.TendProjectName);
                    Assert.Equal("投标文件编制", item.strBidStatus);
                    Assert.Empty(TenderSynchronousHelper.GetJoinTendProjectList(Guid.NewGuid().ToString(), null, null, null, projectName, 10, 1, ref total));
                }
            }
            finally
            {
                File.Delete(ini);
            }
        }
    
        [Fact]
        public void PreDecryptionOpensTheUploadedBidFileWithTheSectionKeyAndRefusesAWrongBidderKey()
        {
            PlatformTables();
            string section = Guid.NewGuid().ToString(), project = Guid.NewGuid().ToString(), tender = FileHelp.Encrypt(Guid.NewGuid().ToString(), GlobalInI.FileKeyPara), bidder = Guid.NewGuid().ToString();
            Db.Execute("insert into pf_bidsection (SectionSourceID, TenderGuid, TenderKey) values (@s, @t, @t)", "@s", section, "@t", tender);
            string root = Path.Combine(Path.GetTempPath(), "predecrypt-test-" + Guid.NewGuid().ToString("N")), ftpRoot = FileService.FtpRoot;
            try
            {
                // 投标人按 ucUploadFile 的加密串加密、打包成 .bzc，放到文件服务器的招标项目目录下
                string plain = Path.Combine(root, "plain"), encrypted = Path.Combine(root, "encrypted");
                Directory.CreateDirectory(plain);
                File.WriteAllText(Path.Combine(plain, "投标文件.pdf"), "%PDF-1.4\n%%EOF\n");
                File.WriteAllText(Path.Combine(plain, "BidInfo.xml"), "<BidInfo><BidderID>" + bidder + "</BidderID></BidInfo>");
                string password = FileHelp.Encrypt(bidder, GlobalInI.FileKeyPara) + FileHelp.Decrypt(tender, GlobalInI.FileKeyPara);
                string[] files = Directory.GetFiles(plain).Select(f => Path.Combine(encrypted, Path.GetFileName(f))).ToArray();
                Assert.All(Directory.GetFiles(plain), f => Assert.True(FileCommonHelper.EncryptFile(f, Path.Combine(encrypted, Path.GetFileName(f)), password)));
                Directory.CreateDirectory(Path.Combine(root, project));
                Assert.True(FileHelp.CreateZipFile(Path.Combine(root, project, "bid.bzc"), "投标文件", files));
                FileService.FtpRoot = root;

                int port = FreePort();
                using (HttpListener server = Program.Start(port))
                {
                    string url = "http://127.0.0.1:" + port + "/DecryptService/api/file/predecryption/";
                    FileDto dto = new FileDto { BidderDecryptKey = bidder, TenderDecryptKey = tender, FilePath = project, FileName = "bid.bzc", BidSectionId = section, BidderId = bidder };
                    ReturnDto right = HttpClientHelper.Get<ReturnDto, FileDto>(url, dto, 60);
                    dto.BidderDecryptKey = Guid.NewGuid().ToString();
                    ReturnDto wrong = HttpClientHelper.Get<ReturnDto, FileDto>(url, dto, 60);

                    Assert.True(right.Result, right.Message);
                    Assert.Equal(bidder, right.lstBidFileDecryptResult.Single().BidderID);
                    Assert.False(wrong.Result);
                    Assert.StartsWith("投标文件解密失败", wrong.Message);
                }
            }
            finally
            {
                FileService.FtpRoot = ftpRoot;
                Directory.Delete(root, true);
            }
        }
    }
}
