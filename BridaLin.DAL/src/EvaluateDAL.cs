/*
 * Stores and reads evaluation records in tb_Evaluate through Dapper over connections supplied by a
 * DBHelper, with single-row insert, update, delete and lookup, a transactional batch delete, and a
 * paged listing. Each method opens its own connection inside a using block, so no connection or
 * transaction is shared between calls. Write methods turn the affected-row count into a bool, and
 * PageList hands paging state to the helper and copies the total back onto the caller's view
 * model.
 */
using Dapper;
using Maticsoft.DBUtility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using BridaLin.Model;
using BridaLin.IDAL;

using BridaLin.ViewModel;

namespace BridaLin.DAL
{
    /// <summary>
    /// A data access layer that performs sql operations 
    /// against the tb_Evaluate table
    /// </summary>
	public class EvaluateDAL : IEvaluateDAL
    {
        /// <summary>
        /// One helper per DAL instance; it is only used to open connections and to run the paged
        /// query, and each method disposes the connection it opens.
        /// </summary>
        readonly DBHelper dbHelper = new DBHelper();

        #region EvaluateDAL

        /// <summary>
        /// 添加一条Evaluate数据
        /// </summary>
        /// <param name="model">待添加的对象</param>
        /// <returns>true-添加成功，false-添加失败</returns>
        public bool Insert(EvaluateModel model)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("INSERT INTO tb_Evaluate (ID,Title,Creator,CreateTime) VALUES (@ID,@Title,@Creator,@CreateTime)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // The ternary and the != 0 test together mean true exactly when at least one row
                // was inserted; Dapper binds @ID, @Title, @Creator and @CreateTime from the
                // model's properties of the same names.
                int num = conn.Execute(sql.ToString(), model) > 0 ? 1 : 0;
                return num != 0;
            }
        }

        /// <summary>
        /// 更新一条Evaluate数据
        /// </summary>
        /// <param name="model">待更新的对象</param>
        /// <returns>true-更新成功，false-更新失败</returns>
        public bool Update(EvaluateModel model)
        {
            StringBuilder sql = new StringBuilder();
            // ID is both set and matched, so the key never changes; an ID with no row updates
            // nothing and the method returns false.
            sql.Append("UPDATE tb_Evaluate SET ID=@ID,Title=@Title,Creator=@Creator,CreateTime=@CreateTime Where ID=@ID");

            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int num = conn.Execute(sql.ToString(), model) > 0 ? 1 : 0;
                return num != 0;
            }
        }

        /// <summary>
        /// 根据ID删除表
        /// </summary>
        /// <param name="id">待删除的ID</param>
        /// <returns>true-删除成功，false-删除失败</returns>
        public bool Delete(Guid id)
        {
            const string strSql = @"delete from tb_Evaluate where ID=@id";

            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // The Guid is sent as its string form; a missing ID deletes zero rows and gives
                // false.
                int num = conn.Execute(strSql, new { id = id.ToString() }) > 0 ? 1 : 0;
                return num != 0;
            }
        }

        /// <summary>
        /// 批量删除Evaluate
        /// </summary>
        /// <param name="ids"></param>
        /// <returns>true-删除成功，false-删除失败</returns>
        public bool MultiDelete(string[] ids)
        {
            bool flag = false;
            StringBuilder sql = new StringBuilder();
            sql.Append("delete from tb_Evaluate where ID=@id");

            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // All deletes run in one transaction, so either every listed row goes or none
                // does.
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    int num = 0;
                    foreach (var item in ids)
                    {
                        num += conn.Execute(sql.ToString(), new { id = item }, trans);
                    }
                    // Success requires one deleted row per ID: for three IDs where one is absent,
                    // num is 2, the check fails and the transaction rolls back. An empty array
                    // gives 0 == 0, so it commits and returns true.
                    flag = (num == ids.Count()) ? true : false;

                    if (flag)
                        trans.Commit();
                    else
                        trans.Rollback();
                    conn.Close();
                }
                return flag;
            }

        }

        /// <summary>
        /// 根据id得到一个对象实体
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>对象实体</returns>		
        public EvaluateModel GetModel(Guid id)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("select ID,Title,Creator,CreateTime from tb_Evaluate  where ID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // FirstOrDefault yields null when no row has this ID, so callers must check for
                // null.
                var model = conn.Query<EvaluateModel>(sql.ToString(), new { id = id }).FirstOrDefault();
                return model;
            }
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public IEnumerable<EvaluateVM> PageList(EvaluateVM vm)
        {
            PPModel pp = new PPModel
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                TotalNum = vm.TotalNum,
                Order = " ID ASC",
                TableName = "tb_Evaluate"
            };
            // The helper receives the paging values and fixed ID ordering; TotalNum is read back
            // from pp after the call and stored on vm, so the caller gets the total from its own
            // view model as well as the page from the returned list.
            var list = dbHelper.PageList<EvaluateVM>(pp);
            vm.TotalNum = pp.TotalNum;
            return list;
        }
        #endregion
    }
}
