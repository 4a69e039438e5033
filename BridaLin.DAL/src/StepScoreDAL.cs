/*
 * Reads and writes rows of tb_StepScore through Dapper, and each method opens its own connection
 * from the dbHelper field and disposes it before returning. Single-row writes count as successful
 * when at least one row is affected. MultiDelete and BatchInsert run one statement per item inside
 * a single transaction and commit only when the summed affected count equals the number of items.
 * Paging is passed to DBHelper.PageList with the table name and a fixed ID ordering.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dapper;
using BridaLin.IDAL;
using System.Data;
using BridaLin.Model;
using BridaLin.ViewModel;
using Maticsoft.DBUtility;

namespace BridaLin.DAL
{
		/// <summary>
	/// 数据访问类:StepScoreDAL
	/// </summary>
	public class StepScoreDAL:IStepScoreDAL
	{
	    /// <summary>
        /// 数据库帮助类
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();
        

		#region  BasicMethod
		
        /// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Insert(StepScoreModel model)
		{
			StringBuilder strSql=new StringBuilder();
			// Dapper binds each @name to the model property of the same name, so this column list
			// and the StepScoreModel properties have to stay in step.
			strSql.Append("INSERT INTO tb_StepScore (ID,StepID,EvalMethodID,Score,Remark,Creator,CreateTime,Updator,UpdateTime) VALUES (@ID,@StepID,@EvalMethodID,@Score,@Remark,@Creator,@CreateTime,@Updator,@UpdateTime)");
            using (var conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                // Execute returns the affected row count, so zero rows gives false, while database
                // errors come out of Execute as exceptions rather than as false.
                return iResult > 0 ? true : false;
            }
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(StepScoreModel model)
		{
			StringBuilder strSql=new StringBuilder();
			// ID is both assigned and used in the WHERE clause, so the row is found by model.ID.
			// When no row has that ID, nothing changes and the method returns false.
			strSql.Append("UPDATE tb_StepScore SET ID=@ID,StepID=@StepID,EvalMethodID=@EvalMethodID,Score=@Score,Remark=@Remark,Creator=@Creator,CreateTime=@CreateTime,Updator=@Updator,UpdateTime=@UpdateTime Where ID=@ID");
            using (var conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0 ? true : false;
            }
		}

		/// <summary>
		/// 根据主键删除一条数据
		/// </summary>
		public bool Delete(Guid id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from tb_StepScore where ID=@id");
            using (var conn = dbHelper.OpenConnection())
            {
                // The Guid is bound in its string form, not as a Guid value.
                int iResult = conn.Execute(strSql.ToString(), new { id = id.ToString() });
                return iResult > 0 ? true : false;
            }
		}
        /// <summary>
        /// 批量删除特定数据
        /// </summary>
        public bool MultiDelete(string[] ids)
        {
            bool bResult = false; 
            // Copying into a list throws on a null array before any connection is opened.
            List<string> idList = new List<string>(ids);
            string strSql = "delete from tb_StepScore where ID=@id";

            using (var conn = dbHelper.OpenConnection())
            {
                using (var conTrans = conn.BeginTransaction())
                {
                    int k = 0;
                    foreach (var item in idList)
                    {
                        k += conn.Execute(strSql, new { id = item }, conTrans);
                    }
                    // Each delete adds its affected count to k, so an id that matches nothing
                    // leaves k short. For ids {a, b} where only a exists, k = 1 and Count = 2, so
                    // both deletes roll back and false is returned. A repeated id also falls
                    // short, because its second delete removes nothing. An empty array gives 0 ==
                    // 0, commits and returns true.
                    bResult = (k == idList.Count) ? true : false;
                    if (bResult)
                    {
                        conTrans.Commit();
                    }
                    else
                    {
                        conTrans.Rollback();
                    }
                    // Commit or Rollback has already ended the transaction here, and the using
                    // blocks then dispose the transaction and the connection.
                    conn.Close();
                }
                return bResult;
            }
        }

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public StepScoreModel GetModel(Guid id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,StepID,EvalMethodID,Score,Remark,Creator,CreateTime,Updator,UpdateTime from tb_StepScore ");
			strSql.Append(" where ID=@id");
            using (var conn = dbHelper.OpenConnection())
            {
                // The true argument buffers the rows before the connection is disposed, and
                // FirstOrDefault gives null when no row matches.
                IEnumerable<StepScoreModel> lst = conn.Query<StepScoreModel>(strSql.ToString(),
                    new { id = id }, null, true, null, CommandType.Text);
                return lst.FirstOrDefault();
            }
		}

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        /// <param name="vm">查询参数</param>
        public IEnumerable<StepScoreModel> PageList(StepScoreVM vm, ref int total)
        {
            //参数封装
            PPModel ppValue = new PPModel()
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                Order = " ID ASC",
                TableName = "tb_StepScore"
            };

            // Only PageIndex and PageSize are read from vm, so its other fields do not narrow the
            // page. total is handed through by ref for the helper to set.
            IEnumerable<StepScoreModel> lst = dbHelper.PageList<StepScoreModel>(ppValue, ref total);
            return lst;
        }



        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        /// <param name="vm">查询参数</param>
        public IEnumerable<StepScoreVM> PageList(StepScoreVM vm)
        {
            //参数封装
            PPModel ppValue = new PPModel()
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                TotalNum=vm.TotalNum,
                Order = " ID ASC",
                TableName = "tb_StepScore"
            };

            // vm.TotalNum goes in through ppValue and is then replaced by ppValue.TotalNum, so the
            // caller reads the count back on the same vm object.
            IEnumerable<StepScoreVM> lst = dbHelper.PageList<StepScoreVM>(ppValue);
            //返回总数量
            vm.TotalNum = ppValue.TotalNum;
            return lst;
        }
		#endregion

        #region  ExtensionMethod
       
        /// <summary>
        /// 批量插入评分详情
        /// </summary>
        /// <param name="lstStepScoreForInsert"></param>
        /// <returns></returns>
        public bool BatchInsert(List<StepScoreVM> lstStepScoreForInsert)
        {
            bool bResult = false;
            using (var conn = dbHelper.OpenConnection())
            {
                using (var conTrans = conn.BeginTransaction())
                {

                    string strSql = "INSERT INTO tb_StepScore (ID,StepID,EvalMethodID,Score,Remark,Creator,CreateTime,Updator,UpdateTime) VALUES (@ID,@StepID,@EvalMethodID,@Score,@Remark,@Creator,@CreateTime,@Updator,@UpdateTime)";
                    int k = 0;
                    foreach (var item in lstStepScoreForInsert)
                    {
                        // Each StepScoreVM supplies the @ values by property name, and all inserts
                        // share the one transaction.
                        k += conn.Execute(strSql, item, conTrans);
                    }
                    // The method commits only when every item inserted a row, and an empty list
                    // gives 0 == 0 and returns true. An exception from any insert leaves the using
                    // blocks without reaching Commit.
                    bResult = (k == lstStepScoreForInsert.Count()) ? true : false;
                    if (bResult)
                    {
                        conTrans.Commit();
                    }
                    else
                    {
                        conTrans.Rollback();
                    }
                    conn.Close();
                }
                return bResult;
            }


        }

		#endregion  ExtensionMethod
	}
}
