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
    /// 数据访问类:StepResultByGovPurDAL
    /// </summary>
    public class StepResultByGovPurDAL : IStepResultByGovPurDAL
    {
        /// <summary>
        /// 数据库帮助类
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();

        /// <summary>
        /// 删除数据（Delete）
        /// </summary>
        public bool Delete(string id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("DELETE FROM tb_StepResultByGovPur WHERE ID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), new { id });
                return iResult > 0;
            }
        }

        /// <summary>
        /// 获取数据（GetModel）
        /// </summary>
        public StepResultByGovPurModel GetModel(string id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_StepResultByGovPur WHERE ID=@id LIMIT 1");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<StepResultByGovPurModel>(strSql.ToString(), new { id }).FirstOrDefault();
            }
        }

        /// <summary>
        /// 获取数据（GetStepResultSummaryData）
        /// </summary>
        public StepResultGovPurDto GetStepResultSummaryData(StepResultGovPurDto model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_StepResultGovPur WHERE (@BidSectionID IS NULL OR BidSectionID=@BidSectionID) AND (@StepID IS NULL OR StepID=@StepID) LIMIT 1");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<StepResultGovPurDto>(strSql.ToString(), model).FirstOrDefault();
            }
        }

        /// <summary>
        /// 获取数据（GetSummaryResultByGovPur）
        /// </summary>
        public List<StepResultByGovPurModel> GetSummaryResultByGovPur(StepResultGovPurDto model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_StepResultByGovPur WHERE (@BidSectionID IS NULL OR BidSectionID=@BidSectionID) AND (@StepID IS NULL OR StepID=@StepID)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<StepResultByGovPurModel>(strSql.ToString(), model).ToList();
            }
        }

        /// <summary>
        /// 增加数据（Insert）
        /// </summary>
        public bool Insert(StepResultByGovPurModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO tb_StepResultByGovPur (`ID`,`ItemID`,`StepID`,`StepName`,`StepSortNum`,`StepType`,`BidderID`,`BidderName`,`BidSectionID`,`AverageScore`) VALUES (@ID,@ItemID,@StepID,@StepName,@StepSortNum,@StepType,@BidderID,@BidderName,@BidSectionID,@AverageScore)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 增加数据（InsertList）
        /// </summary>
        public bool InsertList(List<StepResultByGovPurModel> list)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO tb_StepResultByGovPur (`ID`,`ItemID`,`StepID`,`StepName`,`StepSortNum`,`StepType`,`BidderID`,`BidderName`,`BidSectionID`,`AverageScore`) VALUES (@ID,@ItemID,@StepID,@StepName,@StepSortNum,@StepType,@BidderID,@BidderName,@BidSectionID,@AverageScore)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), list);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 更新数据（Update）
        /// </summary>
        public bool Update(StepResultByGovPurModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("UPDATE tb_StepResultByGovPur SET `ItemID`=@ItemID,`StepID`=@StepID,`StepName`=@StepName,`StepSortNum`=@StepSortNum,`StepType`=@StepType,`BidderID`=@BidderID,`BidderName`=@BidderName,`BidSectionID`=@BidSectionID,`AverageScore`=@AverageScore WHERE `ID`=@ID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 清除数据（ClearGovPurSummaryResultByStepID）
        /// </summary>
        public void ClearGovPurSummaryResultByStepID(string bidSectionID, string evalStepID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("DELETE FROM tb_StepResultByGovPur WHERE BidSectionID=@bidSectionID AND stepid=@evalStepID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), new { bidSectionID, evalStepID });
                return;
            }
        }
    }
}
