/*
 * Reads and writes step scoring results (tb_StepResult) and evaluation step definitions
 * (tb_EvalStep) through Dapper. Each public method opens its own connection from the shared
 * DBHelper and disposes it on return, so calls share no state besides the helper. Where a query
 * turns a null SumScore into 0, the helper's dbType picks IFNULL for MySQL or ISNULL for SQL
 * Server, so both databases return the same column shape. Batch writes run one statement per item
 * inside a single transaction. They commit only when the summed affected-row count reaches the
 * item count; otherwise they roll back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dapper;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.ViewModel;
using System.Data;
using BridaLin.Log.Utility;
using Maticsoft.DBUtility;

namespace BridaLin.DAL
{
    /// <summary>
    /// 数据访问:环节基础数据表
    /// </summary>
    public class StepDAL : IStepDAL
    {
        /// <summary>
        /// Shared by every method: each call opens a fresh connection from it and reads its dbType
        /// to choose the SQL dialect.
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();
        #region  ExtensionMethod

        /// <summary>
        /// 批量删除环节评分结果
        /// </summary>
        public bool MultiDelete(string[] ids)
        {
            var result = false;
            //编写SQL-删除环节评分结果
            var sql = "delete from tb_StepResult where ID=@ID";
            using (var conn = dbHelper.OpenConnection())
            {
                using (var tran = conn.BeginTransaction())
                {
                    int rows = 0;
                    // Each id is deleted by its own statement on the same transaction, so the
                    // summed row count tells how many ids matched an existing row.
                    foreach (var id in ids)
                        rows += conn.Execute(sql, new { ID = id }, tran);

                    // An id that matches no row adds 0. For example, 3 ids with one unknown give
                    // rows 2 ≠ 3, so the other two deletions are rolled back as well. An empty
                    // array gives 0 == 0, which commits nothing and returns true.
                    result = rows == ids.Length ? true : false;

                    if (result)
                        tran.Commit();
                    else
                        tran.Rollback();
                }
                return result;
            }
        }

        /// <summary>
        /// 得到一个评分记录对象
        /// </summary>
        /// <param name="stepId">环节ID</param>
        /// <param name="bidderID">单位ID</param>
        /// <param name="experterID">专家ID</param>
        /// <returns>评分记录对象</returns>
        public StepResultModel GetModel(string stepId, string bidderID, string experterID)
        {
            var sqlBuilder = new StringBuilder();
            using (IDbConnection connection = dbHelper.OpenConnection())
            {
                // The two branches differ only in the null function, so a missing SumScore comes
                // back as 0 on either database.
                if (dbHelper.dbType == BridaLin.DB.Utility.DBType.MySql)
                {
                    sqlBuilder.Append("select ID,StepID,StepType,Bidder,Experter,IsPass,IFNULL(SumScore,0) as SumScore ,Remark,Creator,CreateTime,Updator,UpdateTime from tb_StepResult \r\n                    where StepID=@StepID and Bidder=@bidderID and Experter=@experterID");
                    
                }
                else if (dbHelper.dbType == BridaLin.DB.Utility.DBType.SQLServer)
                {
                    sqlBuilder.Append("select ID,StepID,StepType,Bidder,Experter,IsPass,ISNULL(SumScore,0) as SumScore ,Remark,Creator,CreateTime,Updator,UpdateTime from tb_StepResult \r\n                    where StepID=@StepID and Bidder=@bidderID and Experter=@experterID");

                }
                // FirstOrDefault yields null when no row matches the step, bidder and expert
                // triple. If several rows match, only the first in database order is returned.
                return connection.Query<StepResultModel>(sqlBuilder.ToString(), new { StepID = stepId, bidderID = bidderID, experterID = experterID }).FirstOrDefault();
            }
        }
        
        /// <summary>
        /// 根据环节ID删除评分记录
        /// </summary>
        public bool ClearSummaryData(string stepId)
        {
            var sqlBuilder = new StringBuilder();
            #region Sql语句
            // Removes every result of the step, across all bidders and experts.
            sqlBuilder.Append("delete from  tb_StepResult \r\n                    where StepID=@StepID ");
            #endregion
            using (IDbConnection connection = dbHelper.OpenConnection())
            {
                // True only when at least one row was deleted, so a step with no results returns
                // false even though the statement ran.
                var n = connection.Execute(sqlBuilder.ToString(), new { StepID = stepId }) > 0 ? true : false;
                return n;
            }
        }	
        #endregion
		
        #region Basic

        /// <summary>
        /// 得到一个评分记录对象
        /// </summary>
        /// <param name="id">id</param>
        /// <returns>评分记录对象</returns>
        public StepResultModel GetModel(Guid id)
        {
            var sqlBuilder = new StringBuilder();
            #region Sql语句
            // Unlike the three-key overload, SumScore is read without a null default here, so it
            // can come back null.
            sqlBuilder.Append("select ID,StepID,StepType,Bidder,Experter,IsPass,SumScore,Remark,Creator,CreateTime,Updator,UpdateTime from tb_StepResult ");
            sqlBuilder.Append(" where ID=@id");
            #endregion
            using (IDbConnection connection = dbHelper.OpenConnection())
            {
                // Null when no row has this id.
                return connection.Query<StepResultModel>(sqlBuilder.ToString(), new { id = id }).FirstOrDefault();
            }
        }

        /// <summary>
        /// 得到环节评分结果列表
        /// </summary>
        /// <param name="sectionId">标段ID</param>
        /// <param name="num">评审阶段</param>
        /// <returns>环节评分结果VM</returns>
        public List<StepResultVM> GetStepResultList(string sectionId, int num = 0)
        {
            string sqlBuilder = string.Empty;

            using (IDbConnection connection = dbHelper.OpenConnection())
            {
                if (dbHelper.dbType == BridaLin.DB.Utility.DBType.MySql)
                {
                    // Results reach the section through their step's evaluation method and are
                    // limited to one review stage. They are ordered by bidder, then step order, so
                    // each bidder's rows are contiguous. The bidder record and bidder tables are
                    // left-joined, so a result missing from them still appears, with a null amount
                    // or name.
                    sqlBuilder = "select a.Bidder,e.`Name` as BidderName,d.BidderAmount,a.StepID,b.StepName,a.StepType,a.IsPass,IFNULL(a.SumScore,0) as SumScore  ,b.StatisticsType,\r\n                                b.MeetType,b.SortNumber as StepSortNum,c.BidSectionID from tb_stepresult a INNER JOIN tb_evalstep b\r\n                                on a.StepID = b.StepID INNER JOIN tb_evalmethod c \r\n                                on b.EvalMethodID = c.ID LEFT JOIN tb_bidderrecord d \r\n                                ON (a.Bidder = d.BidderID and d.BidSectionID=c.BidSectionID) LEFT JOIN tb_bidder e\r\n                                on a.Bidder = e.ID where c.BidSectionID=@SectionID and c.StageNum=@Num\r\n                                ORDER BY a.Bidder,b.SortNumber ";
                }
                else if (dbHelper.dbType == BridaLin.DB.Utility.DBType.SQLServer)
                {
                    sqlBuilder = "select a.Bidder,e.Name as BidderName,d.BidderAmount,a.StepID,b.StepName,a.StepType,a.IsPass,ISNULL(a.SumScore,0) as SumScore  ,b.StatisticsType,\r\n                                b.MeetType,b.SortNumber as StepSortNum,c.BidSectionID from tb_stepresult a INNER JOIN tb_evalstep b\r\n                                on a.StepID = b.StepID INNER JOIN tb_evalmethod c \r\n                                on b.EvalMethodID = c.ID LEFT JOIN tb_bidderrecord d \r\n                                ON (a.Bidder = d.BidderID and d.BidSectionID=c.BidSectionID) LEFT JOIN tb_bidder e\r\n                                on a.Bidder = e.ID where c.BidSectionID=@SectionID and c.StageNum=@Num\r\n                                ORDER BY a.Bidder,b.SortNumber ";
                }
                // num defaults to 0, so a caller that omits it gets stage 0 results only.
                return connection.Query<StepResultVM>(sqlBuilder.ToString(), new { SectionID = sectionId, Num = num }).ToList();
            }
        }

        /// <summary>
        /// 得到环节评分结果列表
        /// </summary>
        /// <param name="stepId">环节ID</param>
        /// <returns>环节评分结果VM</returns>
        public List<StepResultVM> GetStepResultList(string stepId)
        {
            // Unlike the section overload, every join is inner. Results whose bidder has no bidder
            // record in the section, or no bidder row, are dropped, and SumScore is not defaulted
            // to 0.
            var sqlBuilder = "select  a.Bidder,e.Name as BidderName,d.BidderAmount,a.StepID,b.StepName,a.StepType,a.IsPass,a.SumScore,b.StatisticsType,\r\n                                b.MeetType,b.SortNumber as StepSortNum,c.BidSectionID from tb_stepresult a INNER JOIN tb_evalstep b\r\n                                on a.StepID = b.StepID INNER JOIN tb_evalmethod c \r\n                                on b.EvalMethodID = c.ID inner JOIN tb_bidderrecord d \r\n                                ON a.Bidder = d.BidderID and d.BidSectionID=c.BidSectionID inner JOIN tb_bidder e\r\n                                on a.Bidder = e.ID \r\n                                where a.StepID=@stepId  \r\n                                ORDER BY a.Bidder,b.SortNumber ";

            using (IDbConnection connection = dbHelper.OpenConnection())
            {
                var lst = connection.Query<StepResultVM>(sqlBuilder.ToString(), new { stepId = stepId }).ToList();
                return lst;
            }
        }

        /// <summary>
        /// 获取环节评分的相关数据
        /// 通过标段ID
        /// </summary>
        /// <param name="Sectionid">标段ID</param>
        /// <returns></returns>
        public List<StepResultVM> GetListBySectionid(string Sectionid)
        {
            // A result appears only if its bidder and expert exist and the expert has a record for
            // the same section, so scores from experts not registered in the section are excluded.
            // The rows come back unordered.
            var sqlBuilder = " select t.* ,b.Name as BidderName,s.SortNumber,s.StepName,e.Name as ExpertName from tb_StepResult t \r\n                            inner join tb_EvalStep s on t.StepID=s.StepID inner join tb_EvalMethod m on m.ID=s.EvalMethodID \r\n                            inner join tb_Bidder b on b.ID=t.Bidder inner join tb_Experter e on e.ID=t.Experter\r\n                            inner join tb_experterrecord d on d.ExperterID= e.ID and m.BidSectionID = d.BidSectionID\r\n                            where m.BidSectionID=@BidSectionID;";
            using (IDbConnection connection = dbHelper.OpenConnection())
            {
                return connection.Query<StepResultVM>(sqlBuilder, new { BidSectionID = Sectionid }).ToList();
            }
        }

        /// <summary>
        /// 获取环节分数的相关数据
        /// 通过评分方法ID
        /// </summary>
        /// <param name="EvalMethodID">评分方法ID</param>
        /// <returns></returns>
        public List<StepScoreVM> GetListByEMID(string EvalMethodID)
        {
            var sqlBuilder = new StringBuilder();
            #region Sql语句
            // Returns every column of tb_StepScore for the method, in database order.
            sqlBuilder.Append("select * from tb_StepScore where EvalMethodID=@EvalMethodID");
            #endregion
            using (IDbConnection connection = dbHelper.OpenConnection())
            {
                return connection.Query<StepScoreVM>(sqlBuilder.ToString(), new { EvalMethodID = EvalMethodID }).ToList();
            }
        }

        /// <summary>
        /// 批量新增环节信息
        /// </summary>
        /// <param name="lstStepForInsert"></param>
        /// <returns></returns>
        public bool BatchInsert(List<EvalStepVM> lstStepForInsert)
        {
            var success = true;

            using (var conn = dbHelper.OpenConnection())
            {
                using (var trans = conn.BeginTransaction())
                {
                    int rows = 0;
                    string sql = string.Empty;
                    // A null or empty list returns false before any insert; the using blocks still
                    // dispose the open transaction and connection.
                    if (lstStepForInsert == null || lstStepForInsert.Count == 0) return false;

                    sql = "INSERT INTO tb_EvalStep (StepID,EvalMethodID,StepName,StepType,MeetType,StatisticsType,Score,Weight,SortNumber,FieldID,HaveBond,Remark,Creator,CreateTime,Updator,UpdateTime,EvalMethodType,AllowInputScore,AllowIncluded) \r\n                            VALUES (@StepID,@EvalMethodID,@StepName,@StepType,@MeetType,@StatisticsType,@Score,@Weight,@SortNumber,@FieldID,@HaveBond,@Remark,@Creator,@CreateTime,@Updator,@UpdateTime,@EvalMethodType,@AllowInputScore,@AllowIncluded)";
                    foreach (EvalStepVM item in lstStepForInsert)
                    {
                        // Dapper takes each parameter value from the item's property of the same
                        // name.
                        rows += conn.Execute(sql, item, trans);
                    }

                    // Any insert that affects fewer rows makes the total short, for example 4
                    // items giving 3 rows, and then the whole batch is rolled back.
                    success = rows < lstStepForInsert.Count ? false : true;

                    if (success)
                        trans.Commit();
                    else
                        trans.Rollback();
                }
            }
            return success;
        }
        #endregion  BasicMethod

        /// <summary>
        /// 按投标人汇总环节评分（专家全部通过才通过，得分取专家平均分）
        /// </summary>
        /// <param name="stepId">环节ID</param>
        public List<EvalBidResultVM> GetBidderStepResultList(string stepId)
        {
            // Produces one row per bidder for the step. With 0/1 pass flags, MIN(IsPass) gives 0
            // if any expert failed the bidder. The score is the experts' average rounded to two
            // decimals and returned as text; for example, 80, 85 and 90 give 85.00. AVG skips null
            // SumScore values, and MAX(StepType) picks a single value for the group.
            string sql = @"select c.BidSectionID, a.StepID, b.StepName, MAX(a.StepType) as StepType, a.Bidder as BidderID, e.Name as BidderName,
                                MIN(a.IsPass) as IsPass, CAST(ROUND(AVG(a.SumScore), 2) AS CHAR) as Score, b.SortNumber as StepSortNum, d.BidderAmount
                                from tb_stepresult a INNER JOIN tb_evalstep b on a.StepID = b.StepID
                                INNER JOIN tb_evalmethod c on b.EvalMethodID = c.ID
                                INNER JOIN tb_bidderrecord d ON a.Bidder = d.BidderID and d.BidSectionID = c.BidSectionID
                                INNER JOIN tb_bidder e on a.Bidder = e.ID
                                where a.StepID = @stepId
                                GROUP BY c.BidSectionID, a.StepID, b.StepName, a.Bidder, e.Name, b.SortNumber, d.BidderAmount";
            using (IDbConnection connection = dbHelper.OpenConnection())
            {
                // The inner joins drop results whose bidder has no bidder record in the step's
                // section.
                return connection.Query<EvalBidResultVM>(sql, new { stepId = stepId }).ToList();
            }
        }
    }
}
