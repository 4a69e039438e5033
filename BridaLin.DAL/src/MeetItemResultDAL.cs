/*
 * Reads and writes tb_MeetItemResult rows through Dapper, using a connection that DBHelper opens
 * for each method call. Insert behaves as an upsert keyed on ItemID, Bidder and Experter.
 * InsertList replaces a step's summary rows inside one transaction. The list-insert and
 * multi-delete paths add up affected rows and commit only when the sum matches the number of
 * items. Paging goes to DBHelper.PageList through a PPModel that carries the table, order and page
 * fields. The two filtered reads share a query in which a null ID, StepID or ItemID matches every
 * row.
 */
using BridaLin.QueryDTO;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Text;
using BridaLin.IDAL;
using System.Data.SqlClient;
using BridaLin.Model;
using BridaLin.ViewModel;
using System.Data;
using Maticsoft.DBUtility;
using Dapper;
using BridaLin.DB.Common.Utility;

namespace BridaLin.DAL
{
    public class MeetItemResultDAL : IMeetItemResultDAL
    {
        /// <summary>
        /// Each DAL instance creates its own helper. Every method asks it for a new connection and
        /// disposes that connection before returning, so no connection is shared between calls.
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();
        
        /// <summary>
        /// The select on ItemID, Bidder and Experter chooses between a narrow update and a full
        /// insert. The check and the write run in one transaction so they commit together. Returns
        /// true when the write affected at least one row; any exception rolls back and returns
        /// false instead of propagating.
        /// </summary>
        public bool Insert(MeetItemResultModel model)
        {
            bool result = false;
            StringBuilder strSql = new StringBuilder();
            string sql = "select * from tb_MeetItemResult where ItemID=@ItemID and Bidder=@Bidder and Experter=@Experter";
            strSql.Append("INSERT INTO tb_MeetItemResult (ID,StepID,ItemID,Bidder,Experter,IsPass,Creator,CreateTime,Updator,UpdateTime,Remark) VALUES (@ID,@StepID,@ItemID,@Bidder,@Experter,@IsPass,@Creator,@CreateTime,@Updator,@UpdateTime,@Remark)");
            using (IDbConnection conn = this.dbHelper.OpenConnection())
            {
                IDbTransaction tran = conn.BeginTransaction();
                try
                {
                    MeetItemResultModel modelExist = conn.Query<MeetItemResultModel>(sql, model, tran).FirstOrDefault();
                    if (modelExist != null)
                    { //数据存在，做更新操作
                        // On the update path, only IsPass and Remark change. StepID, ID, Creator,
                        // CreateTime and the other columns of the existing row keep their stored
                        // values.
                        sql = "update tb_MeetItemResult set IsPass=@IsPass,Remark=@Remark where ItemID=@ItemID and Bidder=@Bidder and Experter=@Experter ";
                        result = conn.Execute(sql, model, tran) > 0;
                    }
                    else
                    { //不存在做插入操作
                        result = conn.Execute(strSql.ToString(), model, tran) > 0;
                    }
                    tran.Commit();
                    return result;
                }
                catch (System.Exception)
                {
                    tran.Rollback();
                    return false;
                }
            }
        }

        /// <summary>
        /// Matches on model.ID and overwrites every column with the model's values. Returns false
        /// when no row has that ID.
        /// </summary>
        public bool Update(MeetItemResultModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("UPDATE tb_MeetItemResult SET ID=@ID,StepID=@StepID,ItemID=@ItemID,Bidder=@Bidder,Experter=@Experter,IsPass=@IsPass,Creator=@Creator,CreateTime=@CreateTime,Updator=@Updator,UpdateTime=@UpdateTime,Remark=@Remark Where ID=@ID");
            using (IDbConnection conn = this.dbHelper.OpenConnection())
            {
                return conn.Execute(strSql.ToString(), model) > 0;
            }
        }
        /// <summary>
        /// 批量插入汇总结果
        /// </summary>
        /// <param name="lstSumResult"></param>
        /// <returns></returns>
        public bool InsertList(List<MeetItemResultVM> lstSumResult)
        {
            // An empty list returns true without opening a connection, so no summary rows are
            // deleted.
            if (lstSumResult.Count == 0)
            {
                return true;
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO tb_MeetItemResult (ID,StepID,ItemID,Bidder,Experter,IsPass,Creator,CreateTime,Updator,UpdateTime,Remark) VALUES (@ID,@StepID,@ItemID,@Bidder,@Experter,@IsPass,@Creator,@CreateTime,@Updator,@UpdateTime,@Remark)");
            // Only the StepID of the first element is bound, so every element is expected to
            // belong to that one step. Summary rows of other steps are left alone.
            string sql = "delete from tb_MeetItemResult where StepID=@StepID and Experter='汇总'";
            bool hasImport = false;
            using (IDbConnection conn = this.dbHelper.OpenConnection())
            {
                using (IDbTransaction tran = conn.BeginTransaction())
                {
                    // The delete's row count is not added to i, so the commit depends only on the
                    // inserts.
                    conn.Execute(sql.ToString(), new { StepID = lstSumResult[0].StepID }, tran);
                    int i = 0;
                    foreach (var vm in lstSumResult)
                    {
                        i = i + conn.Execute(strSql.ToString(), vm, tran);
                    }

                    // Example: three elements that each insert one row give i = 3, which equals
                    // Count, so the transaction commits. If an Execute throws, the exception
                    // leaves the using block and the transaction is disposed without a commit.
                    hasImport = i == lstSumResult.Count;
                    if (hasImport)
                    {
                        tran.Commit();
                    }
                    else
                    {
                        tran.Rollback();
                    }
                    conn.Close();
                }
                return hasImport;
            }

        }

        /// <summary>
        /// The Guid is bound in its string form here, while GetModel binds the Guid itself.
        /// </summary>
        public bool Delete(System.Guid id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from tb_MeetItemResult where ID=@id");
            using (IDbConnection conn = this.dbHelper.OpenConnection())
            {
                return conn.Execute(strSql.ToString(), new { @id = id.ToString() }) > 0;
            }
        }

        /// <summary>
        /// Deletes each ID in one transaction and commits only if the total affected rows equals
        /// the number of IDs. Example: ["a","a"] deletes one row and then zero, giving 1 against 2,
        /// so the delete rolls back and false is returned. An empty array gives 0 == 0, commits and
        /// returns true.
        /// </summary>
        public bool MultiDelete(string[] ids)
        {
            bool result = false;
            List<string> idlist = new List<string>();
            for (int i = 0; i < ids.Length; i++)
            {
                idlist.Add(ids[i]);
            }
            using (IDbConnection conn = this.dbHelper.OpenConnection())
            {
                using (IDbTransaction tran = conn.BeginTransaction())
                {
                    int i = 0;
                    foreach (var id in idlist)
                    {
                        i = i + conn.Execute("delete from tb_MeetItemResult where ID=@id", new { @id = id }, tran);
                    }

                    result = i == idlist.Count;
                    if (result)
                    {
                        tran.Commit();
                    }
                    else
                    {
                        tran.Rollback();
                    }
                    conn.Close();
                }
                return result;
            }
        }

        /// <summary>
        /// Returns null when no row has the given ID.
        /// </summary>
        public MeetItemResultModel GetModel(System.Guid id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,StepID,ItemID,Bidder,Experter,IsPass,Creator,CreateTime,Updator,UpdateTime,Remark from tb_MeetItemResult  where ID=@id");
            using (IDbConnection conn = this.dbHelper.OpenConnection())
            {
                return conn.Query<MeetItemResultModel>(strSql.ToString(), new { @id = id }).FirstOrDefault();
            }
        }


        /// <summary>
        /// Only PageIndex and PageSize are read from vm, so no other property of vm narrows the
        /// rows. Rows are ordered by ID ascending, and the row total comes back through total.
        /// </summary>
        public IEnumerable<MeetItemResultModel> PageList(MeetItemResultVM vm, ref int total)
        {
            var pageModel = new PPModel
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                Order = " ID ASC",
                TableName = "tb_MeetItemResult"
            };
            return dbHelper.PageList<MeetItemResultModel>(pageModel, ref total);
        }


        /// <summary>
        /// vm.TotalNum is passed in on the page model and then replaced with the value the page
        /// model holds after the helper runs. The caller reads the total from vm.TotalNum.
        /// </summary>
        public IEnumerable<MeetItemResultVM> PageList(MeetItemResultVM vm)
        {
            var pageModel = new PPModel
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                TotalNum = vm.TotalNum,
                Order = " ID ASC",
                TableName = "tb_MeetItemResult"
            };
            var result = dbHelper.PageList<MeetItemResultVM>(pageModel);
            vm.TotalNum = pageModel.TotalNum;
            return result;

        }
        /// <summary>
        /// 检查数据（CheckReslut）
        /// </summary>
        public List<MeetItemResultVM> CheckReslut(MeetItemResultVM model)
        {
            StringBuilder strSql = new StringBuilder();
            // Each of ID, StepID and ItemID that is null on the model drops its condition. A model
            // with all three null returns the whole table.
            strSql.Append("SELECT * FROM tb_MeetItemResult WHERE (@ID IS NULL OR ID=@ID) AND (@StepID IS NULL OR StepID=@StepID) AND (@ItemID IS NULL OR ItemID=@ItemID)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<MeetItemResultVM>(strSql.ToString(), model).ToList();
            }
        }

        /// <summary>
        /// 获取数据（GetResultList）
        /// </summary>
        public List<MeetItemResultVM> GetResultList(MeetItemResultVM model)
        {
            StringBuilder strSql = new StringBuilder();
            // Runs the same filter as CheckReslut, so a null ID, StepID or ItemID again matches
            // every row.
            strSql.Append("SELECT * FROM tb_MeetItemResult WHERE (@ID IS NULL OR ID=@ID) AND (@StepID IS NULL OR StepID=@StepID) AND (@ItemID IS NULL OR ItemID=@ItemID)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<MeetItemResultVM>(strSql.ToString(), model).ToList();
            }
        }

        /// <summary>
        /// 重置数据（ResetMeetItemResultDefaultValue）
        /// </summary>
        public bool ResetMeetItemResultDefaultValue(MeetItemResultVM model)
        {
            StringBuilder strSql = new StringBuilder();
            // Overwrites every column of the row with the model's ID, including IsAudit and
            // AuditComplete. Column names here are quoted with backticks, unlike the statements
            // above.
            strSql.Append("UPDATE tb_MeetItemResult SET `StepID`=@StepID,`ItemID`=@ItemID,`Bidder`=@Bidder,`Experter`=@Experter,`IsPass`=@IsPass,`Creator`=@Creator,`CreateTime`=@CreateTime,`Updator`=@Updator,`UpdateTime`=@UpdateTime,`Remark`=@Remark,`IsAudit`=@IsAudit,`AuditComplete`=@AuditComplete WHERE `ID`=@ID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 处理数据（SysOtherBidderItems）
        /// </summary>
        public bool SysOtherBidderItems(MeetItemResultVM model)
        {
            StringBuilder strSql = new StringBuilder();
            // Inserts one row with every column, IsAudit and AuditComplete included, and returns
            // true when a row was written. Unlike Insert, it does not first check for an existing
            // ItemID, Bidder and Experter row.
            strSql.Append("INSERT INTO tb_MeetItemResult (`ID`,`StepID`,`ItemID`,`Bidder`,`Experter`,`IsPass`,`Creator`,`CreateTime`,`Updator`,`UpdateTime`,`Remark`,`IsAudit`,`AuditComplete`) VALUES (@ID,@StepID,@ItemID,@Bidder,@Experter,@IsPass,@Creator,@CreateTime,@Updator,@UpdateTime,@Remark,@IsAudit,@AuditComplete)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }
    }
}
