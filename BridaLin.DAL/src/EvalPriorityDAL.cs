/*
 * Reads and writes rows of the tb_EvalPriority table through Dapper, using connections opened by a
 * shared DBHelper instance. Each single-row method opens its own connection and runs one
 * statement. It reports success when at least one row is affected. MultiDelete and BatchInsert run
 * one statement per item inside one transaction and commit only when the summed affected-row count
 * meets the item count, so a batch is written or discarded as a whole. Paging is handed to
 * DBHelper.PageList with the table name and a fixed ID ordering.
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
	/// 数据访问类:EvalPriority
	/// </summary>
	public class EvalPriorityDAL : IEvalPriorityDAL
	{
        /// <summary>
        /// One helper per DAL instance. The insert, update, delete, lookup and batch methods each
        /// ask it for a new connection and dispose that connection in a using block before
        /// returning, so no connection stays open between calls.
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();

		#region 基本方法
        /// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Insert(EvalPriorityModel model)
		{

		    var strSql=new StringBuilder();
			// Dapper binds each @Name from the model property of the same name, so the model must
			// carry every listed column, ID included, before the call.
			strSql.Append("INSERT INTO tb_EvalPriority (ID,StepID,EvalMethodID,SortNumber,SortType,Remark,Creator,CreateTime,Updator,UpdateTime) VALUES \r\n                            (@ID,@StepID,@EvalMethodID,@SortNumber,@SortType,@Remark,@Creator,@CreateTime,@Updator,@UpdateTime)");

            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Exceptions from Execute, such as a clash on an existing ID, are not caught and
                // reach the caller; a false return only means no row was affected.
                int rows = conn.Execute(strSql.ToString(), model);
                return rows > 0 ? true : false;
            }
		}

        

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(EvalPriorityModel model)
		{
		    var strSql=new StringBuilder();
			// Matches on ID and rewrites every listed column, Creator and CreateTime included, so
			// the caller must pass the complete current row. An ID with no row affects 0 rows and
			// returns false.
			strSql.Append("UPDATE tb_EvalPriority SET ID=@ID,StepID=@StepID,EvalMethodID=@EvalMethodID,SortNumber=@SortNumber,SortType=@SortType,\r\n                        Remark=@Remark,Creator=@Creator,CreateTime=@CreateTime,Updator=@Updator,UpdateTime=@UpdateTime Where ID=@ID");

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
			strSql.Append("delete from tb_EvalPriority where ID=@id");

            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // The Guid is bound here as its string form, whereas GetModel binds the Guid value
                // itself.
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
            // The ids are copied into a list before any database work. A null array throws in this
            // loop before a connection is opened.
            List<string> lstId = new List<string>();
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
                        // Every delete runs on tran, so all of them share one commit or one
                        // rollback.
                        count += conn.Execute("delete from tb_EvalPriority where ID=@id", new { id = strId }, tran);
                    }

                    // With ids {a, b, c} where c has no row, count is 2 against 3, so the whole
                    // batch is rolled back and false is returned. A repeated id deletes 0 rows the
                    // second time and forces the same rollback. An empty array gives 0 == 0 and
                    // commits nothing with a true result.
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
		public EvalPriorityModel GetModel(Guid id)
		{
			
		    var strSql=new StringBuilder();
			strSql.Append("select ID,StepID,EvalMethodID,SortNumber,SortType,Remark,Creator,CreateTime,Updator,UpdateTime from tb_EvalPriority ");
			strSql.Append(" where ID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // FirstOrDefault yields null when no row has this ID.
                return conn.Query<EvalPriorityModel>(strSql.ToString(), new
                {
                    id = id
                }).FirstOrDefault();
            }
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public IEnumerable<EvalPriorityModel> PageList(EvalPriorityVM vm,ref int total)
		{
            // Only PageIndex and PageSize are taken from vm, and rows are ordered by ID ascending.
            // The overall row count comes back through the ref parameter.
            var pagerModel = new PPModel()
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                Order = " ID ASC",
                TableName = "tb_EvalPriority"
            };

            return dbHelper.PageList<EvalPriorityModel>(pagerModel, ref total);
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public IEnumerable<EvalPriorityVM> PageList(EvalPriorityVM vm)
        {
            // This overload carries the total through vm instead: TotalNum goes in on pagerModel,
            // and the value left on pagerModel after the call is copied back to vm.TotalNum.
            var pagerModel = new PPModel()
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                TotalNum = vm.TotalNum,
                Order = " ID ASC",
                TableName = "tb_EvalPriority"
            };

            var result = dbHelper.PageList<EvalPriorityVM>(pagerModel);
            
            vm.TotalNum = pagerModel.TotalNum;
            return result;
        } 
		#endregion
        /// <summary>
        /// 批量插入优先排序
        /// </summary>
        /// <param name="lstPriorityForInsert"></param>
        /// <returns></returns>
        public bool BatchInsert(List<EvalPriorityVM> lstPriorityForInsert)
        {
            bool result = true;
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction tran = conn.BeginTransaction())
                {
                    int rows = 0;
                    string sql = string.Empty;
                    // A null or empty list returns false before any insert. Leaving the using
                    // block disposes tran uncommitted, so nothing is written.
                    if (lstPriorityForInsert == null || lstPriorityForInsert.Count == 0)
                    {
                        return false;
                    }
                    sql = "INSERT INTO tb_EvalPriority (ID,StepID,EvalMethodID,SortNumber,SortType,Remark,Creator,CreateTime,Updator,UpdateTime) VALUES \r\n                            (@ID,@StepID,@EvalMethodID,@SortNumber,@SortType,@Remark,@Creator,@CreateTime,@Updator,@UpdateTime)";
                    foreach (EvalPriorityVM insertItem in lstPriorityForInsert)
                    {
                        
                        // All inserts share tran. If one throws, the transaction is disposed
                        // without commit, and the rows inserted before it do not persist.
                        rows += conn.Execute(sql, insertItem, tran);
                    }
                    // Commits only when the summed rows reach the list size. Three items that each
                    // insert one row give 3 >= 3 and commit; any shortfall rolls back every row of
                    // the batch.
                    result = rows >= lstPriorityForInsert.Count ? true : false;

                    if (result)
                    {
                        tran.Commit();
                    }
                    else
                    {
                        tran.Rollback();
                    }
                }

                return result;
            }
        }
	}
}
