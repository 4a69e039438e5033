using System;
using System.Data;
using System.Linq;
using System.Reflection;
using BridaLin.BLL;
using BridaLin.IBLL;
using BridaLin.Proxy.Utility;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using Dapper;
using Maticsoft.DBUtility;
using Xunit;
using FileHelp = BridaLin.Common.Utility.FileHelp;

namespace BridaLin.Tests
{
    /// <summary>
    /// 服务端业务层：BLL -> DAL -> MariaDB（连接串见测试程序集的 .config：connString / connName）
    /// </summary>
    public class BllTests
    {
        private static void Seed(string sql, object param)
        {
            using (IDbConnection conn = new DBHelper().OpenConnection())
            {
                conn.Execute(sql, param);
            }
        }

        [Fact]
        public void LoginLookupFindsManagerByCodeAndPasswordAndRejectsWrongPassword()
        {
            string loginId = Guid.NewGuid().ToString();
            string code = "mgr" + loginId.Substring(0, 8);
            Seed("INSERT INTO tb_login (LoginId,UserCode,UserName,UserPWD,UserStatus,UserType,EnterpriseID,CompanyID) VALUES (@loginId,@code,'张经理',@pwd,1,2,'E1','C1')",
                new { loginId, code, pwd = FileHelp.MD5Encrypt("Pa55word") });
            Seed("INSERT INTO tb_manager (ID,LoginID,Name,DepartmentID,CreateTime) VALUES (@id,@loginId,'张经理','D1',NOW())",
                new { id = Guid.NewGuid().ToString(), loginId });

            UserInfoVM user = new LoginExBLL().GetLogin(new UserInfoVM { UserCode = code, UserPwd = "Pa55word", LoginType = 2 });

            Assert.NotNull(user);
            Assert.Equal("张经理", user.UserName);
            Assert.Equal(2, user.UserGroup);
            Assert.Equal("E1", user.EnterpriseID);
            Assert.Null(new LoginExBLL().GetLogin(new UserInfoVM { UserCode = code, UserPwd = "wrong", LoginType = 2 }));
        }

        [Fact]
        public void SystemEncryptKeyIsFoundPerEnterpriseAndModuleOnly()
        {
            string enterpriseId = Guid.NewGuid().ToString();
            SystemConfigBLL bll = new SystemConfigBLL();
            Assert.True(bll.Insert(new SystemConfigVM { ID = Guid.NewGuid().ToString(), Value = "SM4", Parameter = "0123456789ABCDEF", Modular = "BidFile", EnterpriseID = enterpriseId, CreateTime = DateTime.Now }));

            SystemConfigVM key = bll.GetSystemEncryptKey(new SystemConfigDto { EnterpriseID = enterpriseId, KeyValue = "SM4", Modular = "BidFile" });

            Assert.NotNull(key);
            Assert.Equal("0123456789ABCDEF", key.Parameter);
            Assert.Null(bll.GetSystemEncryptKey(new SystemConfigDto { EnterpriseID = enterpriseId, KeyValue = "SM4", Modular = "Other" }));
        }

        [Fact]
        public void ProjectSearchKeepsWordsThatContainOrAndAnd()
        {
            string enterpriseId = Guid.NewGuid().ToString(), projectId = Guid.NewGuid().ToString();
            Seed("INSERT INTO tb_project (ProjectID,EnterpriseID,ProjectNumber,ProjectName) VALUES (@projectId,@enterpriseId,'P-1','Gordon Road Brand Works')", new { projectId, enterpriseId });
            Seed("INSERT INTO tb_bidsection (BidSectionID,ProjectID,BidSectionNum,OpenDate) VALUES (@id,@projectId,'1',NOW())", new { id = Guid.NewGuid().ToString(), projectId });

            var list = new ProjectBLL().GetManagePageList(new ProjectDto { userID = "u1", userType = 1, EnterpriseID = enterpriseId, seachContent = "Gordon Road Brand", PageSize = 10, PageIndex = 1 });

            Assert.Equal("Gordon Road Brand Works", list.Single().ProjectName);
        }

        [Fact]
        public void BidFileKeysTakeBidderKeyFirstAndTenderKeyOnlyAfterIt()
        {
            string sourceId = Guid.NewGuid().ToString();
            string bidderId = Guid.NewGuid().ToString();
            IBidFileKeysBLL bll = ContractMrg.CreateProxy<IBidFileKeysBLL>(EnumConnectMode.Local);
            Assert.True(bll.Insert(new BidFileKeysVM { ID = Guid.NewGuid().ToString(), BidderID = bidderId, SectionSourceID = sourceId, UploadTime = DateTime.Now, BidderEncrypKey = "ENC", IsDecrypt = 0, IsManagerDecrypt = 0 }));

            Assert.False(bll.AddTendderDecryptKey(new BidFileKeysVM { SectionSourceID = sourceId, TenderDecryptKey = "TK", ManagerDecryptTime = DateTime.Now }));
            Assert.True(bll.AddBidderDecryptKey(new BidFileKeysVM { BidderID = bidderId, SectionSourceID = sourceId, BidderDecryptKey = "BK", DecrypIP = "127.0.0.1", DecryptTime = DateTime.Now }));
            Assert.True(bll.AddTendderDecryptKey(new BidFileKeysVM { SectionSourceID = sourceId, TenderDecryptKey = "TK", ManagerDecryptTime = DateTime.Now }));

            BidFileKeysVM keys = bll.GetVM(sourceId).Single();
            Assert.Equal("BK", keys.BidderDecryptKey);
            Assert.Equal("TK", keys.TenderDecryptKey);
            Assert.Equal(1, keys.IsDecrypt);
        }

        #region 读价格方法、下载专家
        [Fact]
        public void PriceMethodReadOfUnknownIdReturnsNull()
        {
            Assert.Null(new EvalPriceMethodBLL().GetVM(Guid.NewGuid()));
        }

        [Fact]
        public void ExpertDownloadBindsEachExpertToItsOwnSection()
        {
            string s1 = Guid.NewGuid().ToString(), s2 = Guid.NewGuid().ToString();
            string e1 = Guid.NewGuid().ToString(), e2 = Guid.NewGuid().ToString();
            Func<string, string, string> section = (sid, eno) => "<Section><BidSectionID>" + sid + "</BidSectionID><Experts><Expert><ExpertNo>" + eno
                + "</ExpertNo><ExpertName>专家</ExpertName><CompanyName>C</CompanyName><MobilePhone>1</MobilePhone><MemberType>0</MemberType></Expert></Experts></Section>";
            string xml = "<Xml><Body><OperTag>Y</OperTag><Sections>" + section(s1, e1) + section(s2, e2) + "</Sections></Body></Xml>";
            MethodInfo sub = typeof(SynchronousBLL).GetMethod("SynchronousExpertSub", BindingFlags.NonPublic | BindingFlags.Instance);

            Assert.True((bool)sub.Invoke(new SynchronousBLL(), new object[] { xml, new BridaLin.Model.ProjectPara { CompanyID = "E1", SectionID = Guid.NewGuid().ToString() } }));

            using (IDbConnection conn = new DBHelper().OpenConnection())
            {
                Assert.Equal(s1, conn.ExecuteScalar<string>("SELECT BidSectionID FROM tb_experterrecord WHERE ExperterID=@e1", new { e1 }));
                Assert.Equal(s2, conn.ExecuteScalar<string>("SELECT BidSectionID FROM tb_experterrecord WHERE ExperterID=@e2", new { e2 }));
            }
        }
        #endregion

        // 数据层：枚举查询、项目导出、同步保存

        [Fact]
        public void EnumLookupWithNoMatchingRowReturnsNull()
        {
            Assert.Null(new BridaLin.DAL.Common.CommonDAL().GetEnumValueByID("1", Guid.NewGuid().ToString()));
        }

        [Fact]
        public void BidSectionExportHoldsOnlyTheRequestedEnterprisesSections()
        {
            string enterpriseId = Guid.NewGuid().ToString();
            string ownProject = Guid.NewGuid().ToString();
            string otherProject = Guid.NewGuid().ToString();
            Seed("INSERT INTO tb_project (ProjectID,EnterpriseID,ProjectName) VALUES (@ownProject,@enterpriseId,'本单位'),(@otherProject,@other,'他单位')",
                new { ownProject, otherProject, enterpriseId, other = Guid.NewGuid().ToString() });
            Seed("INSERT INTO tb_bidsection (BidSectionID,ProjectID) VALUES (@a,@ownProject),(@b,@otherProject)",
                new { a = Guid.NewGuid().ToString(), b = Guid.NewGuid().ToString(), ownProject, otherProject });

            var list = new BridaLin.DAL.ProjectManageDAL().GetBidSectionList(new ProjectVM { EnterpriseID = enterpriseId });

            Assert.Equal(ownProject, list.Single().ProjectID);
        }

        [Fact]
        public void SynProjectSaveKeepsTheOtherPriceMethods()
        {
            string keptId = Guid.NewGuid().ToString();
            Seed("INSERT INTO tb_evalpricemethod (ID,Name) VALUES (@keptId,'最低价法')", new { keptId });

            Assert.True(new SynToolServiceBLL().SaveSynProjectModel(new BridaLin.Model.SynProjectModel
            {
                _ProjectModel = new BridaLin.Model.ProjectModel { ProjectID = Guid.NewGuid().ToString() },
                _EvalPriceMethodModel = new BridaLin.Model.EvalPriceMethodModel { ID = Guid.NewGuid().ToString(), Name = "综合评分法" }
            }));

            using (IDbConnection conn = new DBHelper().OpenConnection())
            {
                Assert.Equal(1, conn.ExecuteScalar<int>("select count(*) from tb_evalpricemethod where ID=@keptId", new { keptId }));
            }
        }
    }
}
