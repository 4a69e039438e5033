/*
 * Provides insert, update, delete, lookup and paging for tb_MessagePush rows. Each method opens
 * its own connection from DBHelper and binds model properties to SQL parameters by name through
 * Dapper. Single-row writes report success as an affected-row count above zero. MultiDelete runs
 * its deletes in one transaction that commits only when the affected rows add up to the number of
 * IDs. The paging methods pass the table name, order and page fields to DBHelper.PageList.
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
	/// 数据访问类:MessagePush
	/// </summary>
    public class MessagePushDAL : IMessagePushDAL
	{
        /// <summary>
        /// One helper per DAL instance; each call opens and disposes its own connection.
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();
        
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Insert(BridaLin.Model.MessagePushModel model)
		{
			StringBuilder strSql=new StringBuilder();
			// Every column is written from the model, so ID must already be set by the caller.
			strSql.Append("INSERT INTO tb_MessagePush (ID,MessageTitle,MessageLink,MessageType,MessageSource,MessageContent,EnterpriseID,UserID,Remark) VALUES (@ID,@MessageTitle,@MessageLink,@MessageType,@MessageSource,@MessageContent,@EnterpriseID,@UserID,@Remark)");
            using (IDbConnection conn = this.dbHelper.OpenConnection())
            {
                return conn.Execute(strSql.ToString(), model) > 0;
            }
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(BridaLin.Model.MessagePushModel model)
		{
			StringBuilder strSql=new StringBuilder();
			// Matches on ID and rewrites all nine columns. Returns false when no row has the
			// model's ID.
			strSql.Append("UPDATE tb_MessagePush SET ID=@ID,MessageTitle=@MessageTitle,MessageLink=@MessageLink,MessageType=@MessageType,MessageSource=@MessageSource,MessageContent=@MessageContent,EnterpriseID=@EnterpriseID,UserID=@UserID,Remark=@Remark Where ID=@ID");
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
			strSql.Append("delete tb_MessagePush where ID=@id");
           using (IDbConnection conn = this.dbHelper.OpenConnection())
            {
                // The Guid is bound as a string, while GetModel binds it as a Guid.
                return conn.Execute(strSql.ToString(), new { @id = id.ToString() }) > 0;
            }
		}

		/// <summary>
		/// Commits only when the summed affected rows equal the number of IDs. A missing or
		/// repeated ID makes the sum fall short, so every delete in the batch rolls back. An empty
		/// array commits with nothing deleted and returns true.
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
					{ i = i + conn.Execute("delete tb_MessagePush where ID=@id", new { @id = id }, tran); }
					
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

		public BridaLin.Model.MessagePushModel GetModel(System.Guid id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,MessageTitle,MessageLink,MessageType,MessageSource,MessageContent,EnterpriseID,UserID,Remark from tb_MessagePush  where ID=@id");
            using (IDbConnection conn = this.dbHelper.OpenConnection())
            {
                // Returns null when no row matches.
                return conn.Query<MessagePushModel>(strSql.ToString(), new { @id = id }).FirstOrDefault();
            }
		}

        /// <summary>
        /// Only PageIndex and PageSize are taken from vm, and rows are ordered by ID ascending. The
        /// total count is written back through total.
        /// </summary>
        public IEnumerable<MessagePushModel> PageList(MessagePushVM vm, ref int total)
        {
            var pageModel = new PPModel
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                Order = " ID ASC",
                TableName = "tb_MessagePush"
            };
           
            return dbHelper.PageList<MessagePushModel>(pageModel, ref total);

        }
        /// <summary>
        /// vm.TotalNum is sent in on the page model and then replaced with the value left there
        /// after the helper call.
        /// </summary>
        public IEnumerable<MessagePushVM> PageList(MessagePushVM vm)
        {
            var pageModel = new PPModel
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                TotalNum = vm.TotalNum,
                Order = " ID ASC",
                TableName = "tb_MessagePush"
            };
            var result = dbHelper.PageList<MessagePushVM>(pageModel);
            vm.TotalNum = pageModel.TotalNum;
            return result;
        }
    }
}
