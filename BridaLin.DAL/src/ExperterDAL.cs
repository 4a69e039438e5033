/*
 * Reads and writes expert rows in tb_Experter through Dapper, opening one short-lived connection
 * per call from the DBHelper field. Single-row writes report success when at least one row is
 * affected. MultiDelete wraps its deletes in a transaction and commits only when every ID removed
 * exactly one row. The two PageList overloads pass paging settings to DBHelper.PageList and differ
 * in how the count comes back: through a ref argument, or through the view model's TotalNum. The
 * methods after the base region call OpenConnection without naming Local_SqlServer.
 */
using BridaLin.QueryDTO;
using Maticsoft.DBUtility;
using System;
using System.Collections.Generic;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.ViewModel;
using Dapper;
using System.Linq;
using System.Text;
using System.Data;

namespace BridaLin.DAL
{
    /// <summary>
    /// 数据访问类:Experter
    /// </summary>
    public class ExperterDAL : IExperterDAL
    {
        /// <summary>
        /// Holds no connection of its own. Every method opens and disposes its own connection in a
        /// using block, so calls share no database state.
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();

        public ExperterDAL()
        { }
        #region  基本方法

        /// <summary>
        /// Nothing is generated here. ID and the audit fields come from the caller's model, and a
        /// default value left in the model is what gets stored.
        /// </summary>
        public bool Insert(ExperterModel model)
        {
            StringBuilder mySql = new StringBuilder();
            mySql.Append("INSERT INTO tb_Experter (ID,Name,Company,LoginID,Title,Phone,EnterpriseID,IsOnline,Creator,CreateTime,Updator,UpdateTime) VALUES (@ID,@Name,@Company,@LoginID,@Title,@Phone,@EnterpriseID,@IsOnline,@Creator,@CreateTime,@Updator,@UpdateTime)");

            using (IDbConnection conn = dbHelper.OpenConnection(BaseDAL.ConnTypeDef.Local_SqlServer))
            {
                return conn.Execute(mySql.ToString(), model) > 0 ? true : false;
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(ExperterModel model)
        {
            StringBuilder mySql = new StringBuilder();
            // Creator and CreateTime are not in the SET list, so the creation data survives an
            // update. Every listed column is overwritten with the model's value, including nulls
            // or defaults the model still holds.
            mySql.Append("UPDATE tb_Experter SET IsOnline=@IsOnline,Name=@Name,Company=@Company,LoginID=@LoginID,Title=@Title,Phone=@Phone,EnterpriseID=@EnterpriseID,Updator=@Updator,UpdateTime=@UpdateTime Where ID=@ID");

            using (IDbConnection conn = dbHelper.OpenConnection(BaseDAL.ConnTypeDef.Local_SqlServer))
            {
                return conn.Execute(mySql.ToString(), model) > 0 ? true : false;
            }
        }

        public bool UpdateIsOnline(ExperterModel model)
        {
            StringBuilder mySql = new StringBuilder();
            // Only IsOnline and ID are read from the model; no other column changes.
            mySql.Append("UPDATE tb_Experter SET IsOnline=@IsOnline Where ID=@ID");

            using (IDbConnection conn = dbHelper.OpenConnection(BaseDAL.ConnTypeDef.Local_SqlServer))
            {
                return conn.Execute(mySql.ToString(), model) > 0 ? true : false;
            }
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(Guid id)
        {
            StringBuilder mySql = new StringBuilder();
            mySql.Append("delete from tb_Experter where ID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection(BaseDAL.ConnTypeDef.Local_SqlServer))
            {
                // The Guid is bound as its string text, not as a Guid value.
                return conn.Execute(mySql.ToString(), new { id = id.ToString() }) > 0 ? true : false;
            }

        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool MultiDelete(string[] ids)
        {
            bool result = false;
            string strSql = "delete from tb_Experter where ID=@id";
            using (IDbConnection conn = dbHelper.OpenConnection(BaseDAL.ConnTypeDef.Local_SqlServer))
            {
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    int returnValue = 0;
                    foreach (string id in ids)
                    {
                        returnValue += conn.Execute(strSql, new { id = id }, trans);
                    }
                    // Duplicate or missing IDs make the sum fall short. For ids {"a","b","a"} the
                    // deletes return 1, 1 and 0, giving 2 ≠ 3, so the transaction rolls back and
                    // nothing is deleted. An empty array gives 0 == 0, commits, and returns true.
                    result = returnValue == ids.Length ? true : false;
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
        public ExperterModel GetModel(Guid id)
        {
            StringBuilder mySql = new StringBuilder();
            mySql.Append("select ID,Name,Company,LoginID,Title,Phone,EnterpriseID,Creator,CreateTime,Updator,UpdateTime,IsOnline from tb_Experter ");
            mySql.Append(" where ID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection(BaseDAL.ConnTypeDef.Local_SqlServer))
            {
                // FirstOrDefault yields null when no row has this ID.
                return conn.Query<ExperterModel>(mySql.ToString(), new { id = id }).FirstOrDefault();
            }
        }



        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public IEnumerable<ExperterModel> PageList(ExperterVM vm, ref int total)
        {
            // Only PageIndex and PageSize come from vm, so no filter reaches the query and rows
            // are always ordered by ID ascending. total is passed by ref so DBHelper.PageList can
            // set it.
            PPModel m = new PPModel();

            m.PageIndex = vm.PageIndex;
            m.PageSize = vm.PageSize;
            m.Order = " ID ASC";
            m.TableName = "tb_Experter";
            return dbHelper.PageList<ExperterModel>(m, ref total);
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public IEnumerable<ExperterVM> PageList(ExperterVM vm)
        {
            PPModel m = new PPModel();

            m.PageIndex = vm.PageIndex;
            m.PageSize = vm.PageSize;
            m.TotalNum = vm.TotalNum;
            m.Order = " ID ASC";
            m.TableName = "tb_Experter";
            var result= dbHelper.PageList<ExperterVM>(m);
            // Whatever DBHelper.PageList leaves in m.TotalNum is copied back onto vm, so the
            // caller reads it from the view model it passed in.
            vm.TotalNum = m.TotalNum;
            return result;
        }

        #endregion  基本方法 
        /// <summary>
        /// 检查数据（CheckExperterRepeat）
        /// </summary>
        public bool CheckExperterRepeat(string phone)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT COUNT(1) FROM tb_Experter WHERE Phone=@phone");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // True when any row has this phone. A null phone matches nothing under SQL's NULL
                // comparison, so the result is false.
                return conn.ExecuteScalar<int>(strSql.ToString(), new { phone }) > 0;
            }
        }

        /// <summary>
        /// 获取数据（GetExperterInfo）
        /// </summary>
        public List<ExperterModel> GetExperterInfo(ExperterModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // Each "@X IS NULL OR" clause turns a null property into a wildcard. A model with only
            // Phone set returns every expert with that phone. A model with all four properties
            // null returns the whole table.
            strSql.Append("SELECT * FROM tb_Experter WHERE (@ID IS NULL OR ID=@ID) AND (@LoginID IS NULL OR LoginID=@LoginID) AND (@Phone IS NULL OR Phone=@Phone) AND (@EnterpriseID IS NULL OR EnterpriseID=@EnterpriseID)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<ExperterModel>(strSql.ToString(), model).ToList();
            }
        }

        /// <summary>
        /// 获取数据（GetExperterListByPhone）
        /// </summary>
        public List<ExperterVM> GetExperterListByPhone(string phone)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_Experter WHERE Phone=@phone");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Returns every match, not just one, and an empty list when there is none.
                return conn.Query<ExperterVM>(strSql.ToString(), new { phone }).ToList();
            }
        }
    }
}
