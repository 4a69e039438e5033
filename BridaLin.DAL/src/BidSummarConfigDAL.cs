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
    /// 数据访问类:BidSummarConfigDAL
    /// </summary>
    public class BidSummarConfigDAL : IBidSumConfigDAL
    {
        /// <summary>
        /// 数据库帮助类
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();

        /// <summary>
        /// 获取数据（GetSummarEvalStep）
        /// </summary>
        public List<BidSummaryConfig> GetSummarEvalStep(string bidsectionID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_BidSummaryConfig WHERE BidsectionID=@bidsectionID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<BidSummaryConfig>(strSql.ToString(), new { bidsectionID }).ToList();
            }
        }

        /// <summary>
        /// 增加数据（InsertBidSummaryConfig）
        /// </summary>
        public bool InsertBidSummaryConfig(List<BidSummaryConfig> list)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO tb_BidSummaryConfig (`ID`,`StepID`,`BidSectionID`,`EvalPriceMethodID`,`IsAddSum`,`Creator`,`CreateTime`) VALUES (@ID,@StepID,@BidSectionID,@EvalPriceMethodID,@IsAddSum,@Creator,@CreateTime)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), list);
                return iResult > 0;
            }
        }
    }
}
