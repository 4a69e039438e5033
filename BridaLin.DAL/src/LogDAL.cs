/*
 * Writes and reads log entries in tb_Log, each holding a message with machine name, IP,
 * enterprise, creator and application name. Insert stamps CreateTime with the database server's
 * getdate(), while Update writes CreateTime from the model. Deletes, multi-delete and paging
 * follow the same patterns as the other DAL classes. MultiDelete is all-or-nothing, and paging
 * hands only page settings to DBHelper.PageList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Dapper;
using System.Linq;
using Maticsoft.DBUtility;
using BridaLin.Model;
using BridaLin.ViewModel;
using BridaLin.IDAL;

namespace BridaLin.DAL
{
    /// <summary>
    /// 数据访问类:Log
    /// </summary>
    public class LogDAL : ILogDAL
    {
        /// <summary>
        /// Holds no connection; each method opens and disposes its own connection inside a using
        /// block.
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();

        public LogDAL()
        { }
        #region  基本方法

        public bool Insert(LogModel model)
        {
            StringBuilder mySql = new StringBuilder();
            // CreateTime comes from the database server's clock through getdate(), so
            // model.CreateTime is ignored here. ID must come from the caller.
            mySql.Append("INSERT INTO tb_Log (ID, Message,MachineName,MachineIP,EnterpriseID,Creator,CreateTime,AppName) VALUES (@ID,@Message,@MachineName,@MachineIP,@EnterpriseID,@Creator,getdate(), @AppName)");

            using (IDbConnection conn = dbHelper.OpenConnection(BaseDAL.ConnTypeDef.Local_SqlServer))
            {
                return conn.Execute(mySql.ToString(), model) > 0 ? true : false;
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(LogModel model)
        {
            StringBuilder mySql = new StringBuilder();
            // AppName is not in the SET list and keeps its stored value. CreateTime, by contrast,
            // is replaced with the model's value.
            mySql.Append("UPDATE tb_Log SET ID=@ID,Message=@Message,MachineName=@MachineName,MachineIP=@MachineIP,EnterpriseID=@EnterpriseID,Creator=@Creator,CreateTime=@CreateTime Where ID=@ID");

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
            mySql.Append("delete from tb_Log where ID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection(BaseDAL.ConnTypeDef.Local_SqlServer))
            {
                // The Guid is bound as its string text.
                return conn.Execute(mySql.ToString(), new { id = id.ToString() }) > 0 ? true : false;
            }

        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool MultiDelete(string[] ids)
        {
            bool result = false;
            string strSql = "delete from tb_Log where ID=@id";
            using (IDbConnection conn = dbHelper.OpenConnection(BaseDAL.ConnTypeDef.Local_SqlServer))
            {
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    int returnValue = 0;
                    foreach (string id in ids)
                    {
                        returnValue += conn.Execute(strSql, new { id = id }, trans);
                    }
                    // For ids {"x"} where no row has ID "x", the sum is 0 ≠ 1, so the transaction
                    // rolls back and false is returned. An empty array commits and returns true.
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
        public LogModel GetModel(Guid id)
        {
            StringBuilder mySql = new StringBuilder();
            mySql.Append("select ID,Message,MachineName,MachineIP,EnterpriseID,Creator,CreateTime from tb_Log ");
            mySql.Append(" where ID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection(BaseDAL.ConnTypeDef.Local_SqlServer))
            {
                // FirstOrDefault returns null when the ID is unknown.
                return conn.Query<LogModel>(mySql.ToString(), new { id = id }).FirstOrDefault();
            }
        }



        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public IEnumerable<LogModel> PageList(LogVM vm, ref int total)
        {
            // Only PageIndex and PageSize come from vm, with rows ordered by ID ascending. total
            // is passed by ref so DBHelper.PageList can set it.
            PPModel m = new PPModel();

            m.PageIndex = vm.PageIndex;
            m.PageSize = vm.PageSize;
            m.Order = " ID ASC";
            m.TableName = "tb_Log";
            return dbHelper.PageList<LogModel>(m, ref total);
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public IEnumerable<LogVM> PageList(LogVM vm)
        {
            PPModel m = new PPModel();

            m.PageIndex = vm.PageIndex;
            m.PageSize = vm.PageSize;
            m.TotalNum = vm.TotalNum;
            m.Order = " ID ASC";
            m.TableName = "tb_Log";
            var result= dbHelper.PageList<LogVM>(m);
            // Copies m.TotalNum, as left by DBHelper.PageList, back onto vm so the caller sees it
            // on the object it passed in.
            vm.TotalNum = m.TotalNum;
            return result;
        }

        #endregion  基本方法 
    }
}
