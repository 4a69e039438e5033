/*
 * Writes, reads and pages tb_StepResult rows, which hold a step id and type, a bidder, an expert,
 * a pass flag and a sum score, using Dapper over connections that DBHelper opens per call.
 * Single-row methods report whether any row was affected. MultiDelete and MutiInsert each run
 * their statements in one transaction, and they commit only when the summed affected-row count
 * equals the number of inputs. Otherwise they roll the whole batch back. Two PageList overloads
 * page the table in ascending ID order, one returning the total by ref and the other on the view
 * model.
 */
using Dapper;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Maticsoft.DBUtility;
using BridaLin.Model;
using BridaLin.ViewModel;
using BridaLin.IDAL;


namespace BridaLin.DAL
{
    /// <summary>
    /// StepResultDAL数据访问类
    /// </summary>
    public class StepResultDAL : IStepResultDAL
    {
        /// <summary>
        /// Each call opens and disposes its own connection from this helper, so methods share no
        /// connection or transaction.
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();

        #region  基本方法

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Insert(StepResultModel model)
        {
            StringBuilder sbSql = new StringBuilder();
            // Parameters come from StepResultModel properties by name, so ID and the audit fields
            // must be set by the caller before calling Insert.
            sbSql.Append("INSERT INTO tb_StepResult (ID,StepID,StepType,Bidder,Experter,IsPass,SumScore,Remark,Creator,CreateTime,Updator,UpdateTime) VALUES (@ID,@StepID,@StepType,@Bidder,@Experter,@IsPass,@SumScore,@Remark,@Creator,@CreateTime,@Updator,@UpdateTime)");


            using (var conn = dbHelper.OpenConnection())
            {
                return conn.Execute(sbSql.ToString(), model) > 0 ? true : false;
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(StepResultModel model)
        {
            StringBuilder sbSql = new StringBuilder();
            // Because @ID is both written and matched, the key stays the same; every other column,
            // including Creator and CreateTime, is replaced by the model's values.
            sbSql.Append("UPDATE tb_StepResult SET ID=@ID,StepID=@StepID,StepType=@StepType,Bidder=@Bidder,Experter=@Experter,IsPass=@IsPass,SumScore=@SumScore,Remark=@Remark,Creator=@Creator,CreateTime=@CreateTime,Updator=@Updator,UpdateTime=@UpdateTime Where ID=@ID");


            using (var conn = dbHelper.OpenConnection())
            {
                return conn.Execute(sbSql.ToString(), model) > 0 ? true : false;
            }
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>	
        public bool Delete(System.Guid id)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("delete from tb_StepResult where ID=@id");
            using (var conn = dbHelper.OpenConnection())
            {
                // A false result means no row had this ID.
                return conn.Execute(sbSql.ToString(), new { id = id.ToString() }) > 0 ? true : false;
            }
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool MultiDelete(string[] ids)
        {
            bool result = false;
            string strSql = "delete from tb_StepResult where ID=@id";
            using (var conn = dbHelper.OpenConnection())
            {
                using (var ideTrans = conn.BeginTransaction())
                {
                    // One transaction covers all deletes. For example, ids {"a","b","c"} where b
                    // was already removed sum to 2, which is not equal to 3, so the deletes of a
                    // and c are undone as well. An empty array returns true.
                    int effectNum = 0;
                    foreach (string id in ids)
                    {
                        effectNum = effectNum + conn.Execute(strSql, new { id = id }, ideTrans);
                    }
                    result = effectNum == ids.Length ? true : false;
                    if (result)
                    {
                        ideTrans.Commit();
                    }
                    else
                    {
                        ideTrans.Rollback();
                    }
                    conn.Close();
                }
                return result;
            }

        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public StepResultModel GetModel(System.Guid id)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("select ID,StepID,StepType,Bidder,Experter,IsPass,SumScore,Remark,Creator,CreateTime,Updator,UpdateTime from tb_StepResult  where ID=@id");
            using (var conn = dbHelper.OpenConnection())
            {
                // Null is returned when the ID is not found.
                return conn.Query<StepResultModel>(sbSql.ToString(), new { id = id }).FirstOrDefault();
            }


        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public IEnumerable<StepResultModel> PageList(StepResultVM vm, ref int total)
        {
            PPModel ppModel = new PPModel();
            ppModel.PageIndex = vm.PageIndex;
            ppModel.PageSize = vm.PageSize;
            // Only PageIndex and PageSize are read from vm, so rows are never filtered by step,
            // bidder or expert here.
            ppModel.Order = " ID ASC";
            ppModel.TableName = "tb_StepResult";
            return dbHelper.PageList<StepResultModel>(ppModel, ref total);
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public IEnumerable<StepResultVM> PageList(StepResultVM vm)
        {
            PPModel ppModel = new PPModel();
            ppModel.PageIndex = vm.PageIndex;
            ppModel.PageSize = vm.PageSize;
            // The caller's TotalNum goes in, and the value ppModel holds after DBHelper.PageList
            // is copied back onto vm for the caller to read.
            ppModel.TotalNum = vm.TotalNum;
            ppModel.Order = " ID ASC";
            ppModel.TableName = "tb_StepResult";
            var result = dbHelper.PageList<StepResultVM>(ppModel);
            vm.TotalNum = ppModel.TotalNum;
            return result;

        }
        #endregion  基本方法

        #region  扩展方法
        /// <summary>
        /// Inserts a batch of step results as a unit; the result is true only when every row was
        /// written and committed.
        /// </summary>
        public bool MutiInsert(List<StepResultVM> lstStepResult)
        {
            bool result = false;
            string strSql = "INSERT INTO tb_StepResult (ID,StepID,StepType,Bidder,Experter,IsPass,SumScore,Remark,Creator,CreateTime,Updator,UpdateTime) VALUES (@ID,@StepID,@StepType,@Bidder,@Experter,@IsPass,@SumScore,@Remark,@Creator,@CreateTime,@Updator,@UpdateTime)";
            using (var conn = dbHelper.OpenConnection())
            {
                using (var ideTrans = conn.BeginTransaction())
                {
                    int effectNum = 0;
                    foreach (var sr in lstStepResult)
                    {
                        // Each view model is bound to the same INSERT, so every StepResultVM must
                        // expose all twelve column properties, including its own ID.
                        effectNum = effectNum + conn.Execute(strSql.ToString(), sr, ideTrans);
                    }
                    // Each successful insert adds 1, so two results give 1 + 1 = 2 and commit. A
                    // row that inserts nothing leaves the sum short and rolls back the whole
                    // batch. An empty list gives 0 == 0 and returns true without writing.
                    result = effectNum == lstStepResult.Count ? true : false;
                    if (result)
                    {
                        ideTrans.Commit();
                    }
                    else
                    {
                        ideTrans.Rollback();
                    }
                    conn.Close();
                }
                return result;
            }
        }
        #endregion  扩展方法
    }
}
