using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using BridaLin.BidMaker.UI;
using BridaLin.BidMaker.UI.UserControls;
using BridaLin.ViewModel;
using PdfSharp.Pdf;
using VELTATEC.Model.Synchronous;
using Xunit;
using static BridaLin.Tests.TestHelpers;

namespace BridaLin.Tests
{
    /// <summary>
    /// 电子签章（ucNewSignBidFileEx）：CA 加密标段的“电子签章”步骤先签非报价文件，未签章的文件不算已签，
    /// 转去报价文件时非报价文件签章一步完成、报价文件签章一步开始（签章页要建窗口：在有显示时运行，如 xvfb-run）
    /// </summary>
    [Collection("config.txt")]
    public class SignTests
    {
        [Fact]
        public void CaSectionSignPageRefusesAnUnsignedFileAndMovesFromNonPriceToPrice()
        {
            string sectionId = "sig-" + Guid.NewGuid().ToString("N");
            GlobalVariableEx.CurrentBidsection = new ToolBidSectionInfoDto { bidSectionID = sectionId, IsSecondBid = 0, EncryptType = 0 };
            string created = Path.Combine(GlobalVariableEx.DocumentTemp, sectionId, "BidFilesCreate");
            string basic = MakePdf(Path.Combine(created, "BasicBid"), "投标文件.pdf");
            string price = MakePdf(Path.Combine(created, "PriceSection"), "投标文件（报价）.pdf");
            try
            {
                // 工作区的步骤表（ucMain.InitSysNode）：CA 加密时有“电子签章”及其两个子步骤
                ucMain main = Uninitialized<ucMain>();
                typeof(ucMain).GetMethod("InitSysNode", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, null);
                SystemNodeVM nonPriceStep = GlobalVariableEx.lstSystemNode.Single(a => a.SysNodeName == "非报价文件签章");
                SystemNodeVM priceStep = GlobalVariableEx.lstSystemNode.Single(a => a.SysNodeName == "报价文件签章");

                List<object> pages = new List<object>();
                using (ucNewSignBidFileEx sign = new ucNewSignBidFileEx())
                {
                    sign.subPageChanged += (node, page) => pages.Add(page);
                    var viewer = (AxXSPDFComSDKEpLib.AxActiveX)typeof(ucNewSignBidFileEx).GetField("AxHWPostil1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(sign);
                    Assert.Equal(basic, viewer.GetFilePath());
                    Assert.False(sign.IsEleSign());

                    sign.GotoSealBusinessBid();

                    Assert.Equal(price, viewer.GetFilePath());
                    Assert.Equal(new object[] { "DirSplitPriceBid" }, pages);
                    Assert.Equal((int)SysNodeState.Finish, nonPriceStep.SysNodeState);
                    Assert.Equal((int)SysNodeState.Doing, priceStep.SysNodeState);
                    Assert.False(sign.IsEleSign());
                }
            }
            finally
            {
                Directory.Delete(Path.Combine(GlobalVariableEx.DocumentTemp, sectionId), true);
            }
        }

        private static string MakePdf(string dir, string name)
        {
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name);
            using (PdfDocument doc = new PdfDocument())
            {
                doc.AddPage();
                doc.Save(path);
            }
            return path;
        }
    }
}
