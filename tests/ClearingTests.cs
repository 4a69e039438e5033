using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using BridaLin.BidMaker.UI;
using BridaLin.BidMaker.UI.UserControls;
using BridaLin.Common.Utility;
using BridaLin.Model;
using BridaLin.ViewModel;
using VELTATEC.Model.Synchronous;
using Xunit;
using static BridaLin.Tests.TestHelpers;

namespace BridaLin.Tests
{
    /// <summary>
    /// 设备清标（货物类清单）：招标文件中的 ClearListEntity.xml 导入本地清标库，按步骤类型读回，清标表生成报价表数据
    /// （改 GlobalVariableEx.CurrentBidsection，与其他改全局状态的测试同在一个集合里依次运行）
    /// </summary>
    [Collection("config.txt")]
    public class ClearingTests
    {
        [Fact]
        public void CategoryListLoadsWhenAStoredCategoryHasFewerThanThreeLevels()
        {
            // 类别选择框（frmECLevel）读平台的 tb_MedicalCodeLevel：只有两级的类别照样列出，三级的照常拆开
            string level1 = "99 测试类别" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string twoLevels = level1 + "//99-01 二级";
            string threeLevels = level1 + "//99-01 二级//99-01-01 三级";
            using (IDbConnection conn = new Maticsoft.DBUtility.DBHelper().OpenConnection())
            {
                Dapper.SqlMapper.Execute(conn, "INSERT INTO tb_medicalcodelevel (ProductName) VALUES (@twoLevels), (@threeLevels)", new { twoLevels, threeLevels });
            }
            try
            {
                List<MedicalCodeLevel> levels = BridaLin.Proxy.Utility.ContractMrg.CreateProxy<BridaLin.IBLL.IEquipClearBLL>(BridaLin.Proxy.Utility.EnumConnectMode.Local).GetMedicalCodeLevel(new MedicalCodeLevel());

                MedicalCodeLevel two = levels.Single(l => l.ProductName == twoLevels);
                Assert.Equal(new[] { level1, "99-01 二级", null }, new[] { two.Level1, two.Level2, two.Level3 });
                Assert.Equal("99-01-01 三级", levels.Single(l => l.ProductName == threeLevels).Level3);
            }
            finally
            {
                using (IDbConnection conn = new Maticsoft.DBUtility.DBHelper().OpenConnection())
                {
                    Dapper.SqlMapper.Execute(conn, "DELETE FROM tb_medicalcodelevel WHERE ProductName IN (@twoLevels, @threeLevels)", new { twoLevels, threeLevels });
                }
            }
        }

        [Fact]
        public void ClearListEntityXmlIsImportedOnEnteringTheWorkspaceKeptOnReentryAndClearRestoresTheTenderValues()
        {
            string sectionId = "clr-" + Guid.NewGuid().ToString("N");
            GlobalVariableEx.CurrentBidsection = new ToolBidSectionInfoDto { bidSectionID = sectionId, IsPrePart = "0" };
            GlobalVariableEx.CurrentUser = new UserInfoModel { UserId = "bidder-1", UserCompany = "示例建设有限公司" };
            string dir = Path.Combine(GlobalVariableEx.DocumentTemp, sectionId);
            Directory.CreateDirectory(dir);
            frmHone home = new frmHone();
            try
            {
                // 清单报价表（StepType 2）两列两行、投标响应表（StepType 1）一个目录一个响应项；标段信息由导入改为当前标段
                string priceStep = Guid.NewGuid().ToString(), responseStep = Guid.NewGuid().ToString();
                var fields = new List<ECFieldInfoModel>
                {
                    new ECFieldInfoModel { ID = Guid.NewGuid().ToString(), FieldID = "f-no", FieldName = "序号", FieldType = 6, StepID = priceStep, BidSectionID = sectionId },
                    new ECFieldInfoModel { ID = Guid.NewGuid().ToString(), FieldID = "f-amt", FieldName = "金额", FieldType = 2, IsEdit = true, StepID = priceStep, BidSectionID = sectionId }
                };
                var results = new List<ECFieldResultModel>();
                for (int row = 0; row < 2; row++)
                {
                    results.Add(new ECFieldResultModel { ID = Guid.NewGuid().ToString(), ListID = "L" + row, FieldID = "f-no", RowIndex = row, ColIndex = 1, Value = (row + 1).ToString(), StepID = priceStep, BidSectionID = sectionId });
                    results.Add(new ECFieldResultModel { ID = Guid.NewGuid().ToString(), ListID = "L" + row, FieldID = "f-amt", RowIndex = row, ColIndex = 2, Value = "", StepID = priceStep, BidSectionID = sectionId });
                }
                var entity = new ECEntityModel { ECBidSection = new ECBidSectionInfoModel { BidSectionID = "tender-side-id", IsPrePart = 1 } };
                entity.lstECStep.Add(new ECClearStepModel { StepID = priceStep, StepName = "分项报价表", StepType = 2, TemplateType = 2, BidSectionID = sectionId, SortNumber = 1, lstECFieldInfo = fields, lstECFieldResult = results });
                entity.lstECStep.Add(new ECClearStepModel
                {
                    StepID = responseStep, StepName = "技术参数响应表", StepType = 1, BidSectionID = sectionId, SortNumber = 2,
                    ClearResponseTableList = new List<ClearResponseTableModel>
                    {
                        new ClearResponseTableModel { ID = "cat", ItemName = "一、技术参数", IsCatalog = 1, Level = 1, StepID = responseStep, BidSectionID = sectionId },
                        new ClearResponseTableModel { ID = "item", ItemName = "质保期", ItemParentID = "cat", IsCatalog = 0, Level = 2, StepID = responseStep, BidSectionID = sectionId }
                    }
                });
                XMLHelp.SaveToXML(Path.Combine(dir, "ClearListEntity.xml"), entity);

                // 进入工作区（frmHone 解压招标文件后或直接进入）：本地清标库还没有该标段的步骤时导入清单
                MethodInfo showWorkspace = typeof(frmHone).GetMethod("ShowWorkspace", BindingFlags.NonPublic | BindingFlags.Instance);
                showWorkspace.Invoke(home, null);

                EquipClearDAL dal = new EquipClearDAL();
                ECEntityModel stored = dal.GetECEntity(new ECBidSectionInfoModel { BidSectionID = sectionId, IsPrePart = 0 });
                Assert.Equal(new[] { "1:技术参数响应表", "2:分项报价表" }, stored.lstECStep.Select(s => s.StepType + ":" + s.StepName).OrderBy(x => x).ToArray());
                ECClearStepModel price = stored.lstECStep.Single(s => s.StepType == 2);
                Assert.Equal(2, price.TemplateType);
                Assert.Equal(4, price.lstECFieldResult.Count);
                // 投标人的清标结果记在当前用户名下
                Assert.All(price.lstECFieldResult, r => Assert.Equal("bidder-1", r.BidderID));
                Assert.Equal(new[] { "cat", "item" }, stored.lstECStep.Single(s => s.StepType == 1).ClearResponseTableList.Select(r => r.ID).OrderBy(id => id).ToArray());

                // 填写一格后，去索引页码时的报价表数据（每个 ListID 一行，列为字段名）带上填写值
                ECFieldResultModel amount = price.lstECFieldResult.Single(r => r.ListID == "L0" && r.FieldID == "f-amt");
                amount.Value = "66000";
                Assert.True(dal.UpdateFieldResult(amount));
                ucMain main = Uninitialized<ucMain>();
                DataTable table = main.GetClearList(priceStep);
                Assert.Equal(new[] { "序号", "金额" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());
                Assert.Equal(new[] { "1|66000", "2|" }, table.Rows.Cast<DataRow>().Select(r => r["序号"] + "|" + r["金额"]).ToArray());

                // 再次进入工作区：已有步骤，不再导入，填写的金额保留
                showWorkspace.Invoke(home, null);
                Assert.Equal("66000", dal.GetECEntity(new ECBidSectionInfoModel { BidSectionID = sectionId, IsPrePart = 0 })
                    .lstECStep.Single(s => s.StepType == 2).lstECFieldResult.Single(r => r.ListID == "L0" && r.FieldID == "f-amt").Value);

                // 清空数据：重新导入招标文件中的值，填写的金额恢复为空
                CommonHelperEx.ImportECStepList();
                Assert.Equal("", dal.GetECEntity(new ECBidSectionInfoModel { BidSectionID = sectionId, IsPrePart = 0 })
                    .lstECStep.Single(s => s.StepType == 2).lstECFieldResult.Single(r => r.ListID == "L0" && r.FieldID == "f-amt").Value);
            }
            finally
            {
                home.Dispose();
                Directory.Delete(dir, true);
            }
        }
    }
}
