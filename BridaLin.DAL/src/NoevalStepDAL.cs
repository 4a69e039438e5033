/*
 * Reads and writes rows of tb_NoevalStep through Dapper, using a fresh DBHelper connection for
 * each call. Insert, Update and GetModel bind the model's properties to @ parameters of the same
 * name. Delete and MultiDelete remove rows by ID. Both PageList overloads pass the table name and
 * a fixed ID ordering to DBHelper. No state is shared between calls besides the helper instance,
 * so the methods can be called in any order.
 */
using Dapper;
using BridaLin.Log.Utility;
using Maticsoft.DBUtility;
using BridaLin.DB.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;

namespace BridaLin.DAL
{
    /// <summary>
	/// 数据访问类:NoevalStepDAL
	/// </summary>
	public class NoevalStepDAL : INoevalStepDAL
    {
        #region 构造函数及变量
        public NoevalStepDAL()
        { }
        /// <summary>
        /// Created with the instance. Every method asks it for a new connection and disposes that
        /// connection through using before returning.
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();
        #endregion
        #region 增删改方法
        public bool Insert(NoevalStepModel model)
        {

            StringBuilder sql = new StringBuilder();
            sql.Append("INSERT INTO tb_NoevalStep ");
            // This column list and the VALUES list must stay in the same order and match
            // NoevalStepModel's property names, because Dapper fills each @name from the property
            // of that name.
            sql.Append("(ID,Name,ReviewTeam,PreImagePath,OldImagePath,EnterpriseID,Creator,CreateTime,Updator,UpdateTime,SortNum,StepType)");
            sql.Append(" VALUES ");
            sql.Append("(@ID,@Name,@ReviewTeam,@PreImagePath,@OldImagePath,@EnterpriseID,@Creator,@CreateTime,@Updator,@UpdateTime,@SortNum,@StepType)");

            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Execute returns the affected row count, so true means the one row went in. A
                // database error is not caught here and reaches the caller.
                return conn.Execute(sql.ToString(), model) > 0;
            }
        }
        //修改记录
        public bool Update(NoevalStepModel model)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("UPDATE tb_NoevalStep SET ");
            // Every column is overwritten from the model, Creator and CreateTime included, so a
            // caller must start from the stored row or those values are replaced by whatever the
            // model holds.
            sql.Append("ID=@ID,Name=@Name,ReviewTeam=@ReviewTeam,PreImagePath=@PreImagePath,OldImagePath=@OldImagePath,EnterpriseID=@EnterpriseID,Creator=@Creator,CreateTime=@CreateTime,Updator=@Updator,UpdateTime=@UpdateTime,SortNum=@SortNum,StepType=@StepType");
            sql.Append(" Where ID=@ID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // False when no row has this ID, since zero rows are affected.
                return conn.Execute(sql.ToString(), model) > 0;
            }
        }
        //删除记录
        public bool Delete(Guid id)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("delete from tb_NoevalStep where ID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // The key is bound as the Guid's string text, while GetModel binds the Guid value
                // itself.
                return conn.Execute(sql.ToString(), new { id = id.ToString() }) > 0;
            }
        }
        //批量删除记录
        public bool MultiDelete(string[] ids)
        {
            bool ok = false;
            string sql = "delete from tb_NoevalStep where ID=@id";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    // All deletes share one transaction and must each remove exactly one row. For
                    // example, ids {a, b, c} where only a and c exist give count 2, not 3, so
                    // nothing is deleted and false is returned. A repeated id also falls short,
                    // because its second delete affects nothing. An empty array gives 0 == 0 and
                    // returns true.
                    var count = 0;
                    foreach (var item in ids)
                    {
                        count += conn.Execute(sql, new { id = item }, trans);
                    }
                    ok = count == ids.Length;
                    if (ok)
                    {
                        trans.Commit();
                    }
                    else
                    {
                        trans.Rollback();
                    }
                    conn.Close();
                }
                return ok;
            }
        }

        public NoevalStepModel GetModel(Guid id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,Name,ReviewTeam,PreImagePath,OldImagePath,EnterpriseID,Creator,CreateTime,Updator,UpdateTime,SortNum,StepType from tb_NoevalStep ");
            strSql.Append(" where ID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // FirstOrDefault gives null when no row matches.
                return conn.Query<NoevalStepModel>(strSql.ToString(), new { id = id }).FirstOrDefault();
            }
        }

        public IEnumerable<NoevalStepModel> PageList(NoevalStepVM vm, ref int total)
        {
            // Only PageIndex and PageSize are read from vm and no filter is set, so pages run over
            // the whole table by ascending ID.
            PPModel pgm = new PPModel()
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                Order = " ID ASC",
                TableName = "tb_NoevalStep"
            };
            // The caller's total variable is handed on by ref to DBHelper.
            return dbHelper.PageList<NoevalStepModel>(pgm, ref total);
        }
        public IEnumerable<NoevalStepVM> PageList(NoevalStepVM vm)
        {
            PPModel pgm = new PPModel()
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                TotalNum = vm.TotalNum,
                Order = " ID ASC",
                TableName = "tb_NoevalStep"
            };
            var result = dbHelper.PageList<NoevalStepVM>(pgm);
            // Copies the TotalNum held by the PPModel after the call back into vm, so the caller
            // reads the count from the object it passed in.
            vm.TotalNum = pgm.TotalNum;
            return result;
        }
        #endregion
    }
}
