/*
 * Stores and reads rows of the tb_UserDefinedStep table through Dapper, using connections from
 * DBHelper. Each method opens its own connection, runs one parameterized SQL statement and
 * disposes the connection when it returns. Insert, update and delete report success as at least
 * one affected row. Batch delete runs all of its deletes in one transaction. Paging is handed to
 * DBHelper.PageList with a fixed ascending order on ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dapper;
using BridaLin.IDAL;
using Maticsoft.DBUtility;
using BridaLin.Model;
using BridaLin.ViewModel;
using MySql.Data.MySqlClient;
using System.Data;

namespace BridaLin.DAL
{
    public class UserDefinedStepDAL : IUserDefinedStepDAL
    {
        /// <summary>
        /// Shared helper that supplies the open connections and the paging queries used by every
        /// method below.
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();

        /// <summary>
        /// 新增数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Insert(UserDefinedStepModel model)
        {
            StringBuilder sb = new StringBuilder();
            // Dapper binds each @name placeholder to the model property of the same name, so the
            // model must carry its ID and audit fields before this call.
            sb.Append("INSERT INTO tb_UserDefinedStep (ID,Name,NoEvalModeType,EnterpriseID,Creator,CreateTime,Updator,UpdateTime) VALUES (@ID,@Name,@NoEvalModeType,@EnterpriseID,@Creator,@CreateTime,@Updator,@UpdateTime)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int row = conn.Execute(sb.ToString(), model);
                return row > 0;
            }
        }

        /// <summary>
        /// 修改数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Update(UserDefinedStepModel model)
        {
            StringBuilder sb = new StringBuilder();
            // ID is both set and matched, so the key stays unchanged; if no row has that ID, zero
            // rows are affected and false is returned.
            sb.Append("UPDATE tb_UserDefinedStep SET ID=@ID,Name=@Name,NoEvalModeType=@NoEvalModeType,EnterpriseID=@EnterpriseID,Creator=@Creator,CreateTime=@CreateTime,Updator=@Updator,UpdateTime=@UpdateTime Where ID=@ID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int row = conn.Execute(sb.ToString(), model);
                return row > 0;
            }
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns></returns>
        public bool Delete(Guid id)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("delete from tb_UserDefinedStep where ID=@id");
            using (var conn = dbHelper.OpenConnection())
            {
                // The Guid is passed in its string form, unlike GetModel, which passes the Guid
                // itself.
                int row = conn.Execute(sb.ToString(), new { id = id.ToString() });
                return row > 0;
            }
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public bool MultiDelete(string[] ids)
        {
            bool result = false;
            // A null ids array throws in this loop. An empty array leads to zero deletes, which
            // equals the count of zero, so the empty transaction is committed and true is
            // returned.
            List<string> delIdArr = new List<string>();
            foreach (var item in ids)
            {
                delIdArr.Add(item);
            }
            const string delSql = "delete from tb_UserDefinedStep where ID=@id";
            using (var conn = dbHelper.OpenConnection())
            {
                using (var trans = conn.BeginTransaction())
                {
                    int delResult = 0;
                    foreach (var item in delIdArr)
                    {
                        // Passing trans enlists each delete in the same transaction, so a rollback
                        // undoes all of them.
                        delResult += conn.Execute(delSql, new { id = item }, trans);
                    }
                    // Example: for ids {a, b, c} where b matches no row, the total is 2 against 3,
                    // so all deletes roll back and false is returned. A repeated id deletes its
                    // row once and then counts 0, so it also causes a rollback.
                    result = delResult == delIdArr.Count;
                    if (result)
                        trans.Commit();
                    else
                        trans.Rollback();
                    conn.Close();
                }
                return result;
            }
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public UserDefinedStepModel GetModel(Guid id)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select ID,Name,NoEvalModeType,EnterpriseID,Creator,CreateTime,Updator,UpdateTime from tb_UserDefinedStep  where ID=@id");
            using (var conn = dbHelper.OpenConnection())
            {
                // FirstOrDefault yields null when no row has the given id.
                var reuslt = conn.Query<UserDefinedStepModel>(sb.ToString(), new
                {
                    id = id
                }).FirstOrDefault();
                return reuslt;
            }
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public IEnumerable<UserDefinedStepModel> PageList(UserDefinedStepVM vm, ref int total)
        {
            // Only the page index and size are taken from vm; total is passed by reference to
            // DBHelper.PageList.
            PPModel dbppm = new PPModel() { PageIndex = vm.PageIndex, PageSize = vm.PageSize, Order = " ID ASC", TableName = "tb_UserDefinedStep" };
            return dbHelper.PageList<UserDefinedStepModel>(dbppm, ref total);
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public IEnumerable<UserDefinedStepVM> PageList(UserDefinedStepVM vm)
        {
            PPModel dbppm = new PPModel() { PageIndex = vm.PageIndex, PageSize = vm.PageSize, TotalNum = vm.TotalNum, Order = " ID ASC", TableName = "tb_UserDefinedStep" };
            var result = dbHelper.PageList<UserDefinedStepVM>(dbppm);
            // The count that PageList leaves in dbppm is copied back onto vm, so the caller reads
            // the total from vm.
            vm.TotalNum = dbppm.TotalNum;
            return result;
        }
    }
}
