/*
 * Maps tb_Supervision rows to SupervisionModel and SupervisionVM objects using Dapper, with a new
 * connection from dbHelper for every call. Insert, Update and Delete return whether any row was
 * affected. MultiDelete wraps its per-id deletes in one transaction and keeps them only if every
 * id removed a row. The two PageList overloads hand paging to DBHelper, and IsSupervisionAudit
 * answers with a row count.
 */
using BridaLin.QueryDTO;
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
	/// 数据访问类:SupervisionDAL
	/// </summary>
	public class SupervisionDAL:ISupervisionDAL
	{
	    /// <summary>
        /// 数据库帮助类
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();


		#region  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Insert(SupervisionModel model)
		{
			StringBuilder strSql=new StringBuilder();
			// Parameters are matched to SupervisionModel properties by name, so a column added
			// here needs a matching property.
			strSql.Append("INSERT INTO tb_Supervision (ID,Name,BidSectionID,Phone,Title,Company,IsSubmit,LoginID,Creator,CreateTime,Updator,UpdateTime) VALUES (@ID,@Name,@BidSectionID,@Phone,@Title,@Company,@IsSubmit,@LoginID,@Creator,@CreateTime,@Updator,@UpdateTime)");
            using (var conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0 ? true : false;
            }
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(SupervisionModel model)
		{
			StringBuilder strSql=new StringBuilder();
			// The WHERE clause locates the row by model.ID. An ID with no row updates nothing and
			// yields false.
			strSql.Append("UPDATE tb_Supervision SET ID=@ID,Name=@Name,BidSectionID=@BidSectionID,Phone=@Phone,Title=@Title,Company=@Company,IsSubmit=@IsSubmit,LoginID=@LoginID,Creator=@Creator,CreateTime=@CreateTime,Updator=@Updator,UpdateTime=@UpdateTime Where ID=@ID");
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
			strSql.Append("delete from tb_Supervision where ID=@id");
            using (var conn = dbHelper.OpenConnection())
            {
                // The key is sent as the Guid's string form, unlike GetModel, which binds the Guid
                // itself.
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
            // A null ids array throws here, before a connection is opened.
            List<string> idList = new List<string>(ids);
            string strSql = "delete from tb_Supervision where ID=@id";

            using (var conn = dbHelper.OpenConnection())
            {
                using (var conTrans = conn.BeginTransaction())
                {
                    int k = 0;
                    foreach (var item in idList)
                    {
                        k += conn.Execute(strSql, new { id = item }, conTrans);
                    }
                    // The sum k must equal the id count. One missing or duplicated id, say 3 ids
                    // with 2 rows removed, gives 2 != 3 and rolls all of them back. No ids at all
                    // gives 0 == 0 and returns true.
                    bResult = (k == idList.Count) ? true : false;
                    if (bResult)
                    {
                        conTrans.Commit();
                    }
                    else
                    {
                        conTrans.Rollback();
                    }
                    // Close comes after the transaction has already been committed or rolled back.
                    conn.Close();
                }
                return bResult;
            }
        }

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public SupervisionModel GetModel(Guid id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,Name,BidSectionID,Phone,Title,Company,IsSubmit,LoginID,Creator,CreateTime,Updator,UpdateTime from tb_Supervision ");
			strSql.Append(" where ID=@id");
            using (var conn = dbHelper.OpenConnection())
            {
                // The query is buffered, so the rows are read before disposal, and an unmatched id
                // returns null.
                IEnumerable<SupervisionModel> lst = conn.Query<SupervisionModel>(strSql.ToString(),
                    new { id = id }, null, true, null, CommandType.Text);
                return lst.FirstOrDefault();
            }
		}

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        /// <param name="vm">查询参数</param>
        public IEnumerable<SupervisionModel> PageList(SupervisionVM vm, ref int total)
        {
            //参数封装
            PPModel ppValue = new PPModel()
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                Order = " ID ASC",
                TableName = "tb_Supervision"
            };

            // Paging uses only PageIndex, PageSize, the table name and ID ascending order, with
            // total filled through the ref argument.
            IEnumerable<SupervisionModel> lst = dbHelper.PageList<SupervisionModel>(ppValue, ref total);
            return lst;
        }



        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        /// <param name="vm">查询参数</param>
        public IEnumerable<SupervisionVM> PageList(SupervisionVM vm)
        {
            //参数封装
            PPModel ppValue = new PPModel()
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                TotalNum=vm.TotalNum,
                Order = " ID ASC",
                TableName = "tb_Supervision"
            };

            // ppValue carries TotalNum both ways, and the value left there after the call is
            // copied back onto vm.
            IEnumerable<SupervisionVM> lst = dbHelper.PageList<SupervisionVM>(ppValue);
            //返回总数量
            vm.TotalNum = ppValue.TotalNum;
            return lst;
        }
		#endregion
        /// <summary>
        /// 判断数据（IsSupervisionAudit）
        /// </summary>
        public bool IsSupervisionAudit(string supervisionID)
        {
            StringBuilder strSql = new StringBuilder();
            // COUNT(1) has no WHERE clause, so the result is true exactly when tb_supervision
            // holds at least one row.
            strSql.Append("SELECT COUNT(1) FROM tb_supervision");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // ExecuteScalar<int> reads the single count value, and passing null supplies no
                // parameters.
                return conn.ExecuteScalar<int>(strSql.ToString(), null) > 0;
            }
        }
    }
}
