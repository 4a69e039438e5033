using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using BridaLin.BidMaker.UI;
using BridaLin.BidMaker.UI.UserControls;
using BridaLin.Common.Utility;
using BridaLin.ServiceLib.Utility;
using BridaLin.ViewModel;
using Ionic.Zip;
using VELTATEC.Model.Synchronous;
using Xunit;
using static BridaLin.Tests.TestHelpers;

namespace BridaLin.Tests
{
    /// <summary>
    /// 投标工作区：解压招标文件包（DecompressFile）与 .bzcTemp 暂存包的保存和导入（SaveTempFile / ImportBidFile 的压缩与解析）
    /// </summary>
    [Collection("config.txt")]
    public class WorkspaceTests
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// 招标文件包：一个目录，内含 ProjectInfo.xml、招标文件 PDF 与一个章节目录
        /// </summary>
        private static string MakeTenderPackage(string sectionId, int encryptType, string tenderKey)
        {
            string src = Path.Combine(Path.GetTempPath(), "wsa-src-" + Guid.NewGuid().ToString("N"));
            string pkg = Path.Combine(src, "TenderPkg");
            Directory.CreateDirectory(Path.Combine(pkg, "Chapter01"));
            ToolBidSectionInfoDto info = new ToolBidSectionInfoDto
            {
                bidSectionID = sectionId,
                bidSectionCode = sectionId,
                TenderProjectID = "P-" + sectionId,
                EncryptType = encryptType,
                TenderKey = tenderKey,
                IsPrePart = "0"
            };
            Assert.True(XMLHelp.SaveToXML(Path.Combine(pkg, "ProjectInfo.xml"), info));
            File.WriteAllBytes(Path.Combine(pkg, "Temp_000.pdf"), Encoding.ASCII.GetBytes("%PDF-1.4\n%%EOF\n"));
            File.WriteAllText(Path.Combine(pkg, "Chapter01", "ch1.txt"), "第一章");
            string zipPath = Path.Combine(Path.GetTempPath(), "wsa-" + Guid.NewGuid().ToString("N") + ".zip");
            using (ZipFile zip = new ZipFile(Encoding.UTF8))
            {
                zip.AddDirectory(src);
                zip.Save(zipPath);
            }
            Directory.Delete(src, true);
            return zipPath;
        }

        [Fact]
        public void DecompressFileTakesTheSectionFromProjectInfoAndMovesTheFilesIntoItsFolder()
        {
            string sectionId = "wsa-" + Guid.NewGuid().ToString("N");
            string zipPath = MakeTenderPackage(sectionId, 1, null);
            string sectionDir = Path.Combine(GlobalVariableEx.DocumentTemp, sectionId);
            try
            {
                GlobalVariableEx.CurrentBidsection = null;
                GlobalVariableEx.CurrentProject = null;
                string error = string.Empty;

                Assert.True(CommonHelperEx.DecompressFile(zipPath, ref error));

                Assert.Equal(sectionId, GlobalVariableEx.CurrentBidsection.bidSectionID);
                Assert.Equal("P-" + sectionId, GlobalVariableEx.CurrentProject.TendProjectId);
                Assert.True(File.Exists(Path.Combine(sectionDir, "ProjectInfo.xml")));
                Assert.True(File.Exists(Path.Combine(sectionDir, "Temp_000.pdf")));
            }
            finally
            {
                File.Delete(zipPath);
                if (Directory.Exists(sectionDir))
                {
                    Directory.Delete(sectionDir, true);
                }
                GlobalVariableEx.CurrentBidsection = null;
                GlobalVariableEx.CurrentProject = null;
            }
        }

        [Fact]
        public void DecompressFileRefusesACaPackageWithoutTheTendererKey()
        {
            string sectionId = "wsa-" + Guid.NewGuid().ToString("N");
            string zipPath = MakeTenderPackage(sectionId, 0, null);
            try
            {
                GlobalVariableEx.CurrentBidsection = null;
                GlobalVariableEx.CurrentProject = null;
                string error = string.Empty;

                Assert.False(CommonHelperEx.DecompressFile(zipPath, ref error));
                Assert.Equal("招标文件缺失项目负责人CA密文！", error);
                Assert.False(Directory.Exists(Path.Combine(GlobalVariableEx.DocumentTemp, sectionId)));
            }
            finally
            {
                File.Delete(zipPath);
                GlobalVariableEx.CurrentBidsection = null;
                GlobalVariableEx.CurrentProject = null;
            }
        }

        [Fact]
        public void DecompressFileRefusesAPackageWithoutFilesAndKeepsTheSectionWork()
        {
            string sectionId = "wsa-" + Guid.NewGuid().ToString("N");
            string sectionDir = Path.Combine(GlobalVariableEx.DocumentTemp, sectionId);
            string src = Path.Combine(Path.GetTempPath(), "wsa-src-" + Guid.NewGuid().ToString("N"));
            string zipPath = Path.Combine(Path.GetTempPath(), "wsa-" + Guid.NewGuid().ToString("N") + ".zip");
            // 包里只有目录，顶层目录下没有文件
            Directory.CreateDirectory(Path.Combine(src, "TenderPkg", "Chapter01"));
            File.WriteAllText(Path.Combine(src, "TenderPkg", "Chapter01", "ch1.txt"), "第一章");
            using (ZipFile zip = new ZipFile(Encoding.UTF8))
            {
                zip.AddDirectory(src);
                zip.Save(zipPath);
            }
            Directory.Delete(src, true);
            try
            {
                GlobalVariableEx.CurrentProject = new BridaLin.Interface.Utility.TenderViewModel { TendProjectId = "P-" + sectionId };
                GlobalVariableEx.CurrentBidsection = new ToolBidSectionInfoDto { bidSectionID = sectionId, EncryptType = 1, IsPrePart = "0" };
                Directory.CreateDirectory(sectionDir);
                File.WriteAllText(Path.Combine(sectionDir, "第一章.doc"), "投标函");
                string error = string.Empty;

                Assert.False(CommonHelperEx.DecompressFile(zipPath, ref error));
                Assert.Equal("该投标文件不符合要求！", error);
                Assert.Equal("投标函", File.ReadAllText(Path.Combine(sectionDir, "第一章.doc")));
            }
            finally
            {
                File.Delete(zipPath);
                if (Directory.Exists(sectionDir))
                {
                    Directory.Delete(sectionDir, true);
                }
                GlobalVariableEx.CurrentBidsection = null;
                GlobalVariableEx.CurrentProject = null;
            }
        }

        /// <summary>
        /// 本地 HTTP 服务：对每个请求回答 JSON 字符串 "127.0.0.1"（保存暂存包时 CreateBidInfo 取本机 IP），或给定的 JSON
        /// </summary>
        private static HttpListener StartIpServer(out int port, string json = "\"127.0.0.1\"")
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Task.Run(() =>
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
                        return;
                    }
                    byte[] answer = Encoding.UTF8.GetBytes(json);
                    ctx.Response.ContentType = "application/json";
                    ctx.Response.OutputStream.Write(answer, 0, answer.Length);
                    ctx.Response.Close();
                }
            });
            return listener;
        }

        [Fact]
        public void BzcTempPackageSavedFromTheSectionFolderIsImportedBackIntoIt()
        {
            string sectionId = "wsa-" + Guid.NewGuid().ToString("N");
            string sectionDir = Path.Combine(GlobalVariableEx.DocumentTemp, sectionId);
            string chapterDir = Path.Combine(sectionDir, "BidFiles", "OneStageSection");
            string priceDir = Path.Combine(sectionDir, "BidFiles", "PriceSection");
            string savePath = Path.Combine(Path.GetTempPath(), "wsa-" + Guid.NewGuid().ToString("N") + ".bzcTemp");
            string savedMode = GlobalInI.ProxyModeDefault;
            string savedAddr = ServiceConfig.ToolAzureAddr;
            int port;
            HttpListener listener = StartIpServer(out port);
            try
            {
                GlobalInI.ProxyModeDefault = "Api";
                ServiceConfig.ToolAzureAddr = "http://127.0.0.1:" + port;
                GlobalVariableEx.CurrentBidsection = new ToolBidSectionInfoDto { bidSectionID = sectionId, IsSecondBid = 0 };
                GlobalVariableEx.CurrentUser = new UserInfoModel { Companyid = "C-001" };
                Directory.CreateDirectory(chapterDir);
                XMLHelp.SaveToXML(Path.Combine(sectionDir, "ProjectInfo.xml"), GlobalVariableEx.CurrentBidsection);
                XMLHelp.SaveToXML(Path.Combine(sectionDir, "SysNodes.xml"), new List<SystemNodeVM>
                {
                    new SystemNodeVM { ID = "n1", SysNodeName = "文件编辑", NodeType = 27, Level = 1, SortNum = 1 },
                    new SystemNodeVM { ID = "n2", SysNodeName = "开标一览表", NodeType = 35, Level = 1, SortNum = 2 }
                });
                File.WriteAllText(Path.Combine(chapterDir, "第一章.doc"), "投标函");
                Directory.CreateDirectory(priceDir);
                File.WriteAllText(Path.Combine(priceDir, "报价文件.pdf"), "报价");

                // 保存（SaveTempFile 的压缩）
                string error = string.Empty;
                Assert.True(CommonHelperEx.CompressFileDirToLocal("", "", savePath, ref error, false));
                Assert.True(File.Exists(savePath));

                // 导入（ImportBidFile 的解析），先清空工作目录
                Directory.Delete(sectionDir, true);
                Directory.CreateDirectory(sectionDir);
                ucMain main = Uninitialized<ucMain>();
                MethodInfo analysis = typeof(ucMain).GetMethod("AnalysisBidFile", BindingFlags.NonPublic | BindingFlags.Instance);
                BackgroundWorker bgw = new BackgroundWorker { WorkerReportsProgress = true };
                object[] args = { savePath, bgw, null, false };
                analysis.Invoke(main, args);

                Assert.True((bool)args[3]);
                Assert.Equal("投标函", File.ReadAllText(Path.Combine(chapterDir, "第一章.doc")));
                Assert.Equal("报价", File.ReadAllText(Path.Combine(priceDir, "报价文件.pdf")));
                Assert.True(File.Exists(Path.Combine(sectionDir, "SysNodes.xml")));
                Assert.True(File.Exists(Path.Combine(sectionDir, "BidInfo.xml")));
            }
            finally
            {
                listener.Stop();
                GlobalInI.ProxyModeDefault = savedMode;
                ServiceConfig.ToolAzureAddr = savedAddr;
                File.Delete(savePath);
                if (Directory.Exists(sectionDir))
                {
                    Directory.Delete(sectionDir, true);
                }
                GlobalVariableEx.CurrentBidsection = null;
                GlobalVariableEx.CurrentUser = null;
            }
        }

        [Fact]
        public void BzcTempPackageIsNotReportedSavedWhenTheTargetFolderIsMissing()
        {
            string sectionId = "wsa-" + Guid.NewGuid().ToString("N");
            string sectionDir = Path.Combine(GlobalVariableEx.DocumentTemp, sectionId);
            string savePath = Path.Combine(Path.GetTempPath(), "wsa-missing-" + Guid.NewGuid().ToString("N"), "bid.bzcTemp");
            string savedMode = GlobalInI.ProxyModeDefault;
            string savedAddr = ServiceConfig.ToolAzureAddr;
            int port;
            HttpListener listener = StartIpServer(out port);
            try
            {
                GlobalInI.ProxyModeDefault = "Api";
                ServiceConfig.ToolAzureAddr = "http://127.0.0.1:" + port;
                GlobalVariableEx.CurrentBidsection = new ToolBidSectionInfoDto { bidSectionID = sectionId, IsSecondBid = 0 };
                GlobalVariableEx.CurrentUser = new UserInfoModel { Companyid = "C-001" };
                Directory.CreateDirectory(sectionDir);
                XMLHelp.SaveToXML(Path.Combine(sectionDir, "ProjectInfo.xml"), GlobalVariableEx.CurrentBidsection);
                string error = string.Empty;

                Assert.False(CommonHelperEx.CompressFileDirToLocal("", "", savePath, ref error, false));
                Assert.False(File.Exists(savePath));
            }
            finally
            {
                listener.Stop();
                GlobalInI.ProxyModeDefault = savedMode;
                ServiceConfig.ToolAzureAddr = savedAddr;
                if (Directory.Exists(sectionDir))
                {
                    Directory.Delete(sectionDir, true);
                }
                GlobalVariableEx.CurrentBidsection = null;
                GlobalVariableEx.CurrentUser = null;
            }
        }

        /// <summary>
        /// 开标前重开已递交投标文件的工作区：按递交情况更新步骤（UpdateNodeStateByBidStatus）后，远程开标仍是当前步骤，
        /// 远程开标与询标都不算完成
        /// </summary>
        [Fact]
        public void ReopeningAnUploadedBidBeforeTheOpeningStaysOnTheOpeningStep()
        {
            string sectionId = "wsa-" + Guid.NewGuid().ToString("N");
            string savedMode = GlobalInI.ProxyModeDefault;
            string savedAddr = ServiceConfig.ToolAzureAddr;
            int port;
            // 平台：本单位有一份未撤回的投标文件
            HttpListener listener = StartIpServer(out port, "[{\"IsRevert\":0}]");
            try
            {
                GlobalInI.ProxyModeDefault = "Api";
                ServiceConfig.ToolAzureAddr = "http://127.0.0.1:" + port;
                GlobalVariableEx.CurrentUser = new UserInfoModel { Companyid = "C-001" };
                GlobalVariableEx.CurrentProject = new BridaLin.Interface.Utility.TenderViewModel { BidSectionID = sectionId, BidStatus = "1" };
                GlobalVariableEx.CurrentBidsection = new ToolBidSectionInfoDto { bidSectionID = sectionId, EncryptType = 0, IsPrePart = "0" };
                GlobalVariableEx.bidOpenDate = CommonHelperEx.GetCurrentTime().AddDays(10);

                // 上传成功后的步骤：文件上传及以前完成，其后的远程开标、在线签到进行中
                ucMain main = Uninitialized<ucMain>();
                typeof(ucMain).GetMethod("InitSysNode", Private).Invoke(main, null);
                SystemNodeVM upload = GlobalVariableEx.lstSystemNode.Single(a => a.Level == 1 && a.NodeType == 30);
                typeof(ucMain).GetMethod("FinishNodeInInit", Private).Invoke(main, new object[] { upload });
                CommonHelperEx.FinishSysNode(upload);
                ucNodePage page = new ucNodePage(GlobalVariableEx.lstSystemNode.Where(a => a.Level == 1).ToList());
                List<string> clicked = new List<string>();
                page.ClickEvent += (s, e) => clicked.Add(((SystemNodeVM)((UINode)s).Tag).SysNodeName);
                Panel panelNodes = new Panel();
                panelNodes.Controls.Add(page);
                typeof(ucMain).GetField("nodePage", Private).SetValue(main, page);
                typeof(ucMain).GetField("panelNodes", Private).SetValue(main, panelNodes);
                typeof(ucMain).GetField("plButtonList", Private).SetValue(main, new Panel());

                typeof(ucMain).GetMethod("UpdateNodeStateByBidStatus", Private).Invoke(main, null);

                Assert.Equal(new[] { "远程开标" }, clicked.ToArray());
                Assert.Equal(1, GlobalVariableEx.lstSystemNode.Single(a => a.SysNodeName == "远程开标").SysNodeState);
                Assert.Equal(0, GlobalVariableEx.lstSystemNode.Single(a => a.SysNodeName == "询标").SysNodeState);
            }
            finally
            {
                listener.Stop();
                GlobalInI.ProxyModeDefault = savedMode;
                ServiceConfig.ToolAzureAddr = savedAddr;
                if (Directory.Exists(Path.Combine(GlobalVariableEx.DocumentTemp, sectionId)))
                {
                    Directory.Delete(Path.Combine(GlobalVariableEx.DocumentTemp, sectionId), true);
                }
                GlobalVariableEx.CurrentBidsection = null;
                GlobalVariableEx.CurrentProject = null;
                GlobalVariableEx.CurrentUser = null;
            }
        }

        /// <summary>
        /// 打开已上传投标文件的项目（IsUploadFile 为 true）后回到项目列表、再进入未上传的项目：载入时点开的文件编辑步骤
        /// 与初次启动时一样显示“开标一览表”按钮
        /// </summary>
        [Fact]
        public void ProjectOpenedAfterAnUploadedOneShowsTheButtonOfItsFirstStep()
        {
            string sectionId = "wsa-" + Guid.NewGuid().ToString("N");
            GlobalVariableEx.CurrentUser = new UserInfoModel { Companyid = "C-001" };
            GlobalVariableEx.CurrentProject = new BridaLin.Interface.Utility.TenderViewModel { BidSectionID = sectionId, BidStatus = "0" };
            GlobalVariableEx.CurrentBidsection = new ToolBidSectionInfoDto { bidSectionID = sectionId, EncryptType = 0, IsPrePart = "0" };
            GlobalVariableEx.bidOpenDate = CommonHelperEx.GetCurrentTime().AddDays(10);
            GlobalVariableEx.IsUploadFile = true;
            frmHone home = new frmHone();
            try
            {
                typeof(frmHone).GetMethod("ShowWorkspace", Private).Invoke(home, null);
                // 显示着的主窗体里，工作区建好窗口时载入（ucMain_Load）；此处窗体未显示，直接载入
                ucMain main = ((Panel)typeof(frmHone).GetField("host", Private).GetValue(home)).Controls.OfType<ucMain>().Single();
                typeof(ucMain).GetMethod("ucMain_Load", Private).Invoke(main, new object[] { main, EventArgs.Empty });
                Panel buttons = (Panel)typeof(ucMain).GetField("plButtonList", Private).GetValue(main);
                Assert.Contains(buttons.Controls[0].Controls.Cast<System.Windows.Forms.Control>().SelectMany(c => c.Controls.Cast<System.Windows.Forms.Control>()), c => c.Text == "开标一览表");
                Assert.True(File.Exists(Path.Combine(GlobalVariableEx.DocumentTemp, sectionId, "SysNodes.xml")));
            }
            finally
            {
                home.Dispose();
                if (Directory.Exists(Path.Combine(GlobalVariableEx.DocumentTemp, sectionId)))
                {
                    Directory.Delete(Path.Combine(GlobalVariableEx.DocumentTemp, sectionId), true);
                }
                GlobalVariableEx.CurrentBidsection = null;
                GlobalVariableEx.CurrentProject = null;
                GlobalVariableEx.CurrentUser = null;
            }
        }

        /// <summary>
        /// 开标前打开远程开标页（平台尚无签到、解密、检查记录）：文件上传完成，在线签到、投标人解密、查看开标结果进行中，
        /// 远程开标不算完成
        /// </summary>
        [Fact]
        public void OpeningPageBeforeTheOpeningTimeStartsItsStepsAfterTheUpload()
        {
            string sectionId = "wsa-" + Guid.NewGuid().ToString("N");
            string savedMode = GlobalInI.ProxyModeDefault;
            string savedAddr = ServiceConfig.ToolAzureAddr;
            int port;
            HttpListener listener = StartIpServer(out port, "[]");
            try
            {
                GlobalInI.ProxyModeDefault = "Api";
                ServiceConfig.ToolAzureAddr = "http://127.0.0.1:" + port;
                GlobalVariableEx.CurrentUser = new UserInfoModel { Companyid = "C-001" };
                GlobalVariableEx.CurrentBidsection = new ToolBidSectionInfoDto { bidSectionID = sectionId, EncryptType = 0, IsPrePart = "0" };
                GlobalVariableEx.bidOpenDate = CommonHelperEx.GetCurrentTime().AddDays(10);
                typeof(ucMain).GetMethod("InitSysNode", Private).Invoke(Uninitialized<ucMain>(), null);
                ucNewOpenBidCtrl ctrl = Uninitialized<ucNewOpenBidCtrl>();
                typeof(ucNewOpenBidCtrl).GetField("ucOpenBid1", Private).SetValue(ctrl, new ucNewOpenBid());

                typeof(ucNewOpenBidCtrl).GetMethod("UpdateOneStageNode", Private).Invoke(ctrl, null);

                Assert.Equal(2, GlobalVariableEx.lstSystemNode.Single(a => a.SysNodeName == "文件上传").SysNodeState);
                Assert.Equal(new[] { 1, 1, 1 }, new[] { "在线签到", "投标人解密", "查看开标结果" }
                    .Select(n => GlobalVariableEx.lstSystemNode.Single(a => a.SysNodeName == n).SysNodeState).ToArray());
                Assert.Equal(1, GlobalVariableEx.lstSystemNode.Single(a => a.SysNodeName == "远程开标").SysNodeState);
            }
            finally
            {
                listener.Stop();
                GlobalInI.ProxyModeDefault = savedMode;
                ServiceConfig.ToolAzureAddr = savedAddr;
                GlobalVariableEx.CurrentBidsection = null;
                GlobalVariableEx.CurrentUser = null;
            }
        }

        /// <summary>
        /// 两阶段标段的投标人确认过技术标与商务标开标结果后再打开远程开标页：商务标文件解密与查看商务标结果都算完成
        /// </summary>
        [Fact]
        public void TwoStageOpeningPageAfterBothChecksFinishesTheCommercialCheck()
        {
            string sectionId = "wsa-" + Guid.NewGuid().ToString("N");
            string savedMode = GlobalInI.ProxyModeDefault;
            string savedAddr = ServiceConfig.ToolAzureAddr;
            int port;
            HttpListener listener = StartIpServer(out port, "[{\"OpenBidType\":6},{\"OpenBidType\":7}]");
            try
            {
                GlobalInI.ProxyModeDefault = "Api";
                ServiceConfig.ToolAzureAddr = "http://127.0.0.1:" + port;
                GlobalVariableEx.CurrentUser = new UserInfoModel { Companyid = "C-001" };
                GlobalVariableEx.CurrentBidsection = new ToolBidSectionInfoDto { bidSectionID = sectionId, EncryptType = 0, IsPrePart = "0", IsSecondBid = 1 };
                typeof(ucMain).GetMethod("InitSysNode", Private).Invoke(Uninitialized<ucMain>(), null);
                ucNewOpenBidCtrl ctrl = Uninitialized<ucNewOpenBidCtrl>();
                typeof(ucNewOpenBidCtrl).GetField("ucOpenBid1", Private).SetValue(ctrl, new ucNewOpenBid());

                typeof(ucNewOpenBidCtrl).GetMethod("UpdateTwoStageNode", Private).Invoke(ctrl, null);

                Assert.Equal(new[] { 2, 2 }, new[] { "商务标文件解密", "查看商务标结果" }
                    .Select(n => GlobalVariableEx.lstSystemNode.Single(a => a.SysNodeName == n).SysNodeState).ToArray());
            }
            finally
            {
                listener.Stop();
                GlobalInI.ProxyModeDefault = savedMode;
                ServiceConfig.ToolAzureAddr = savedAddr;
                GlobalVariableEx.CurrentBidsection = null;
                GlobalVariableEx.CurrentUser = null;
            }
        }
    }
}
