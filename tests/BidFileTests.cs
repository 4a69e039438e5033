using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using System.Windows.Forms;
using AxXSPDFComSDKEpLib;
using BridaLin.Base.Utility;
using BridaLin.BidMaker.UI;
using BridaLin.BidMaker.UI.Ctls;
using BridaLin.BidMaker.UI.NewStyleBidTool;
using BridaLin.BidMaker.UI.UserControls;
using BridaLin.Common.Utility;
using BridaLin.Model;
using BridaLin.Model.Word;
using BridaLin.ServiceLib.Utility;
using BridaLin.ViewModel;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using VELTATEC.Model.Synchronous;
using Xunit;
using static BridaLin.Tests.TestHelpers;

namespace BridaLin.Tests
{
    /// <summary>
    /// 投标工作区：开标一览表的填写值（OpenListResult.xml）、按 BidFileList.xml 合并投标文件 PDF 与评标办法索引的页码检查
    /// （改 GlobalVariableEx.CurrentBidsection，与其他改全局状态的测试同在一个集合里依次运行）
    /// </summary>
    [Collection("config.txt")]
    public class BidFileTests
    {
        private static object CallPrivate(Type type, object target, string name, Type[] types, params object[] args)
        {
            MethodInfo method = type.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance, null, types, null);
            return method.Invoke(target, args);
        }

        [Fact]
        public void OpenListValuesAreWrittenToOpenListResultXmlAndReadBackByTheCheck()
        {
            string sectionId = "wsb-" + Guid.NewGuid().ToString("N");
            GlobalVariableEx.CurrentBidsection = new ToolBidSectionInfoDto { bidSectionID = sectionId, IsSecondBid = 0 };
            string dir = Path.Combine(GlobalVariableEx.DocumentTemp, sectionId, "BidFilesCreate", "BasicBid");
            Directory.CreateDirectory(dir);
            try
            {
                OpeningList openList = new OpeningList
                {
                    BidItems = new List<BidItem>
                    {
                        new BidItem { FieldID = "f1", FieldName = "投标报价", FieldType = FieldType.Report, AnnounceType = AnnounceType.Basic, SortNum = 1 },
                        new BidItem { FieldID = "f2", FieldName = "工期", FieldType = FieldType.ProDays, AnnounceType = AnnounceType.Basic, SortNum = 2 }
                    }
                };
                XMLHelp.SaveToXML(Path.Combine(dir, "OpenList.xml"), openList);
                Type[] types = { typeof(string), typeof(OpenListResultVM) };

                // 逐项填写；同一开标项再填一次是替换，不是追加
                Assert.True((bool)CallPrivate(typeof(ucOpenList), null, "SaveResult", types, dir, new OpenListResultVM { RealFieldID = "f1", FieldID = "投标报价", Value = "1200.5" }));
                Assert.True((bool)CallPrivate(typeof(ucOpenList), null, "SaveResult", types, dir, new OpenListResultVM { RealFieldID = "f2", FieldID = "工期", Value = "90" }));
                Assert.True((bool)CallPrivate(typeof(ucOpenList), null, "SaveResult", types, dir, new OpenListResultVM { RealFieldID = "f1", FieldID = "投标报价", Value = "1300" }));

                List<OpenListResultVM> saved = XMLHelp.LoadFromXml<List<OpenListResultVM>>(Path.Combine(dir, "OpenListResult.xml"));
                Assert.Equal(2, saved.Count);
                Assert.Equal("1300", saved.Single(r => r.RealFieldID == "f1").Value);

                // 下一步前的检查读回这些值：报价与工期都是数字，检查通过
                List<BidItemValue> values = new List<BidItemValue>();
                Assert.True(Uninitialized<ucOpenListIndex>().GetOpenListResult(values));
                Assert.Equal(new[] { "f1:1300", "f2:90" }, values.Select(v => v.OpenBidItem.FieldID + ":" + v.Value).ToArray());

                // 开标项目录不存在时不写文件
                string missing = Path.Combine(dir, "missing");
                Assert.False((bool)CallPrivate(typeof(ucOpenList), null, "SaveResult", types, missing, new OpenListResultVM { RealFieldID = "f1", Value = "1" }));
                Assert.False(File.Exists(Path.Combine(missing, "OpenListResult.xml")));
            }
            finally
            {
                GlobalVariableEx.CurrentBidsection = null;
                Directory.Delete(Path.Combine(GlobalVariableEx.DocumentTemp, sectionId), true);
            }
        }

        [Fact]
        public void BidPdfIsMergedFromThePdfEntriesOfBidFileListXml()
        {
            string dir = Path.Combine(Path.GetTempPath(), "wsb-merge-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string a = MakePdf(Path.Combine(dir, "a.pdf"), 2);
                string b = MakePdf(Path.Combine(dir, "b.pdf"), 1);
                BidFileList list = new BidFileList
                {
                    lstBidFileAttr = new List<BidFileAttr>
                    {
                        new BidFileAttr { FileName = "投标函", FilePath = a },
                        new BidFileAttr { FileName = "说明", FilePath = Path.Combine(dir, "说明.docx") },
                        new BidFileAttr { FileName = "商务部分", FilePath = b }
                    }
                };
                XMLHelp.SaveToXML(Path.Combine(dir, "BidFileList.xml"), list);
                string output = Path.Combine(dir, "out", "投标文件.pdf");
                Directory.CreateDirectory(Path.GetDirectoryName(output));
                Type[] types = { typeof(string), typeof(string), typeof(string) };
                ucNewSignBidFileEx control = Uninitialized<ucNewSignBidFileEx>();

                Assert.True((bool)CallPrivate(typeof(ucNewSignBidFileEx), control, "MergeBidFile", types, dir, "", output));
                using (PdfDocument merged = PdfReader.Open(output, PdfDocumentOpenMode.Import))
                {
                    Assert.Equal(3, merged.PageCount);
                }

                // 没有 BidFileList.xml 的目录不合并
                string empty = Path.Combine(dir, "empty");
                Directory.CreateDirectory(empty);
                string output2 = Path.Combine(dir, "out", "空.pdf");
                Assert.False((bool)CallPrivate(typeof(ucNewSignBidFileEx), control, "MergeBidFile", types, empty, "", output2));
                Assert.False(File.Exists(output2));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// BidFileList.xml 只列一个 PDF 而它不在磁盘上：两种合并都不算成功，也不留下输出
        /// （否则生成步骤报成功，投标文件 PDF 却不存在）
        /// </summary>
        [Fact]
        public void BidPdfIsNotReportedMergedWhenItsOnlyListedPdfIsMissing()
        {
            string dir = Path.Combine(Path.GetTempPath(), "wsb-merge1-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                BidFileList list = new BidFileList
                {
                    lstBidFileAttr = new List<BidFileAttr>
                    {
                        new BidFileAttr { FileName = "投标函", FilePath = Path.Combine(dir, "投标函.pdf") }
                    }
                };
                XMLHelp.SaveToXML(Path.Combine(dir, "BidFileList.xml"), list);
                string output = Path.Combine(dir, "投标文件.pdf");
                ucNewSignBidFileEx control = Uninitialized<ucNewSignBidFileEx>();

                // 一阶段与商务标：直接写到输出路径
                Assert.False((bool)CallPrivate(typeof(ucNewSignBidFileEx), control, "MergeBidFile",
                    new[] { typeof(string), typeof(string), typeof(string) }, dir, "", output));
                Assert.False(File.Exists(output));

                // 技术标：先写到临时文件，再由 Create 复制
                object[] args = { dir, null };
                Assert.False((bool)CallPrivate(typeof(ucNewSignBidFileEx), control, "MergeBidFile",
                    new[] { typeof(string), typeof(string).MakeByRefType() }, args));
                Assert.False(File.Exists((string)args[1]));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// 导入面板刷新（RefreshGraphics，改开标一览表或重新编制后由上级调用）后，已导入的行仍是工作列表，
        /// 下一次保存（每次导入、删除都以 SaveBidFileAtrr 结束）不会把 BidFileList.xml 里原有的行丢掉
        /// </summary>
        [Fact]
        public void RefreshedImportPanelKeepsTheImportedRowsForTheNextSave()
        {
            string sectionId = "wsb-" + Guid.NewGuid().ToString("N");
            GlobalVariableEx.CurrentBidsection = new ToolBidSectionInfoDto { bidSectionID = sectionId, IsSecondBid = 0 };
            string dir = Path.Combine(GlobalVariableEx.DocumentTemp, sectionId, "BidFiles", "OneStageSection");
            Directory.CreateDirectory(dir);
            string listPath = Path.Combine(dir, "BidFileList.xml");
            try
            {
                BidFileList list = new BidFileList
                {
                    lstBidFileAttr = new List<BidFileAttr>
                    {
                        new BidFileAttr { BidFileID = "A", FileName = "投标文件（商务技术）", FilePath = Path.Combine(dir, "投标文件（商务技术）.pdf"), SortNumber = 1 },
                        new BidFileAttr { BidFileID = "B", FileName = "附件", FilePath = Path.Combine(dir, "附件.pdf"), SortNumber = 2 }
                    }
                };
                XMLHelp.SaveToXML(listPath, list);
                using (ucImportFile panel = new ucImportFile())
                {
                    panel.SetImportFileType(EmBidFileType.BidFile);
                    panel.RefreshGraphics();
                    CallPrivate(typeof(ucImportFile), panel, "SaveBidFileAtrr", new[] { typeof(List<BidFileAttr>), typeof(bool) }, null, true);
                }
                Assert.Equal(new[] { "A", "B" }, XMLHelp.LoadFromXml<BidFileList>(listPath).lstBidFileAttr.Select(a => a.BidFileID).ToArray());
            }
            finally
            {
                GlobalVariableEx.CurrentBidsection = null;
                Directory.Delete(Path.Combine(GlobalVariableEx.DocumentTemp, sectionId), true);
            }
        }

        /// <summary>
        /// 分项报价表面板里重新上传已导入的分项报价表（第一行）：走分项报价表导入（先向平台取校验服务地址），
        /// 不走投标文件的 Word/PDF 导入（后者在未选标段时先提示“未选择项目”）
        /// </summary>
        [Fact]
        public void ReUploadOfTheItemizedQuoteRowTakesTheSpreadsheetImport()
        {
            string sectionId = "wsb-" + Guid.NewGuid().ToString("N");
            GlobalVariableEx.CurrentBidsection = new ToolBidSectionInfoDto { bidSectionID = sectionId, IsSecondBid = 0 };
            FieldInfo editable = typeof(ucImportFile).Assembly.GetType("BridaLin.BidMaker.UI.Program").GetField("IsImportEditable");
            object savedEditable = editable.GetValue(null);
            string savedMode = GlobalInI.ProxyModeDefault;
            string savedAddr = ServiceConfig.ToolAzureAddr;
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            List<string> tips = new List<string>();
            Timer closer = new Timer { Interval = 200 };
            closer.Tick += (s, e) =>
            {
                foreach (MessageForm form in Application.OpenForms.OfType<MessageForm>().ToList())
                {
                    tips.Add(((Label)typeof(MessageForm).GetField("lblMessage", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Text);
                    form.Close();
                }
            };
            using (HttpListener listener = new HttpListener())
            using (Form page = new Form())
            {
                // 平台没有配置“分项报价表Api地址”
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
                        catch (HttpListenerException)
                        {
                            return;
                        }
                        byte[] answer = System.Text.Encoding.UTF8.GetBytes("null");
                        ctx.Response.ContentType = "application/json";
                        ctx.Response.OutputStream.Write(answer, 0, answer.Length);
                        ctx.Response.Close();
                    }
                });
                try
                {
                    GlobalInI.ProxyModeDefault = "Api";
                    ServiceConfig.ToolAzureAddr = "http://127.0.0.1:" + port;
                    ucImportFile panel = new ucImportFile();
                    panel.SetImportFileType(EmBidFileType.ItemizedQuoteBidFile);
                    page.Controls.Add(panel);
                    page.Show();
                    editable.SetValue(null, true);
                    DevExpress.XtraGrid.GridControl grid = (DevExpress.XtraGrid.GridControl)typeof(ucImportFile).GetField("gridControl1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(panel);
                    grid.DataSource = new List<BidFileAttr> { new BidFileAttr { BidFileID = "Q", FileName = "投标文件（分项报价）", FilePath = "投标文件（分项报价）.xlsx", FileType = (int)EmBidFileType.ItemizedQuoteBidFile } };
                    ((DevExpress.XtraGrid.Views.Grid.GridView)grid.MainView).FocusedRowHandle = 0;
                    GlobalVariableEx.CurrentBidsection = null;
                    closer.Start();

                    CallPrivate(typeof(ucImportFile), panel, "RepositoryItemHyperLinkEditReUpload_Click", new[] { typeof(object), typeof(EventArgs) }, null, EventArgs.Empty);

                    Assert.Equal(new[] { "获取分项报价表Api地址失败！" }, tips.ToArray());
                }
                finally
                {
                    closer.Stop();
                    closer.Dispose();
                    editable.SetValue(null, savedEditable);
                    GlobalInI.ProxyModeDefault = savedMode;
                    ServiceConfig.ToolAzureAddr = savedAddr;
                    GlobalVariableEx.CurrentBidsection = null;
                    listener.Stop();
                }
            }
        }

        [Fact]
        public void EvalMethodCriteriaOfTheFirstSeedSectionMustBeBoundToPagesBeforeTheCheckPasses()
        {
            string sectionId = "wsb-" + Guid.NewGuid().ToString("N");
            GlobalVariableEx.CurrentBidsection = new ToolBidSectionInfoDto { bidSectionID = sectionId, IsSecondBid = 0 };
            GlobalVariableEx.CurrentUser = new UserInfoModel { Companyid = "C1" };
            string dir = Path.Combine(GlobalVariableEx.DocumentTemp, sectionId);
            string repo = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(repo, "stubs", "ApiServer", "tender")))
            {
                repo = Path.GetDirectoryName(repo.TrimEnd(Path.DirectorySeparatorChar));
            }
            Directory.CreateDirectory(dir);
            try
            {
                // 种子第一个标段的招标文件包所带的评标办法（评标办法索引 ucBindEvalMethod 读它）
                File.Copy(Path.Combine(repo, "stubs", "ApiServer", "tender", "f0e1d2c3-b4a5-4968-97a6-6d7e8f9a0b65", "EvalMethod.xml"), Path.Combine(dir, "EvalMethod.xml"));
                ucBindEvalMethod uc = new ucBindEvalMethod();
                uc.GetEvalStepList();
                List<EvalItemBindPageVM> binds = (List<EvalItemBindPageVM>)typeof(ucBindEvalMethod).GetField("lstEvalItemBind", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(uc);

                // 未绑定页码时检查不通过；每个评审项绑定页码（如页码编辑所存）后通过
                Assert.False(uc.CheckBindEvalMethod().Item1);
                Assert.NotEmpty(binds);
                binds.ForEach(b => b.lstBindPages = new List<BindPagePointVM> { new BindPagePointVM { ItemID = b.ItemID, PageFrom = 1, PageTo = 1 } });
                XMLHelp.SaveToXML(Path.Combine(dir, "EvalItemBind.xml"), binds);
                Assert.True(uc.CheckBindEvalMethod().Item1);

                // 已存的绑定缺一个评审项（存后评标办法又加了评审项）：检查报告未索引
                XMLHelp.SaveToXML(Path.Combine(dir, "EvalItemBind.xml"), binds.Skip(1).ToList());
                uc = new ucBindEvalMethod();
                uc.GetEvalStepList();
                Assert.Equal(Tuple.Create(false, "还有评审项未增加索引"), uc.CheckBindEvalMethod());
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void PrintOpensTheGeneratedBidInTheViewer()
        {
            string sectionId = "wsb-" + Guid.NewGuid().ToString("N");
            GlobalVariableEx.CurrentBidsection = new ToolBidSectionInfoDto { bidSectionID = sectionId, IsSecondBid = 0 };
            string dir = Path.Combine(GlobalVariableEx.DocumentTemp, sectionId, "BidFilesCreate", "BasicBid");
            Directory.CreateDirectory(dir);
            // 生成步骤（ucNewSignBidFileEx.Create）写出的投标文件
            string bid = MakePdf(Path.Combine(dir, "投标文件.pdf"), 1);
            Panel panelContent = new Panel();
            panelContent.CreateControl();
            try
            {
                ucMain main = Uninitialized<ucMain>();
                typeof(ucMain).GetField("panelContent", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(main, panelContent);

                CallPrivate(typeof(ucMain), main, "btnPrint_Click", new[] { typeof(object), typeof(EventArgs) }, null, EventArgs.Empty);

                ucNewPdfView view = panelContent.Controls.OfType<ucNewPdfView>().Single();
                AxActiveX viewer = (AxActiveX)typeof(ucNewPdfView).GetField("AxHWPostil1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);
                Assert.Equal(bid, viewer.GetFilePath());
            }
            finally
            {
                panelContent.Dispose();
                GlobalVariableEx.CurrentBidsection = null;
                Directory.Delete(Path.Combine(GlobalVariableEx.DocumentTemp, sectionId), true);
            }
        }

        private static string MakePdf(string path, int pages)
        {
            using (PdfDocument doc = new PdfDocument())
            {
                for (int i = 0; i < pages; i++)
                {
                    doc.AddPage();
                }
                doc.Save(path);
            }
            return path;
        }
    }
}
