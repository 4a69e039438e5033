/*
 * Stores and retrieves evaluation results in tb_EvalBidResult, one row per ID, using Dapper over
 * connections from dbHelper. Single inserts, updates and deletes each use their own connection.
 * MultiInsert and MultiDelete each run a loop inside one transaction and commit only if the summed
 * affected-row count matches the input size. DataItemSummary inserts a row with a different column
 * set that includes FinalRanking. The paging overloads delegate to dbHelper with ascending ID
 * order.
 */
using System;
using BridaLin.QueryDTO;
using Dapper;
using Maticsoft.DBUtility;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.ViewModel;

namespace BridaLin.DAL
{
    ///<summary>
    /// 评分评审结果表数据层
    //评标结果表   
    ///</summary>
    public class EvalBidResultDAL : IEvalBidResultDAL
    {
        /// <summary>
        /// Shared by every method, each of which opens its own connection from it and disposes that
        /// connection on exit.
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();
        public EvalBidResultDAL()
        { }

        public bool Insert(EvalBidResultModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // This column list is the same as the one in MultiInsert, so a column change has to be
            // made in both places.
            strSql.Append("INSERT INTO tb_EvalBidResult (ID,BidSectionID,StepID,StepName,StepType,BidderID,BidderName,BidAmount,IsPass,Score,SumScore,MinScore,MaxScore,Ranking,StepSortNum,StageNum,Remark,Creator,CreateTime,IsPassText,ZwzValue,ZwzPrice,CValue) VALUES (@ID,@BidSectionID,@StepID,@StepName,@StepType,@BidderID,@BidderName,@BidAmount,@IsPass,@Score,@SumScore,@MinScore,@MaxScore,@Ranking,@StepSortNum,@StageNum,@Remark,@Creator,@CreateTime,@IsPassText,@ZwzValue,@ZwzPrice,@CValue)");
            using (IDbConnection conn = dbHelper.OpenConnection())
                return conn.Execute(strSql.ToString(), model) > 0;
        }


        /// <summary>
        /// Writes a list of view models in one transaction, so either all rows are kept or none
        /// are. An empty list sums to 0, which equals Count, so it commits and returns true.
        /// </summary>
        public bool MultiInsert(List<EvalBidResultVM> lstResultForInsert)
        {
            bool isSuc = false;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO tb_EvalBidResult (ID,BidSectionID,StepID,StepName,StepType,BidderID,BidderName,BidAmount,IsPass,Score,SumScore,MinScore,MaxScore,Ranking,StepSortNum,StageNum,Remark,Creator,CreateTime,IsPassText,ZwzValue,ZwzPrice,CValue) VALUES (@ID,@BidSectionID,@StepID,@StepName,@StepType,@BidderID,@BidderName,@BidAmount,@IsPass,@Score,@SumScore,@MinScore,@MaxScore,@Ranking,@StepSortNum,@StageNum,@Remark,@Creator,@CreateTime,@IsPassText,@ZwzValue,@ZwzPrice,@CValue)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    int num = 0;
                    foreach (var model in lstResultForInsert)
                    {
                        // Each model is bound separately, and the shared transaction keeps every
                        // insert pending until the commit decision below.
                        num = num + conn.Execute(strSql.ToString(), model, trans);
                    }
                    // For example, with five models, each insert normally adds one row, so num
                    // reaches 5 and the batch commits. Any smaller total rolls back the whole
                    // batch. An exception thrown by Execute leaves the loop before Commit is
                    // reached.
                    isSuc = (num == lstResultForInsert.Count);
                    if (isSuc)
                        trans.Commit();
                    else
                        trans.Rollback();
                    conn.Close();
                }

                return isSuc;
            }
        }

        public bool Update(EvalBidResultModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // ID is both written and matched, so this rewrites every other column of an existing
            // result. It returns false when no row has that ID.
            strSql.Append("UPDATE tb_EvalBidResult SET ID=@ID,BidSectionID=@BidSectionID,StepID=@StepID,StepName=@StepName,StepType=@StepType,BidderID=@BidderID,BidderName=@BidderName,BidAmount=@BidAmount,IsPass=@IsPass,Score=@Score,SumScore=@SumScore,MinScore=@MinScore,MaxScore=@MaxScore,Ranking=@Ranking,StepSortNum=@StepSortNum,StageNum=@StageNum,Remark=@Remark,Creator=@Creator,CreateTime=@CreateTime,IsPassText=@IsPassText,ZwzValue=@ZwzValue,ZwzPrice=@ZwzPrice,CValue=@CValue Where ID=@ID");
            using (IDbConnection conn = dbHelper.OpenConnection())
                return conn.Execute(strSql.ToString(), model) > 0;
        }

        public bool Delete(System.Guid id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from tb_EvalBidResult where ID=@id");
            // The id is sent as a string here, while GetModel binds the Guid value.
            using (IDbConnection conn = dbHelper.OpenConnection())
                return conn.Execute(strSql.ToString(), new { id = id.ToString() }) > 0;
        }

        public bool MultiDelete(string[] ids)
        {
            bool isSuc = false;
            string strSql = "delete from tb_EvalBidResult where ID=@id";

            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    int num = 0;
                    foreach (var id in ids)
                    {
                        num = num + conn.Execute(strSql, new { id = id }, trans);
                    }

                    // All deletes stay only if every id removed a row. With ids {x, x}, the second
                    // delete affects 0 rows, num is 1 against a length of 2, and the transaction
                    // rolls back.
                    isSuc = (num == ids.Length);
                    if (isSuc)
                        trans.Commit();
                    else
                        trans.Rollback();
                    conn.Close();
                }
                return isSuc;
            }
        }

        public EvalBidResultModel GetModel(System.Guid id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,BidSectionID,StepID,StepName,StepType,BidderID,BidderName,BidAmount,IsPass,Score,SumScore,MinScore,MaxScore,Ranking,StepSortNum,StageNum,Remark,Creator,CreateTime,IsPassText,ZwzValue,ZwzPrice,CValue from tb_EvalBidResult ");
            strSql.Append(" where ID=@id");
            // Gives the first matching row, or the default when the ID is unknown.
            using (IDbConnection conn = dbHelper.OpenConnection())
                return conn.Query<EvalBidResultModel>(strSql.ToString(), new { id = (System.Guid)id }).FirstOrDefault();
        }

        /// <summary>
        /// 分页列表
        /// </summary>
        /// <param name="vm"></param>
        /// <param name="total"></param>
        /// <returns></returns>
        public IEnumerable<EvalBidResultModel> PageList(EvalBidResultVM vm, ref int total)
        {
            // Apart from the page index and size, no field of vm reaches the query.
            PPModel pageParm = new PPModel
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                Order = " ID ASC",
                TableName = "tb_EvalBidResult"
            };
            // dbHelper receives total by reference, so the count it sets is what the caller sees.
            return dbHelper.PageList<EvalBidResultModel>(pageParm, ref total);
        }

        public IEnumerable<EvalBidResultVM> PageList(EvalBidResultVM vm)
        {
            PPModel pageParm = new PPModel
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                TotalNum = vm.TotalNum,
                Order = " ID ASC",
                TableName = "tb_EvalBidResult"
            };
            IEnumerable<EvalBidResultVM> lst = dbHelper.PageList<EvalBidResultVM>(pageParm);
            // The count is copied from pageParm into vm after the query, so vm is both the input
            // and the carrier of the total.
            vm.TotalNum = pageParm.TotalNum;
            return lst;
        }
        /// <summary>
        /// 处理数据（DataItemSummary）
        /// </summary>
        public bool DataItemSummary(EvalBidResultVM model)
        {
            StringBuilder strSql = new StringBuilder();
            // Unlike Insert, this list adds FinalRanking and leaves out ZwzValue, ZwzPrice and
            // CValue. Column names are backtick-quoted in the MySQL style, and the table name is
            // written in lower case.
            strSql.Append("INSERT INTO tb_evalbidresult (`StepName`,`StepType`,`BidderName`,`IsPassText`,`FinalRanking`,`ID`,`BidSectionID`,`StepID`,`BidderID`,`BidAmount`,`IsPass`,`Score`,`SumScore`,`MinScore`,`MaxScore`,`Ranking`,`StepSortNum`,`StageNum`,`Remark`,`Creator`,`CreateTime`) VALUES (@StepName,@StepType,@BidderName,@IsPassText,@FinalRanking,@ID,@BidSectionID,@StepID,@BidderID,@BidAmount,@IsPass,@Score,@SumScore,@MinScore,@MaxScore,@Ranking,@StepSortNum,@StageNum,@Remark,@Creator,@CreateTime)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Returns true when at least one row was inserted.
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }
    }
}
