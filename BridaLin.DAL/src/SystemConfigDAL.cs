/*
 * Accesses tb_SystemConfig rows, where each method opens a fresh connection from dbHelper and
 * disposes it on return. Besides the CRUD and paging methods shared by the other tables, it looks
 * up entries by their Value column and by the combination of EnterpriseID, Value and Modular.
 * GetSystemEncryptKey catches and logs any exception and returns null, while
 * GetSystemEncryptKeyList lets exceptions reach the caller. The key lookups select only four
 * columns, so the other SystemConfigVM properties stay at their defaults.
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
using BridaLin.QueryDTO;
using BridaLin.Log.Utility;
using Maticsoft.DBUtility;

namespace BridaLin.DAL
{
		/// <summary>
	/// 数据访问类:SystemConfigDAL
	/// </summary>
	public class SystemConfigDAL:ISystemConfigDAL
	{
	    /// <summary>
        /// 数据库帮助类
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();

		#region  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Insert(SystemConfigModel model)
		{
			StringBuilder strSql=new StringBuilder();
			// Dapper matches each @ name to a SystemConfigModel property, so the columns and
			// properties must agree.
			strSql.Append("INSERT INTO tb_SystemConfig (ID,Value,Parameter,Modular,Remark,EnterpriseID,Creator,CreateTime,Updator,UpdateTime) VALUES (@ID,@Value,@Parameter,@Modular,@Remark,@EnterpriseID,@Creator,@CreateTime,@Updator,@UpdateTime)");
            using (var conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0 ? true : false;
            }
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(SystemConfigModel model)
		{
			StringBuilder strSql=new StringBuilder();
			// The row is located by model.ID. An unknown ID changes nothing and returns false.
			strSql.Append("UPDATE tb_SystemConfig SET ID=@ID,Value=@Value,Parameter=@Parameter,Modular=@Modular,Remark=@Remark,EnterpriseID=@EnterpriseID,Creator=@Creator,CreateTime=@CreateTime,Updator=@Updator,UpdateTime=@UpdateTime Where ID=@ID");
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
			strSql.Append("delete from tb_SystemConfig where ID=@id");
            using (var conn = dbHelper.OpenConnection())
            {
                // The Guid key is bound as a string.
                int iResult = conn.Execute(strSql.ToString(), new {id=id.ToString()});
                return iResult > 0 ? true : false;
            }
		}
        /// <summary>
        /// 批量删除特定数据
        /// </summary>
        public bool MultiDelete(string[] ids)
        {
            bool bResult = false; 
            // A null ids argument throws before any connection is opened.
            List<string> idList = new List<string>(ids);
            string strSql = "delete from tb_SystemConfig where ID=@id";

            using (var conn = dbHelper.OpenConnection())
            {
                using (var conTrans = conn.BeginTransaction())
                {
                    int k = 0;
                    foreach (var item in idList)
                    {
                        k += conn.Execute(strSql, new { id = item }, conTrans);
                    }
                    // k must equal the id count for the deletes to stick. For 4 ids where one is
                    // absent, k = 3 and the whole batch is rolled back. An empty array commits and
                    // returns true.
                    bResult = (k == idList.Count) ? true : false;
                    if (bResult)
                    {
                        conTrans.Commit();
                    }
                    else
                    {
                        conTrans.Rollback();
                    }
                    // Close follows Commit or Rollback, and disposal follows from the using
                    // blocks.
                    conn.Close();
                }
                return bResult;
            }
        }

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public SystemConfigModel GetModel(Guid id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,Value,Parameter,Modular,Remark,EnterpriseID,Creator,CreateTime,Updator,UpdateTime from tb_SystemConfig ");
			strSql.Append(" where ID=@id");
            using (var conn = dbHelper.OpenConnection())
            {
                // The query is buffered, so rows are read before disposal, and a missing id gives
                // null.
                IEnumerable<SystemConfigModel> lst = conn.Query<SystemConfigModel>(strSql.ToString(),
                    new { id = id }, null, true, null, CommandType.Text);
                return lst.FirstOrDefault();
            }
		}
        /// <summary>
        /// 根据名称查找是否存在
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public SystemConfigModel GetVMByName(string name)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,Value,Parameter,Modular,Remark,EnterpriseID,Creator,CreateTime,Updator,UpdateTime from tb_SystemConfig ");
            // The name argument is compared with the Value column. With no ORDER BY, the row
            // returned when several share a Value is whatever the database yields first, and null
            // is returned when none match.
            strSql.Append(" where Value=@name");
            using (var conn = dbHelper.OpenConnection())
            {
                IEnumerable<SystemConfigModel> lst = conn.Query<SystemConfigModel>(strSql.ToString(),
                    new { name = name }, null, true, null, CommandType.Text);
                return lst.FirstOrDefault();
            }
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        /// <param name="vm">查询参数</param>
        public IEnumerable<SystemConfigModel> PageList(SystemConfigVM vm, ref int total)
        {
            //参数封装
            PPModel ppValue = new PPModel()
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                Order = " ID ASC",
                TableName = "tb_SystemConfig"
            };

            // The page is chosen only by PageIndex, PageSize and ID ascending order, with the
            // total set through ref.
            IEnumerable<SystemConfigModel> lst = dbHelper.PageList<SystemConfigModel>(ppValue, ref total);
            return lst;
        }



        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        /// <param name="vm">查询参数</param>
        public IEnumerable<SystemConfigVM> PageList(SystemConfigVM vm)
        {
            //参数封装
            PPModel ppValue = new PPModel()
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                TotalNum=vm.TotalNum,
                Order = " ID ASC",
                TableName = "tb_SystemConfig"
            };

            // TotalNum goes to the helper on ppValue and is read back from it onto vm.
            IEnumerable<SystemConfigVM> lst = dbHelper.PageList<SystemConfigVM>(ppValue);
            //返回总数量
            vm.TotalNum = ppValue.TotalNum;
            return lst;
        }
        #region 自定义方法

        /// <summary>
       /// 获取系统API加密密钥
        /// </summary>
       /// <param name="dto"></param>
        /// <returns></returns>
        public SystemConfigVM GetSystemEncryptKey(SystemConfigDto dto)
        {
            // vm is never assigned, so the catch path returns null.
            SystemConfigVM vm = null;
            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("select Value,Parameter,Modular,EnterpriseID from tb_SystemConfig ");
                // All three conditions must match: EnterpriseID, Value (from dto.KeyValue) and
                // Modular.
                strSql.Append(" where EnterpriseID=@ID and Value=@value and Modular=@Modular");
                using (var conn = dbHelper.OpenConnection())
                {
                    IEnumerable<SystemConfigVM> lst = conn.Query<SystemConfigVM>(strSql.ToString(),
                        new { ID = dto.EnterpriseID, value = dto.KeyValue, Modular = dto.Modular }, null, true, null, CommandType.Text);
                    // This is the first of possibly several matches, or null when there are none.
                    return lst.FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a connection error or a null dto, is logged and turned
                // into a null result.
                LogHelper.WriteException(ex);
                return vm;
            }
        }

        #endregion
        #endregion
        /// <summary>
        /// 获取系统默认密钥（全部匹配项）
        /// </summary>
        public List<SystemConfigVM> GetSystemEncryptKeyList(SystemConfigDto dto)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Value,Parameter,Modular,EnterpriseID from tb_SystemConfig ");
            // The filter is the same as in GetSystemEncryptKey, but this method returns every
            // match instead of the first.
            strSql.Append(" where EnterpriseID=@ID and Value=@value and Modular=@Modular");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // No try block, so exceptions propagate. An empty match set gives an empty list,
                // not null.
                return conn.Query<SystemConfigVM>(strSql.ToString(), new { ID = dto.EnterpriseID, value = dto.KeyValue, Modular = dto.Modular }).ToList();
            }
        }
    }
}
