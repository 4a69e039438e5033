using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using BridaLin.BidMaker.UI;
using BridaLin.BidMaker.UI.NewStyleBidTool;
using BridaLin.BidMaker.UI.UserControls;
using BridaLin.Common.Utility;
using BridaLin.IBLL;
using BridaLin.Interface.Utility;
using BridaLin.Model;
using BridaLin.Proxy.Utility;
using BridaLin.QueryDTO;
using BridaLin.ServiceLib.Utility;
using BridaLin.ViewModel;
using CertificateLib;
using Dapper;
using Maticsoft.DBUtility;
using VELTATEC.Model.Synchronous;
using Xunit;
using static BridaLin.Tests.TestHelpers;

namespace BridaLin.Tests
{
    /// <summary>
    /// 开标与开标后：投标人解密已递交的投标文件（对的与错的证书口令）；竞价报价在确认截止时间前确认、过后被拒；CA 标段的开标一览表报价平台导入失败时不报成功；询标回复时间重新取列表后仍在
    /// （Local 模式：BLL → DAL → MariaDB）
    /// </summary>
    [Collection("config.txt")]
    public class OpeningTests
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        [Fact]
        public void UploadedBidIsDecryptedWithTheRightKeyAndNotWithAWrongOne()
        {
            string savedMode = GlobalInI.ProxyModeDefault;
            string sectionId = Guid.NewGuid().ToString();
            string bidderId = Guid.NewGuid().ToString();
            GlobalInI.ProxyModeDefault = null;
            GlobalVariableEx.CurrentDateTime = DateTime.Now;
            GlobalVariableEx.DurationSeconds = 0;
            GlobalVariableEx.CurrentUser = new UserInfoModel { Companyid = bidderId, UserCompany = "测试投标单位", UserName = "bidder", UserId = Guid.NewGuid().ToString() };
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
            File.WriteAllText(Path.Combine(source, "BidInfo.xml"), "<BidInfo />");
            try
            {
                // 证书锁：stubs/CaKey 的软件证书，加密用途，PIN 123456
                CertificateCollectionX certificates = new CertificateCollectionXClass { CryptoInterface = 3, CF_KeyUsage = 16 };
                Assert.Equal(1, certificates.Load());
                Assert.Equal(0, certificates.VerifyUserPin("123456"));
                CertificateX certificateX = certificates.GetAt(0);

                // 递交：ucUploadFile 加密投标文件（随机口令经证书公钥做成数字信封），上传记录如 ucUploadFile.SaveDB 所存
                ucUploadFile upload = Uninitialized<ucUploadFile>();
                typeof(ucUploadFile).GetField("certificateX", Private).SetValue(upload, certificateX);
                object[] args = { GlobalVariableEx.DocumentEncrypt, "SN", "", "", "" };
                Assert.True((bool)typeof(ucUploadFile).GetMethod("EncryptFileList", Private).Invoke(upload, args), (string)args[3]);
                string envelope = (string)args[2];
                string encryptedPdf = Directory.GetFiles(GlobalVariableEx.DocumentEncrypt, "投标文件.pdf", SearchOption.AllDirectories).Single();

                string keyId = Guid.NewGuid().ToString();
                string attId = Guid.NewGuid().ToString();
                string relationId = Guid.NewGuid().ToString();
                IBidFileKeysBLL bll = ContractMrg.CreateProxy<IBidFileKeysBLL>();
                Assert.True(bll.InsertBidderAttachment(new BidderAttachDto
                {
                    attachmentVM = new AttachmentVM { ID = attId, AttRelaID = Guid.NewGuid().ToString(), AttFileName = "投标文件.bzc", SectionSourceID = sectionId, AttFileType = (int)AttFileType.BidFile, FileTitle = "投标文件", Creater = bidderId },
                    AttachmentRelation = new BidderAttachmentRelationVM { ID = relationId, AttID = attId, BidFileID = keyId, IsBidderDecrypt = 0, IsRevert = 0, IsImportSuccess = 0, UploadTime = DateTime.Now, BidderID = bidderId },
                    bidFileKeysVM = new BidFileKeysVM { ID = keyId, BidderID = bidderId, SectionSourceID = sectionId, UploadTime = DateTime.Now, BidderEncrypKey = envelope, AttachID = attId, TenderEncrypKey = GlobalVariableEx.CurrentBidsection.TenderKey, IsRevert = 0 }
                }));
                BidFileKeysDto bidKey = new BidFileKeysDto { ID = keyId, RelationID = relationId, AttachID = attId, BidderID = bidderId, SectionSourceID = sectionId, BidderEncrypKey = envelope, IsBidderDecrypt = 0, IsRevert = 0 };

                // 解密（ucNewDecrypt.UseCADecryptFile 的步骤）：错的 PIN 打不开私钥，解不出口令，文件也打不开
                ucNewDecrypt decrypt = Uninitialized<ucNewDecrypt>();
                Assert.NotEqual(0, certificates.VerifyUserPin("654321"));
                Assert.Equal(string.Empty, certificateX.PrivateDecrypt(envelope));
                string tenderKey = FileHelp.Decrypt(GlobalVariableEx.CurrentBidsection.TenderKey, GlobalInI.FileKeyPara);
                Assert.ThrowsAny<CryptographicException>(() => DecryptFile(encryptedPdf, FileHelp.Encrypt("654321", GlobalInI.FileKeyPara) + tenderKey));

                // 对的 PIN：解出口令，经 BidFileKeys 记为解密成功，口令还原递交的文件
                Assert.Equal(0, certificates.VerifyUserPin("123456"));
                string key = Encoding.UTF8.GetString(Convert.FromBase64String(certificateX.PrivateDecrypt(envelope)));
                BidderAttachmentRelationVM relationVM = (BidderAttachmentRelationVM)typeof(ucNewDecrypt).GetMethod("GetFileKeysVM", Private).Invoke(decrypt, new object[] { bidKey, true });
                relationVM.IsBidderDecrypt = (int)DecryptStatus.Success;
                relationVM.BidderDecryptKey = key;
                Assert.True(bll.BidderDecrypt(relationVM));
                Assert.Equal(pdf, DecryptFile(encryptedPdf, FileHelp.Encrypt(key, GlobalInI.FileKeyPara) + tenderKey));
            }
            finally
            {
                GlobalInI.ProxyModeDefault = savedMode;
                Directory.Delete(Path.Combine(GlobalVariableEx.DocumentTemp, sectionId), true);
                if (Directory.Exists(GlobalVariableEx.DocumentEncrypt))
                {
                    Directory.Delete(GlobalVariableEx.DocumentEncrypt, true);
                }
            }
        }

        [Fact]
        public void SignInFindsTheBidThatTheProgramUploaded()
        {
            string savedMode = GlobalInI.ProxyModeDefault;
            string sectionId = Guid.NewGuid().ToString();
            string bidderId = Guid.NewGuid().ToString();
            GlobalInI.ProxyModeDefault = null;
            using (IDbConnection conn = new DBHelper().OpenConnection())
            {
                conn.Execute("INSERT INTO tb_bidder (ID, Name) VALUES (@bidderId, '测试投标单位')", new { bidderId });
                conn.Execute("INSERT INTO tb_bidsection (BidSectionID, SectionSourceID, AuditType) VALUES (@sectionId, @sectionId, 2)", new { sectionId });
                conn.Execute("INSERT INTO tb_bidderrecord (RecordID, BidderID, BidSectionID, IsSign) VALUES (UUID(), @bidderId, @sectionId, 0)", new { bidderId, sectionId });
            }
            try
            {
                // 签到（ucNewSignin.btnSign_Click）取本单位的投标记录：尚未递交文件的投标人也在，只是未递交
                Assert.Equal(0, ContractMrg.CreateProxy<IProjectMangeBLL>().GetPublishBidder(new BidderDto { sectionsourceid = sectionId, bidderid = bidderId }).IsSubmitFile);

                // 递交：上传记录如 ucUploadFile.SaveDB 所存（给定的 INSERT 不写 tb_bidfilekeys.IsRevert）
                string keyId = Guid.NewGuid().ToString();
                string attId = Guid.NewGuid().ToString();
                Assert.True(ContractMrg.CreateProxy<IBidFileKeysBLL>().InsertBidderAttachment(new BidderAttachDto
                {
                    attachmentVM = new AttachmentVM { ID = attId, AttRelaID = Guid.NewGuid().ToString(), AttFileName = "投标文件.bzc", SectionSourceID = sectionId, AttFileType = (int)AttFileType.BidFile, FileTitle = "投标文件", Creater = bidderId },
                    AttachmentRelation = new BidderAttachmentRelationVM { ID = Guid.NewGuid().ToString(), AttID = attId, BidFileID = keyId, IsBidderDecrypt = 0, IsRevert = 0, IsImportSuccess = 0, UploadTime = DateTime.Now, BidderID = bidderId },
                    bidFileKeysVM = new BidFileKeysVM { ID = keyId, BidderID = bidderId, SectionSourceID = sectionId, UploadTime = DateTime.Now, AttachID = attId, IsRevert = 0, IsTwoStage = 0 }
                }));

                // 签到（ucNewSignin.btnSign_Click）先取本单位的递交记录，取不到即“开评标工具尚未同步此项目！”
                PublishBidder bidder = ContractMrg.CreateProxy<IProjectMangeBLL>().GetPublishBidder(new BidderDto { sectionsourceid = sectionId, bidderid = bidderId });
                Assert.NotNull(bidder);
                Assert.Equal(1, bidder.IsSubmitFile);
            }
            finally
            {
                GlobalInI.ProxyModeDefault = savedMode;
                using (IDbConnection conn = new DBHelper().OpenConnection())
                {
                    conn.Execute("DELETE FROM tb_bidderattachmentrelation WHERE BidFileID IN (SELECT ID FROM tb_bidfilekeys WHERE SectionSourceID = @sectionId)", new { sectionId });
                    conn.Execute("DELETE FROM tb_bidfilekeys WHERE SectionSourceID = @sectionId", new { sectionId });
                    conn.Execute("DELETE FROM tb_attachment WHERE SectionSourceID = @sectionId", new { sectionId });
                    conn.Execute("DELETE FROM tb_bidderrecord WHERE BidSectionID = @sectionId", new { sectionId });
                    conn.Execute("DELETE FROM tb_bidsection WHERE BidSectionID = @sectionId", new { sectionId });
                    conn.Execute("DELETE FROM tb_bidder WHERE ID = @bidderId", new { bidderId });
                }
            }
        }

        [Fact]
        public void DecryptPanelShowsTheOpeningNodeOfItsOwnSection()
        {
            string savedMode = GlobalInI.ProxyModeDefault;
            string sectionId = Guid.NewGuid().ToString();
            string otherId = Guid.NewGuid().ToString();
            GlobalInI.ProxyModeDefault = null;
            GlobalVariableEx.CurrentUser = new UserInfoModel { Companyid = Guid.NewGuid().ToString(), UserCompany = "测试投标单位", UserName = "bidder", UserId = Guid.NewGuid().ToString() };
            GlobalVariableEx.CurrentBidsection = new ToolBidSectionInfoDto { bidSectionID = sectionId, IsPrePart = "0", IsSecondBid = 0 };
            using (IDbConnection conn = new DBHelper().OpenConnection())
            {
                // 另一标段的开标已结束（先写入），本标段的开标未开始
                foreach (var s in new[] { new { id = otherId, state = 2 }, new { id = sectionId, state = 0 } })
                {
                    conn.Execute("INSERT INTO tb_bidsection (BidSectionID, SectionSourceID, AuditType) VALUES (@id, @id, 2)", s);
                    conn.Execute("INSERT INTO tb_systemnode (ID, BidSectionID, SysNodeName, NodeType, Level, SysNodeState) VALUES (UUID(), @id, '开标', 3, 1, @state)", s);
                }
            }
            try
            {
                using (ucNewDecrypt decrypt = new ucNewDecrypt((int)BridaLin.Model.Word.FlowState.Decrypt))
                {
                    typeof(ucNewDecrypt).GetMethod("ucDecrypt_Load", Private).Invoke(decrypt, new object[] { decrypt, EventArgs.Empty });
                    Assert.Equal("开标未开始", ((System.Windows.Forms.Label)typeof(ucNewDecrypt).GetField("lblOpenResult", Private).GetValue(decrypt)).Text);
                }
            }
            finally
            {
                GlobalInI.ProxyModeDefault = savedMode;
                using (IDbConnection conn = new DBHelper().OpenConnection())
                {
                    conn.Execute("DELETE FROM tb_systemnode WHERE BidSectionID IN @ids", new { ids = new[] { sectionId, otherId } });
                    conn.Execute("DELETE FROM tb_bidsection WHERE BidSectionID IN @ids", new { ids = new[] { sectionId, otherId } });
                }
            }
        }

        [Fact]
        public void BiddingPriceIsConfirmedBeforeTheConfirmDeadlineAndRefusedAfterIt()
        {
            string savedMode = GlobalInI.ProxyModeDefault;
            GlobalInI.ProxyModeDefault = null;
            GlobalVariableEx.CurrentDateTime = DateTime.Now;
            GlobalVariableEx.DurationSeconds = 0;
            string bidderId = Guid.NewGuid().ToString();
            GlobalVariableEx.CurrentUser = new UserInfoModel { Companyid = bidderId, UserCompany = "测试投标单位", UserName = "bidder", UserId = Guid.NewGuid().ToString() };
            IBiddingPriceBLL bll = ContractMrg.CreateProxy<IBiddingPriceBLL>();
            try
            {
                foreach (bool beforeDeadline in new[] { true, false })
                {
                    string sectionId = Guid.NewGuid().ToString();
                    GlobalVariableEx.CurrentBidsection = new ToolBidSectionInfoDto { bidSectionID = sectionId, IsSecondBid = 0 };
                    DateTime now = DateTime.Now;
                    Assert.True(bll.SaveBiddingRules(new BiddingRulesDto
                    {
                        BidSectionID = sectionId,
                        BiddingBeginTime = now.AddHours(-2),
                        BiddingDuration = 3600,
                        ConfirmStartTime = now.AddHours(-1),
                        ConfirmEndTime = beforeDeadline ? now.AddHours(1) : now.AddMinutes(-1),
                        Createtime = now
                    }));
                    Assert.True(bll.SaveBiddingConfirm(new BiddingConfirmDto { RecordId = Guid.NewGuid().ToString(), BidSectionID = sectionId, BidderId = bidderId, BidderName = "测试投标单位", IsConfirm = 0, CreateTime = now }));

                    frmConfirmResult confirm = Uninitialized<frmConfirmResult>();
                    typeof(frmConfirmResult).GetField("price", Private).SetValue(confirm, 98.5m);
                    string msg;
                    bool confirmed = confirm.ConfirmPrice("最终报价", out msg);

                    var records = bll.GetBiddingConfirmRecord(sectionId);
                    if (beforeDeadline)
                    {
                        Assert.True(confirmed, msg);
                        Assert.Contains(records, r => r.IsConfirm == 1 && r.PriceMoney == 98.5m);
                    }
                    else
                    {
                        Assert.False(confirmed);
                        Assert.Contains("截止时间", msg);
                        Assert.DoesNotContain(records, r => r.IsConfirm == 1);
                    }
                }
            }
            finally
            {
                GlobalInI.ProxyModeDefault = savedMode;
            }
        }

        [Fact]
        public void OpenListResultOfACaSectionIsNotReportedImportedWhenThePlatformImportFails()
        {
            string savedMode = GlobalInI.ProxyModeDefault;
            string savedAddr = ServiceConfig.ToolAzureAddr;
            string sectionId = Guid.NewGuid().ToString();
            GlobalInI.ProxyModeDefault = null;
            ServiceConfig.ToolAzureAddr = "http://127.0.0.1:1";
            try
            {
                BidSectionVM section = new BidSectionVM { BidSectionID = sectionId, IsUseCA = (int)IsUseCA.Used };
                SynchronousHelper helper = new SynchronousHelper();
                OpenListVM openList;
                Assert.True(helper.ImportOpenList("", section, out openList));

                // 平台（Api）连不上，本地库导入成功：结果仍是失败
                List<OpenListResultVM> results = new List<OpenListResultVM> { new OpenListResultVM { FieldID = "密封情况", Value = "完好" } };
                Assert.False(helper.ImportOpenListResult(results, section, Guid.NewGuid().ToString()));
            }
            finally
            {
                GlobalInI.ProxyModeDefault = savedMode;
                ServiceConfig.ToolAzureAddr = savedAddr;
                using (IDbConnection conn = new DBHelper().OpenConnection())
                {
                    conn.Execute("DELETE FROM tb_openlistresult WHERE BidSectionID = @sectionId", new { sectionId });
                    conn.Execute("DELETE FROM tb_openlistfield WHERE BidSectionID = @sectionId", new { sectionId });
                    conn.Execute("DELETE FROM tb_openlist WHERE BidSectionID = @sectionId", new { sectionId });
                }
            }
        }

        [Fact]
        public void ClarifyReplyTimeIsReadBackAfterReloadSoTheLetterIsNotAnsweredTwice()
        {
            string savedMode = GlobalInI.ProxyModeDefault;
            string sectionId = Guid.NewGuid().ToString();
            string file = Path.Combine(Path.GetTempPath(), sectionId + ".pdf");
            GlobalInI.ProxyModeDefault = null;
            GlobalVariableEx.CurrentUser = new UserInfoModel { Companyid = Guid.NewGuid().ToString(), UserCompany = "测试投标单位", UserName = "bidder", UserId = Guid.NewGuid().ToString() };
            GlobalVariableEx.CurrentBidsection = new ToolBidSectionInfoDto { bidSectionID = sectionId };
            File.WriteAllBytes(file, Encoding.UTF8.GetBytes("%PDF-1.4 询标回复"));
            using (IDbConnection conn = new DBHelper().OpenConnection())
            {
                conn.Execute("INSERT INTO tb_clarify (ID, BidSectionID, BidderName, Title, InqueryType, ReplyEndTime, CreateTime) VALUES (@id, @sectionId, '测试投标单位', '询标函', 2, NOW() + INTERVAL 1 DAY, NOW())", new { id = Guid.NewGuid().ToString(), sectionId });
            }
            try
            {
                ucInquiryCtrl inquiry = Uninitialized<ucInquiryCtrl>();
                DateTime sendTime = new DateTime(2026, 3, 2, 10, 30, 0);
                Assert.True(inquiry.SaveReply(inquiry.GetClarifyList().Single(), file, null, sendTime));

                // 重新取列表：回复时间仍在（Reply 据此拒绝重复回复）
                Assert.Equal(sendTime, inquiry.GetClarifyList().Single().ReplyDate);
            }
            finally
            {
                GlobalInI.ProxyModeDefault = savedMode;
                File.Delete(file);
                using (IDbConnection conn = new DBHelper().OpenConnection())
                {
                    conn.Execute("DELETE FROM tb_clarifyattach WHERE clarifyID IN (SELECT ID FROM tb_clarify WHERE BidSectionID = @sectionId)", new { sectionId });
                    conn.Execute("DELETE FROM tb_clarify WHERE BidSectionID = @sectionId", new { sectionId });
                }
            }
        }

        [Fact]
        public void RemotePresentationTimerShowsTheButtonWhenTheBidderIsInvited()
        {
            string savedMode = GlobalInI.ProxyModeDefault;
            string sectionId = Guid.NewGuid().ToString();
            string bidderId = Guid.NewGuid().ToString();
            GlobalInI.ProxyModeDefault = null;
            GlobalVariableEx.CurrentUser = new UserInfoModel { Companyid = bidderId, UserCompany = "测试投标单位", UserName = "bidder", UserId = Guid.NewGuid().ToString() };
            GlobalVariableEx.CurrentProject = new TenderViewModel { TendProjectNo = "RB-1", BidSectionNum = "RB-1-01", BidSectionID = sectionId };
            GlobalVariableEx.CurrentBidsection = new ToolBidSectionInfoDto { bidSectionID = sectionId, IsPrePart = "0", IsSecondBid = 0 };
            GlobalVariableEx.IsUploadFile = true;
            using (IDbConnection conn = new DBHelper().OpenConnection())
            {
                // 项目负责人邀请本投标人远程述标（record/GetBidderRemoteBidInfo 读的记录）
                conn.Execute("INSERT INTO tb_bidderrecord (RecordID, BidderID, BidSectionID, IsRemoteBid) VALUES (@id, @bidderId, @sectionId, 1)", new { id = Guid.NewGuid().ToString(), bidderId, sectionId });
            }
            try
            {
                using (ucMain main = new ucMain())
                {
                    // 开标后 ucMain_Load 启动的定时器走一次；安装提示视为已显示过（视频客户端在此无法启动）
                    typeof(ucMain).GetField("IsHSTToolInstalled", Private).SetValue(main, true);
                    object timer = typeof(ucMain).GetField("BidderRemoteBidTimer", Private).GetValue(main);
                    typeof(System.Windows.Forms.Timer).GetMethod("OnTick", Private).Invoke(timer, new object[] { EventArgs.Empty });

                    System.Windows.Forms.Panel buttons = (System.Windows.Forms.Panel)typeof(ucMain).GetField("plButtonList", Private).GetValue(main);
                    Assert.Contains(buttons.Controls[0].Controls.Cast<System.Windows.Forms.Control>().SelectMany(c => c.Controls.Cast<System.Windows.Forms.Control>()), c => c.Text == "远程述标");
                }
            }
            finally
            {
                GlobalInI.ProxyModeDefault = savedMode;
                using (IDbConnection conn = new DBHelper().OpenConnection())
                {
                    conn.Execute("DELETE FROM tb_bidderrecord WHERE BidSectionID = @sectionId", new { sectionId });
                }
                if (Directory.Exists(Path.Combine(GlobalVariableEx.DocumentTemp, sectionId)))
                {
                    Directory.Delete(Path.Combine(GlobalVariableEx.DocumentTemp, sectionId), true);
                }
            }
        }

        [Fact]
        public void RemotePresentationButtonReloadDisposesTheOldButton()
        {
            GlobalVariableEx.IsUploadFile = true;
            using (ucMain main = new ucMain())
            {
                // 定时器每 5 秒重载一次远程述标按钮：上一次的按钮要释放
                MethodInfo load = typeof(ucMain).GetMethod("LoadBidderRemoteBidButton", Private);
                load.Invoke(main, null);
                System.Windows.Forms.Panel buttons = (System.Windows.Forms.Panel)typeof(ucMain).GetField("plButtonList", Private).GetValue(main);
                System.Windows.Forms.Control old = buttons.Controls[0].Controls[0].Controls[0];
                load.Invoke(main, null);
                Assert.True(old.IsDisposed);
            }
        }

        [Fact]
        public void OpeningRecordTablesGiveEachCellTheWidthSetAfterInsertingIt()
        {
            GlobalVariableEx.CurrentBidsection = new ToolBidSectionInfoDto { IsPrePart = "0" };
            string dir = Path.Combine(Path.GetTempPath(), "openrecord-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WordTemplate", "ProjectEncryp.doc"), Path.Combine(dir, "ProjectEncryp.doc"));
            DataTable dt = new DataTable(), dt2 = new DataTable();
            foreach (string name in new[] { "序号", "投标人", "投标文件递交情况", "文件递交时间", "签到情况" })
            {
                dt.Columns.Add(name);
            }
            dt.Rows.Add("1", "示例建设有限公司", "已递交", "2026-01-01 09:00:00", "已签到");
            dt2.Columns.Add("序号");
            dt2.Columns.Add("投标人");
            dt2.Columns.Add("投标报价");
            dt2.Rows.Add("1", "示例建设有限公司", "1280000.00");
            string msg = "", record = Path.Combine(dir, "record.docx");
            Assert.True(ucNewCheckOpenResult.SignOpenResult(record, new TenderViewModel { TendProjectName = "P", TendProjectNo = "N" }, ref msg, dt, dt2), msg);

            // 序号 40 磅、投标人 60 磅、其余平分 380 磅（以 1/20 磅计），表头行与数据行相同
            using (DocumentFormat.OpenXml.Packaging.WordprocessingDocument word = DocumentFormat.OpenXml.Packaging.WordprocessingDocument.Open(record, false))
            {
                string[] rows = word.MainDocumentPart.Document.Body.Descendants<DocumentFormat.OpenXml.Wordprocessing.TableRow>()
                    .Select(r => string.Join(",", r.Descendants<DocumentFormat.OpenXml.Wordprocessing.TableCellWidth>().Select(w => w.Width.Value))).ToArray();
                Assert.Equal(new[] { "800,1200,2533,2533,2533", "800,1200,2533,2533,2533", "800,1200,7600", "800,1200,7600" }, rows);
                Assert.Equal(new[] { "800,1200,2533,2533,2533", "800,1200,7600" }, word.MainDocumentPart.Document.Body.Descendants<DocumentFormat.OpenXml.Wordprocessing.TableGrid>()
                    .Select(g => string.Join(",", g.Elements<DocumentFormat.OpenXml.Wordprocessing.GridColumn>().Select(c => c.Width.Value))).ToArray());
            }
            Directory.Delete(dir, true);
        }
    }
}
