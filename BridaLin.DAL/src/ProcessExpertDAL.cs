/*
 * Persists rows of tb_ProcessExpert, keyed by ID, through Dapper, with a fresh DBHelper connection
 * for each call. Insert, update and delete return true when a row is affected. MultiDelete wraps
 * its deletes in one transaction and commits only when their affected counts add up to the number
 * of ids. Both PageList overloads pass paging to DBHelper, ordered by ID ascending.
 */
using System;
using System.Data;
using System.Linq;
using Dapper;
using System.Text;
using Maticsoft.DBUtility;
using BridaLin.IDAL;
using BridaLin.Model;
using System.Collections.Generic;
using BridaLin.ViewModel;


namespace BridaLin.DAL
{
    /// <summary>
    /// 评审人日志
    /// </summary>
    public class ProcessExpertDAL : IProcessExpertDAL
    {
        /// <summary>
        /// Connections come from this helper for each call; the instance holds no open connection.
        /// </summary>
        readonly DBHelper dbHelper = new DBHelper();
        /// <summary>
        /// 增加
        /// </summary>
        public bool Insert(ProcessExpertModel model)
        {       
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO tb_ProcessExpert (ID,ExperterrecordID,EvalNodeStepID,Creator,CreatTime,Updator,UpdateTime,IsEnd,Step,BidSectionID) VALUES (@ID,@ExperterrecordID,@EvalNodeStepID,@Creator,@CreatTime,@Updator,@UpdateTime,@IsEnd,@Step,@BidSectionID)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Execute(strSql.ToString(), model) > 0 ? true : false;
            }
        }
        /// <summary>
        /// 修改
        /// </summary>
        public bool Update(ProcessExpertModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // The row is located by the model's ID, and that ID is also written back, so the key
            // cannot change here; if no row has that ID the result is false.
            strSql.Append("UPDATE tb_ProcessExpert SET ID=@ID,ExperterrecordID=@ExperterrecordID,EvalNodeStepID=@EvalNodeStepID,Creator=@Creator,CreatTime=@CreatTime,Updator=@Updator,UpdateTime=@UpdateTime,IsEnd=@IsEnd,Step=@Step,BidSectionID=@BidSectionID Where ID=@ID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Execute(strSql.ToString(), model) > 0 ? true : false;
            }
        }
        /// <summary>
        /// 删除
        /// </summary>
        public bool Delete(Guid id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from tb_ProcessExpert where ID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // The Guid key is bound as a string; an unknown id affects no rows and yields
                // false.
                return conn.Execute(strSql.ToString(), new { id = id.ToString() }) > 0 ? true : false;
            }
        }
        public bool MultiDelete(string[] ids)
        {
            bool flag = false;
            string strSql = "delete from tb_ProcessExpert where ID=@id";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (var trans = conn.BeginTransaction())
                {
                    int num = 0;
                    foreach (var item in ids)
                    {
                        // Each delete joins the one transaction, and num accumulates the affected
                        // rows.
                        num = num + conn.Execute(strSql, new { id = item }, trans);
                    }
                    // Commits only when total affected rows equal ids.Length. For example, two ids
                    // where one is already gone give 1 ≠ 2, and both deletes roll back; an empty
                    // array commits and returns true.
                    flag = num == ids.Length ? true : false;
                    if (flag)
                        trans.Commit();
                    else
                        trans.Rollback();
                    conn.Close();
                }
                return flag;
            }
        }
        public ProcessExpertModel GetModel(Guid id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,ExperterrecordID,EvalNodeStepID,Creator,CreatTime,Updator,UpdateTime,IsEnd,Step,BidSectionID from tb_ProcessExpert  where ID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // FirstOrDefault yields null when no row matches.
                return conn.Query<ProcessExpertModel>(strSql.ToString(), new { id = id }).FirstOrDefault();
            }
        }

        public IEnumerable<ProcessExpertModel> PageList(ProcessExpertVM vm, ref int total)
        {
            PPModel model = new PPModel();
            model.PageIndex = vm.PageIndex;
            model.PageSize = vm.PageSize;
            model.Order = " ID ASC";
            model.TableName = "tb_ProcessExpert";
            // The total row count reaches the caller through the ref parameter handed to DBHelper.
            return dbHelper.PageList<ProcessExpertModel>(model, ref total);
        }
        public IEnumerable<ProcessExpertVM> PageList(ProcessExpertVM vm)
        {
            PPModel model = new PPModel();
            model.PageIndex = vm.PageIndex;
            model.PageSize = vm.PageSize;
            model.TotalNum = vm.TotalNum;
            model.Order = " ID ASC";
            model.TableName = "tb_ProcessExpert";
            var result = dbHelper.PageList<ProcessExpertVM>(model);
            // The count read from the paging model after the query is copied into vm.TotalNum for
            // the caller.
            vm.TotalNum = model.TotalNum;
            return result;
        }
    }
}
