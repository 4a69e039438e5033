/*
 * Stores and reads tb_MethodResponse rows, which tie an ItemID and StepID to a bid section and
 * bidder with a response flag, reason, page and file name. Each method opens its own DBHelper
 * connection and binds model properties by name through Dapper. Writes report success as an
 * affected-row count above zero. MultiDelete commits only when every ID removed a row. The single
 * paging method passes the table name, order and page fields to DBHelper.PageList.
 */
using System;	
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Maticsoft.DBUtility;
using Dapper;
using BridaLin.Model;
using BridaLin.IDAL;
using System.Data;
using BridaLin.ViewModel;
using System.Data.SqlClient;

namespace BridaLin.DAL
{
	/// <summary>
	/// 数据访问类:methodresponse
	/// </summary>
    public class MethodResponseDAL : IMethodResponseDAL
	{
        private readonly DBHelper dbHelper = new DBHelper();
        
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Insert(BridaLin.Model.MethodResponseModel model)
		{
			StringBuilder strSql=new StringBuilder();
			// Inserts one response row with every column taken from the model, including the
			// caller-supplied ID.
			strSql.Append("INSERT INTO tb_MethodResponse (ID,ItemID,StepID,BidSectionID, BidderID,bResponse,Reason,Page,FileName) VALUES (@ID,@ItemID,@StepID,@BidSectionID, @BidderID,@bResponse,@Reason,@Page,@FileName)");
            using (IDbConnection conn = this.dbHelper.OpenConnection())
            {
                return conn.Execute(strSql.ToString(), model) > 0;
            }
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(BridaLin.Model.MethodResponseModel model)
		{
			StringBuilder strSql=new StringBuilder();
			// Matches on ID and rewrites every column. Returns false when no row has the model's
			// ID.
			strSql.Append("UPDATE tb_MethodResponse SET ID=@ID,ItemID=@ItemID,StepID=@StepID,bResponse=@bResponse,Reason=@Reason,page=@Page,FileName=@FileName,BidSectionID=@BidSectionID, BidderID=@BidderID Where ID=@ID");
            using (IDbConnection conn = this.dbHelper.OpenConnection())
            {
                return conn.Execute(strSql.ToString(), model) > 0;
            }
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(System.Guid id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from tb_MethodResponse where ID=@id");
           using (IDbConnection conn = this.dbHelper.OpenConnection())
            {
                // Binds the Guid's string form, unlike GetModel, which binds the Guid.
                return conn.Execute(strSql.ToString(), new { @id = id.ToString() }) > 0;
            }
		}

		/// <summary>
		/// Adds up the rows deleted per ID in one transaction and commits only if the total equals
		/// the ID count. A repeated or unknown ID rolls back the whole batch. An empty array
		/// commits and returns true.
		/// </summary>
		public bool MultiDelete(string[] ids)
		{
			bool result = false;
			List<string> idlist = new List<string>();
			for (int i = 0; i < ids.Length; i++)
			{
				idlist.Add(ids[i]);
			}
			using (IDbConnection conn = this.dbHelper.OpenConnection())
			{
				using (IDbTransaction tran = conn.BeginTransaction())
				{
					int i = 0;
					foreach (var id in idlist)
					{ i = i + conn.Execute("delete from tb_MethodResponse where ID=@id", new { @id = id }, tran); }
					
					result = i == idlist.Count();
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

		public BridaLin.Model.MethodResponseModel GetModel(System.Guid id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,ItemID,StepID,BidSectionID, BidderID,bResponse,Reason,page,FileName from tb_MethodResponse  where ID=@id");
            using (IDbConnection conn = this.dbHelper.OpenConnection())
            {
                // Returns null when no row matches the ID.
                return conn.Query<MethodResponseModel>(strSql.ToString(), new { @id = id }).FirstOrDefault();
            }
		}

        /// <summary>
        /// Only PageIndex, PageSize and TotalNum are taken from vm, and rows are ordered by ID
        /// ascending. The total left on the page model after the helper call is copied back to
        /// vm.TotalNum.
        /// </summary>
        public IEnumerable<MethodResponseVM> PageList(MethodResponseVM vm)
        {
            var pageModel = new PPModel
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                TotalNum = vm.TotalNum,
                Order = " ID ASC",
                TableName = "tb_MethodResponse"
            };
            var result = dbHelper.PageList<MethodResponseVM>(pageModel);
            vm.TotalNum = pageModel.TotalNum;
            return result;
        }
    }
}
