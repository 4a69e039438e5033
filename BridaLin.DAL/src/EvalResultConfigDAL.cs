/*
 * Reads and writes rows of the tb_EvalResultConfig table through Dapper, using connections opened
 * by a shared DBHelper instance. Insert, Update, Delete and GetModel each open their own
 * connection and run one statement. MultiDelete and BatchInsert run one statement per item inside
 * a single transaction and commit only when the summed affected-row count equals the item count.
 * Otherwise the whole batch is rolled back. Paging is handed to DBHelper.PageList with the table
 * name and an ID ordering.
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
	/// 数据访问类:EvalResultConfig
	/// </summary>
	public class EvalResultConfigDAL : IEvalResultConfigDAL
	{
        /// <summary>
        /// Every SQL-running method asks this helper for a new connection and disposes it in a
        /// using block before returning.
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();

		#region 基本方法
        /// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Insert(EvalResultConfigModel model)
		{
		    var strSql=new StringBuilder();
			// Each @Name parameter is bound from the model property of the same name, so ID is
			// supplied by the caller, not generated here.
			strSql.Append("INSERT INTO tb_EvalResultConfig (ID,EvalMethodID,RecommendType,Remark,Creator,CreateTime,Updator,UpdateTime) VALUES (@ID,@EvalMethodID,@RecommendType,@Remark,@Creator,@CreateTime,@Updator,@UpdateTime)");

            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int rows = conn.Execute(strSql.ToString(), model);
                // Any exception from Execute reaches the caller unchanged; true means at least one
                // row was inserted.
                return rows > 0 ? true : false;
            }
		}

        

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(EvalResultConfigModel model)
		{
		    var strSql=new StringBuilder();
			// The row is found by ID and every column is replaced from model. No matching ID means
			// 0 rows and false.
			strSql.Append("UPDATE tb_EvalResultConfig SET ID=@ID,EvalMethodID=@EvalMethodID,RecommendType=@RecommendType,Remark=@Remark,Creator=@Creator,CreateTime=@CreateTime,Updator=@Updator,UpdateTime=@UpdateTime Where ID=@ID");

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
			strSql.Append("delete from tb_EvalResultConfig where ID=@id");

            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // The Guid is bound as its string form, while GetModel binds the Guid itself.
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
            // A null ids array throws in this copy loop before the database is touched.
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
                        // Each delete runs on tran, so the earlier deletes are undone if the batch
                        // is rolled back.
                        count += conn.Execute("delete from tb_EvalResultConfig where ID=@id", new { id = strId }, tran);
                    }

                    // Exactly one deleted row per id is required. Three ids where one is missing
                    // or repeated give 2 against 3, and everything is rolled back. An empty array
                    // commits with a true result.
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
		public EvalResultConfigModel GetModel(Guid id)
		{
			
		    var strSql=new StringBuilder();
			strSql.Append("select ID,EvalMethodID,RecommendType,Remark,Creator,CreateTime,Updator,UpdateTime from tb_EvalResultConfig ");
			strSql.Append(" where ID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // FirstOrDefault gives null when no row matches.
                return conn.Query<EvalResultConfigModel>(strSql.ToString(), new
                {
                    id = id
                }).FirstOrDefault();
            }
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public IEnumerable<EvalResultConfigModel> PageList(EvalResultConfigVM vm,ref int total)
		{
            // PageIndex and PageSize are the only vm values used. The total count is returned
            // through the ref parameter.
            var pagerModel = new PPModel()
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                Order = " ID ASC",
                TableName = "tb_EvalResultConfig"
            };

            return dbHelper.PageList<EvalResultConfigModel>(pagerModel, ref total);
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public IEnumerable<EvalResultConfigVM> PageList(EvalResultConfigVM vm)
        {
            // The total is passed in on pagerModel and, after DBHelper runs, copied back onto
            // vm.TotalNum.
            var pagerModel = new PPModel()
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                TotalNum = vm.TotalNum,
                Order = " ID ASC",
                TableName = "tb_EvalResultConfig"
            };

            var result = dbHelper.PageList<EvalResultConfigVM>(pagerModel);
            
            vm.TotalNum = pagerModel.TotalNum;
            return result;
        } 
		#endregion
        /// <summary>
        /// 批量插入评标结果
        /// </summary>
        /// <param name="lstEvalResultForInsert"></param>
        /// <returns></returns>
        public bool BatchInsert(List<EvalResultConfigVM> lstEvalResultForInsert)
        {
            // Unlike the batch insert for priorities, this method has no guard for a null or empty
            // list.
            bool result = false;
            var strSql = new StringBuilder();
            strSql.Append("INSERT INTO tb_EvalResultConfig (ID,EvalMethodID,RecommendType,Remark,Creator,CreateTime,Updator,UpdateTime) VALUES (@ID,@EvalMethodID,@RecommendType,@Remark,@Creator,@CreateTime,@Updator,@UpdateTime)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction tran = conn.BeginTransaction())
                {
                    int count = 0;

                    // A null list throws here, and tran is disposed without commit. An empty list
                    // skips the loop and falls through to commit.
                    foreach (EvalResultConfigVM insertItem in lstEvalResultForInsert)
                    {
                        count += conn.Execute(strSql.ToString(), insertItem, tran);
                    }

                    // Each item must insert one row. Four items that each insert one row give 4 ==
                    // 4 and commit; any other total rolls back every inserted row. An empty list
                    // gives 0 == 0 and returns true.
                    result = (count == lstEvalResultForInsert.Count) ? true : false;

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
	}
}
