/*
 * Reads and writes rows of the tb_EvalStep table, keyed by StepID, through Dapper, using
 * connections opened by a shared DBHelper instance. Single-row methods open their own connection
 * and run one statement. Update is the only one of them that turns a database exception into
 * false. BatchUpdateEvalStep and MultiDelete apply several statements in one transaction and
 * commit only if each item affected one row. GetVMByIDAndName finds another step in the same
 * evaluation method with a given name. Paging goes through DBHelper.PageList ordered by StepID.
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
	/// 数据访问类:EvalStep
	/// </summary>
	public class EvalStepDAL : IEvalStepDAL
	{
        /// <summary>
        /// Each SQL-running method opens a new connection from this helper and disposes it in a
        /// using block before returning.
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();

		#region 基本方法
        /// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Insert(EvalStepModel model)
		{
		    var strSql=new StringBuilder();
			// Dapper binds the parameters by property name, so the model must carry StepID and
			// every other listed column. Database errors here are not caught and reach the caller.
			strSql.Append("INSERT INTO tb_EvalStep (StepID,EvalMethodID,StepName,StepType,MeetType,StatisticsType,Score,Weight,SortNumber,FieldID,HaveBond,Remark,Creator,CreateTime,Updator,UpdateTime,EvalMethodType,AllowInputScore,AllowIncluded,IsNegotiation,KRValueConfig) VALUES (@StepID,@EvalMethodID,@StepName,@StepType,@MeetType,@StatisticsType,@Score,@Weight,@SortNumber,@FieldID,@HaveBond,@Remark,@Creator,@CreateTime,@Updator,@UpdateTime,@EvalMethodType,@AllowInputScore,@AllowIncluded,@IsNegotiation,@KRValueConfig)");

            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int rows = conn.Execute(strSql.ToString(), model);
                return rows > 0 ? true : false;
            }
		}

        

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(EvalStepModel model)
		{
		    var strSql=new StringBuilder();
			// The step is matched by StepID and all listed columns are overwritten from model, so
			// a partly filled model overwrites the stored values with its defaults.
			strSql.Append("UPDATE tb_EvalStep SET StepID=@StepID,EvalMethodID=@EvalMethodID,StepName=@StepName,StepType=@StepType,MeetType=@MeetType,StatisticsType=@StatisticsType,Score=@Score,Weight=@Weight,SortNumber=@SortNumber,FieldID=@FieldID,HaveBond=@HaveBond,Remark=@Remark,Creator=@Creator,CreateTime=@CreateTime,Updator=@Updator,UpdateTime=@UpdateTime,EvalMethodType=@EvalMethodType,AllowInputScore=@AllowInputScore,AllowIncluded=@AllowIncluded,IsNegotiation=@IsNegotiation,KRValueConfig=@KRValueConfig Where StepID=@StepID");

            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Any exception from Execute is swallowed and reported as false, the same result
                // as an unknown StepID. Callers therefore cannot tell a database error from a
                // missing row.
                try
                {
                    int rows = conn.Execute(strSql.ToString(), model);
                    return rows > 0 ? true : false;
                }
                catch (Exception)
                {
                    return false;
                }
            }

		}
        /// <summary>
        /// 批量更新步骤
        /// </summary>
        /// <param name="lstModel"></param>
        /// <returns></returns>
        public bool BatchUpdateEvalStep(List<EvalStepModel> lstModel)
        {
            var strSql = new StringBuilder();
            // This statement has the same columns as Update's, in a different order, and is reused
            // for every item in the list.
            strSql.Append("UPDATE tb_EvalStep SET StepID=@StepID,EvalMethodID=@EvalMethodID,StepName=@StepName,StepType=@StepType,MeetType=@MeetType,StatisticsType=@StatisticsType,Score=@Score,Weight=@Weight,SortNumber=@SortNumber,FieldID=@FieldID,HaveBond=@HaveBond,Remark=@Remark,Creator=@Creator,CreateTime=@CreateTime,Updator=@Updator,UpdateTime=@UpdateTime,EvalMethodType=@EvalMethodType,AllowInputScore=@AllowInputScore,IsNegotiation=@IsNegotiation,KRValueConfig=@KRValueConfig,AllowIncluded=@AllowIncluded Where StepID=@StepID");
            bool result = false;
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction tran = conn.BeginTransaction())
                {

                    int count = 0;
                    foreach (EvalStepModel updateItem in lstModel)
                    {
                        // Each update runs on tran, so earlier updates are undone if the batch is
                        // rolled back. An exception is not caught: it leaves the using block, and
                        // tran is disposed without commit.
                        count += conn.Execute(strSql.ToString(), updateItem, tran);
                    }

                    // Each StepID must match one row. Updating steps S1, S2 and S3 where S3 no
                    // longer exists gives 2 against 3, so S1 and S2 are rolled back too. An empty
                    // list gives 0 == 0 and returns true. A null list throws at the loop.
                    result = (count == lstModel.Count) ? true : false;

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
		/// 删除一条数据
		/// </summary>
		public bool Delete(Guid id)
		{
			
		    var strSql=new StringBuilder();
			// Deletes by StepID, binding the Guid as a string, while GetModel binds the Guid
			// itself.
			strSql.Append("delete from tb_EvalStep where StepID=@id");

            using (IDbConnection conn = dbHelper.OpenConnection())
            {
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
            // A null ids array throws in this loop before any connection is opened.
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
                        // Deletes run one per id on tran, so they commit or roll back together.
                        count += conn.Execute("delete from tb_EvalStep where StepID=@id", new { id = strId }, tran);
                    }

                    // Every id must delete exactly one row. A missing or repeated id lowers count
                    // below lstId.Count and rolls back the whole batch.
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
		public EvalStepModel GetModel(Guid id)
		{
			
		    var strSql=new StringBuilder();
			strSql.Append("select StepID,EvalMethodID,StepName,StepType,MeetType,StatisticsType,Score,Weight,SortNumber,FieldID,HaveBond,Remark,Creator,CreateTime,Updator,UpdateTime,EvalMethodType,AllowInputScore,AllowIncluded,IsNegotiation from tb_EvalStep ");
			strSql.Append(" where StepID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Null is returned when no step has this StepID.
                return conn.Query<EvalStepModel>(strSql.ToString(), new
                {
                    id = id
                }).FirstOrDefault();
            }
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public IEnumerable<EvalStepModel> PageList(EvalStepVM vm,ref int total)
		{
            // Only the page index and size come from vm, ordered by StepID ascending. The total
            // count is returned through total.
            var pagerModel = new PPModel()
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                Order = " StepID ASC",
                TableName = "tb_EvalStep"
            };

            return dbHelper.PageList<EvalStepModel>(pagerModel, ref total);
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public IEnumerable<EvalStepVM> PageList(EvalStepVM vm)
        {
            // TotalNum goes in on pagerModel, and the value DBHelper leaves there is copied back
            // to vm.TotalNum.
            var pagerModel = new PPModel()
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                TotalNum = vm.TotalNum,
                Order = " StepID ASC",
                TableName = "tb_EvalStep"
            };

            var result = dbHelper.PageList<EvalStepVM>(pagerModel);
            
            vm.TotalNum = pagerModel.TotalNum;
            return result;
        } 
		#endregion
        /// <summary>
        /// 根据StepID和步骤名称获取对象
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public EvalStepVM GetVMByIDAndName(EvalStepVM vm)
        {
            var strSql = new StringBuilder();
            strSql.Append("select StepID,EvalMethodID,StepName,StepType,MeetType,StatisticsType,Score,SortNumber,FieldID,HaveBond,AllowIncluded,Remark,Creator,CreateTime,Updator,UpdateTime from tb_EvalStep ");
            // This finds a different step (StepID not equal to vm.StepID) in the same evaluation
            // method that already uses vm.StepName. For example, renaming S1 to "Price" under
            // method M returns S2 if S2 under M is named "Price", but returns null when only S1
            // itself has that name.
            strSql.Append(" where StepID!=@id and StepName=@name and EvalMethodID=@methodID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // FirstOrDefault yields null when no other step holds the name, so a non-null
                // result means the name is taken.
                return conn.Query<EvalStepVM>(strSql.ToString(), new
                {
                    id = vm.StepID,
                    name = vm.StepName,
                    methodID = vm.EvalMethodID
                }).FirstOrDefault();
            }
        }
	}
}
