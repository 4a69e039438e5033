/*
 * Reads and writes rows of the tb_EvalProcess table through Dapper, using connections opened by a
 * shared DBHelper instance. Single-row operations each open their own connection and report
 * success when at least one row is affected. MultiDelete deletes a set of IDs in one transaction
 * and keeps the deletes only if every ID removed exactly one row. Paging is handed to
 * DBHelper.PageList with a fixed ID ordering.
 */
using Dapper;
using Maticsoft.DBUtility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.ViewModel;
 

namespace BridaLin.DAL
{
	/// <summary>
	/// 数据访问类:EvalProcess
	/// </summary>
	public class EvalProcessDAL : IEvalProcessDAL
	{
        /// <summary>
        /// Each method that runs SQL takes a new connection from this helper and disposes it in a
        /// using block before returning.
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();

		#region 基本方法
        /// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Insert(EvalProcessModel model)
		{
		    var strSql=new StringBuilder();
			// Dapper fills each @Name parameter from the same-named property of model, so ID must
			// already be set by the caller.
			strSql.Append("INSERT INTO tb_EvalProcess (ID,BidItemID,ProcessMode,Creator,CreateTime,Updator,UpdateTime) VALUES (@ID,@BidItemID,@ProcessMode,@Creator,@CreateTime,@Updator,@UpdateTime)");

            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Database errors from Execute propagate uncaught; false only signals that no row
                // was inserted.
                int rows = conn.Execute(strSql.ToString(), model);
                return rows > 0 ? true : false;
            }
		}

        

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(EvalProcessModel model)
		{
		    var strSql=new StringBuilder();
			// Keyed on ID, with every column overwritten from model. An unknown ID affects 0 rows
			// and returns false.
			strSql.Append("UPDATE tb_EvalProcess SET ID=@ID,BidItemID=@BidItemID,ProcessMode=@ProcessMode,Creator=@Creator,CreateTime=@CreateTime,Updator=@Updator,UpdateTime=@UpdateTime Where ID=@ID");

            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int rows = conn.Execute(strSql.ToString(), model);
                return rows > 0 ? true : false;
            }

		}

        

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(Guid id)
		{
			
		    var strSql=new StringBuilder();
			strSql.Append("delete from tb_EvalProcess where ID=@id");

            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // The id is bound as a string here, while GetModel binds the Guid value.
                int rows = conn.Execute(strSql.ToString(), new
                {
                    id = id.ToString()
                });
                return rows > 0 ? true : false;
            }
		}
        public bool MultiDelete(string[] ids)
        {
            bool result = false;
            List<string> lstId = new List<string>();
            // A null ids array throws at this loop before any connection is opened.
            foreach (string strId in ids)
            {
                lstId.Add(strId);
            }
            
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction tran = conn.BeginTransaction())
                {

                    int count = 0;
                    foreach (string strId in lstId)
                    {
                        // All deletes run inside tran, so they commit or roll back together.
                        count += conn.Execute("delete from tb_EvalProcess where ID=@id", new { id = strId }, tran);
                    }

                    // For example, two ids where only one exists give count 1 against 2, and
                    // nothing is deleted. An empty array gives 0 == 0 and returns true.
                    result = (count == lstId.Count) ? true : false;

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
		/// 得到一个对象实体
		/// </summary>
		public EvalProcessModel GetModel(Guid id)
		{
			
		    var strSql=new StringBuilder();
			strSql.Append("select ID,BidItemID,ProcessMode,Creator,CreateTime,Updator,UpdateTime from tb_EvalProcess ");
			strSql.Append(" where ID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Null is returned when no row carries this ID.
                return conn.Query<EvalProcessModel>(strSql.ToString(), new
                {
                    id = id
                }).FirstOrDefault();
            }
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public IEnumerable<EvalProcessModel> PageList(EvalProcessVM vm,ref int total)
		{
            // Only the page index and size come from vm. The overall count is written to total by
            // the helper.
            var pagerModel = new PPModel()
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                Order = " ID ASC",
                TableName = "tb_EvalProcess"
            };

            return dbHelper.PageList<EvalProcessModel>(pagerModel, ref total);
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public IEnumerable<EvalProcessVM> PageList(EvalProcessVM vm)
        {
            // TotalNum travels in on pagerModel, and the value DBHelper leaves there is copied
            // back to vm.TotalNum after the call.
            var pagerModel = new PPModel()
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                TotalNum = vm.TotalNum,
                Order = " ID ASC",
                TableName = "tb_EvalProcess"
            };

            var result = dbHelper.PageList<EvalProcessVM>(pagerModel);
            
            vm.TotalNum = pagerModel.TotalNum;
            return result;
        } 
		#endregion
	}
}
