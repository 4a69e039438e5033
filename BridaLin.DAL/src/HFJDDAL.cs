using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using Dapper;
using Maticsoft.DBUtility;

namespace BridaLin.DAL
{
    /// <summary>
    /// 数据访问类:HFJDDAL
    /// </summary>
    public class HFJDDAL : IHFJDDAL
    {
        /// <summary>
        /// 数据库帮助类
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();

        /// <summary>
        /// 获取数据（GetBidderByBidSection）
        /// </summary>
        public NORRINIX_BidderListDto GetBidderByBidSection(string bidSectionID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_NORRINIX_BidderList WHERE BidSectionID=@bidSectionID LIMIT 1");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<NORRINIX_BidderListDto>(strSql.ToString(), new { bidSectionID }).FirstOrDefault();
            }
        }

        /// <summary>
        /// 获取数据（GetBidderToSave）
        /// </summary>
        public bool GetBidderToSave(NORRINIX_SynchronousDto model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO tb_NORRINIX_Synchronous (`BidSectionID`,`BidSectionID_NORRINIX`) VALUES (@BidSectionID,@BidSectionID_NORRINIX)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 获取数据（GetHead）
        /// </summary>
        public NORRINIXHeadDto GetHead(int dataNo)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_NORRINIXHead WHERE DataNo=@dataNo LIMIT 1");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<NORRINIXHeadDto>(strSql.ToString(), new { dataNo }).FirstOrDefault();
            }
        }

        /// <summary>
        /// 获取数据（GetProjectInfoByBidder）
        /// </summary>
        public List<ProjectInfoView> GetProjectInfoByBidder(string bidderID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_ProjectInfoView WHERE BidderID=@bidderID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<ProjectInfoView>(strSql.ToString(), new { bidderID }).ToList();
            }
        }

        /// <summary>
        /// 获取数据（GetTenderExperter）
        /// </summary>
        public List<EX_BID__EXPERT_TENDEREE> GetTenderExperter(string bidSectionID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_EX_BID__EXPERT_TENDEREE WHERE BidSectionID=@bidSectionID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<EX_BID__EXPERT_TENDEREE>(strSql.ToString(), new { bidSectionID }).ToList();
            }
        }

        /// <summary>
        /// 增加数据（InsertBatchRecord）
        /// </summary>
        public int InsertBatchRecord(NORRINIX_BatchRecordDto model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO tb_NORRINIX_BatchRecord (`Id`,`BatchDate`,`Nos`,`Status`) VALUES (@Id,@BatchDate,@Nos,@Status)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return default(int);
            }
        }

        /// <summary>
        /// 增加数据（InsertZip）
        /// </summary>
        public bool InsertZip(NORRINIX_ZipNamesDto model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO tb_NORRINIX_ZipNames (`No`,`Id`,`ZipName`,`Status`,`CreateTime`,`Xml`,`TendProjectId`) VALUES (@No,@Id,@ZipName,@Status,@CreateTime,@Xml,@TendProjectId)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 保存数据（SaveExpertByNORRINIX）
        /// </summary>
        public bool SaveExpertByNORRINIX(List<ExperterVM> lstExperter, List<ExperterRecordVM> lstExperterRecord, List<LoginVM> lstLogin, List<SupervisionVM> lstSupervision, string bidSectionID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO tb_Experter (`ID`,`Name`,`Company`,`LoginID`,`Title`,`Phone`,`EnterpriseID`,`Creator`,`CreateTime`,`Updator`,`UpdateTime`,`IDCardNum`,`ESignAccountId`,`HSTName`) VALUES (@ID,@Name,@Company,@LoginID,@Title,@Phone,@EnterpriseID,@Creator,@CreateTime,@Updator,@UpdateTime,@IDCardNum,@ESignAccountId,@HSTName)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), lstSupervision);
                return iResult > 0;
            }
        }
    }
}
