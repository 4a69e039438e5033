/*
 * Persists tb_Bidder rows holding a bidder's name, contact, company, licence and login details,
 * and reads them by ID, by name or one page at a time. Each method opens its own connection from
 * the shared DBHelper and disposes it before returning, and Dapper binds every @name to the
 * matching property. MultiDelete runs its deletes in one transaction and commits only when the
 * number of rows removed equals the number of ids given.
 */
using BridaLin.QueryDTO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BridaLin.Model;
using System.Data;
using Dapper;
using Maticsoft.DBUtility;
using BridaLin.IDAL;
using BridaLin.DB.Utility;
using BridaLin.ViewModel;

namespace BridaLin.DAL
{		
	public class BidderDAL :  IBidderDAL
	{	
	    private readonly DBHelper dbHelper = new DBHelper();
        public bool Insert(BidderModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // Every column, including Updator and UpdateTime, is taken from model, so whatever the
            // caller left unset is stored as that property's default.
            strSql.Append("INSERT INTO tb_Bidder (ID,Name,SynchronousID,ContactPhone,ContactPerson,Company,BusinessLicense,EnterpriseID,Remark,LoginID,Creator,CreateTime,Updator,UpdateTime) VALUES (@ID,@Name,@SynchronousID,@ContactPhone,@ContactPerson,@Company,@BusinessLicense,@EnterpriseID,@Remark,@LoginID,@Creator,@CreateTime,@Updator,@UpdateTime)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Execute(strSql.ToString(),model) > 0;
            } 
        }

        public bool Update(BidderModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // Overwrites all listed columns of the row whose ID matches. Returns false when the
            // statement affects no rows.
            strSql.Append("UPDATE tb_Bidder SET ID=@ID,Name=@Name,SynchronousID=@SynchronousID,ContactPhone=@ContactPhone,ContactPerson=@ContactPerson,Company=@Company,BusinessLicense=@BusinessLicense,EnterpriseID=@EnterpriseID,Remark=@Remark,LoginID=@LoginID,Creator=@Creator,CreateTime=@CreateTime,Updator=@Updator,UpdateTime=@UpdateTime Where ID=@ID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Execute(strSql.ToString(),model) > 0;
            } 
        }

        public bool Delete(Guid id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from tb_Bidder where ID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {

                // The Guid is bound as its hyphenated text form.
                return conn.Execute(strSql.ToString(),new {id=id.ToString()})>0;
            } 

        }

        /// <summary>
        /// 批量删除供应商
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public bool MultiDelete(string[] ids)
        {
            bool tag = false;
            List<string> strlist = new List<string>();
            foreach (string item in ids)
            {
                strlist.Add(item);
            }
            using (var conn = dbHelper.OpenConnection())
            {
                using (var tran = conn.BeginTransaction())
                {
                    int tempCount = 0;
                    foreach (var id in strlist)
                    {
                        // A missing or repeated id deletes 0 rows, which lowers tempCount.
                        tempCount += conn.Execute(@"delete from tb_Bidder where ID=@id", new { id = id }, tran);
                    }

                    // Example: with ids {a, b} where b does not exist, tempCount is 1, not 2, so
                    // a's delete is rolled back and false is returned. An empty array returns
                    // true.
                    tag = tempCount == strlist.Count ? true : false;
                    if (tag)
                        tran.Commit();
                    else
                        tran.Rollback();
                    conn.Close();
                }

                return tag;
            }
        }


		public BidderModel GetModel(Guid id)
		{
			StringBuilder strSql=new StringBuilder();
            // Returns null when no bidder has the ID.
            strSql.Append("select ID,Name,SynchronousID,ContactPhone,ContactPerson,Company,BusinessLicense,EnterpriseID,Remark,LoginID,Creator,CreateTime,Updator,UpdateTime from tb_Bidder  where ID=@id");
			using (IDbConnection conn = dbHelper.OpenConnection())
			{
				return conn.Query<BidderModel>(strSql.ToString(),new { id = id }).FirstOrDefault();
			}
	
		}


		public IEnumerable<BidderModel> PageList(BidderVM vm, ref int total)
		{
			// Only paging settings and the table name go to DBHelper, so other properties of vm do
			// not narrow the page. Filling total is left to DBHelper through the ref parameter.
			PPModel pp = new PPModel
			{
				PageIndex = vm.PageIndex,
				PageSize = vm.PageSize,
				Order = " ID ASC",
                TableName = "tb_Bidder"
			};
			return dbHelper.PageList<BidderModel>(pp, ref total);
		}

        /// <summary>
        /// 分页
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public IEnumerable<BidderVM> PageList(BidderVM vm)
        {
            // vm.TotalNum is passed in through pp.
            PPModel pp = new PPModel
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                TotalNum=vm.TotalNum,
                Order = " ID ASC",
                TableName = "tb_Bidder"
            };
            var list = dbHelper.PageList<BidderVM>(pp);
            // The count in pp.TotalNum is copied back so callers can read it from vm.
            vm.TotalNum = pp.TotalNum;
            return list;
        }
        /// <summary>
        /// 获取数据（GetVMByBidderName）
        /// </summary>
        public BidderModel GetVMByBidderName(string name)
        {
            StringBuilder strSql = new StringBuilder();
            // LIMIT 1 returns one row even when several bidders share the name, and without ORDER
            // BY the database picks which one. Returns null when no name matches.
            strSql.Append("SELECT * FROM tb_bidder WHERE Name=@name LIMIT 1");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // new { name } creates a property called name, which binds to @name.
                return conn.Query<BidderModel>(strSql.ToString(), new { name }).FirstOrDefault();
            }
        }
	}
}
