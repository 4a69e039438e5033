/*
 * Keeps the per-bidder values of open-list fields in tb_OpenListResult. Rows are keyed by ID and
 * link FieldID, BidderID and BidSectionID. Single-row insert, update, delete and fetch each use
 * their own DBHelper connection. MultiDelete removes a set of IDs inside one transaction, and
 * UpdateOpenListResultList rewrites many rows with one Dapper call. Paging goes to DBHelper with a
 * fixed ID ordering.
 */
using Dapper;
using BridaLin.Log.Utility;
using Maticsoft.DBUtility;
using BridaLin.DB.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;

namespace BridaLin.DAL
{
    /// <summary>
    /// 数据访问类:OpenListResultDAL
    /// </summary>
    public class OpenListResultDAL : IOpenListResultDAL
    {
        #region 构造函数及变量
        public OpenListResultDAL()
        { }
        /// <summary>
        /// The source of every connection in this class. Each method disposes its connection before
        /// returning.
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();
        #endregion
        #region 增删改方法
        public bool Insert(OpenListResultModel model)
        {

            StringBuilder sql = new StringBuilder();
            sql.Append("INSERT INTO tb_OpenListResult ");
            sql.Append("(ID,FieldID,BidderID,BidSectionID,Value,IsSubmit,Remark,Creator,CreateTime,Updator,UpdateTime)");
            sql.Append(" VALUES ");
            // The parameter names must match OpenListResultModel's properties, because Dapper
            // binds them by name.
            sql.Append("(@ID,@FieldID,@BidderID,@BidSectionID,@Value,@IsSubmit,@Remark,@Creator,@CreateTime,@Updator,@UpdateTime)");

            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Execute(sql.ToString(), model) > 0;
            }
        }
        //修改记录
        public bool Update(OpenListResultModel model)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("UPDATE tb_OpenListResult SET ");
            // Every column is rewritten from the model, the creation fields included, for the row
            // with this ID.
            sql.Append("ID=@ID,FieldID=@FieldID,BidderID=@BidderID,BidSectionID=@BidSectionID,Value=@Value,IsSubmit=@IsSubmit,Remark=@Remark,Creator=@Creator,CreateTime=@CreateTime,Updator=@Updator,UpdateTime=@UpdateTime");
            sql.Append(" Where ID=@ID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // False when no row has this ID.
                return conn.Execute(sql.ToString(), model) > 0;
            }
        }
        //删除记录
        public bool Delete(Guid id)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("delete from tb_OpenListResult where ID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // The Guid is bound as its string text.
                return conn.Execute(sql.ToString(), new { id = id.ToString() }) > 0;
            }
        }
        //批量删除记录
        public bool MultiDelete(string[] ids)
        {
            bool ok = false;
            string sql = "delete from tb_OpenListResult where ID=@id";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    // The deletes share one transaction. For example, ids {x, y} where only x
                    // exists give count 1, not 2, so x is restored and false is returned. An empty
                    // array returns true.
                    var count = 0;
                    foreach (var item in ids)
                    {
                        count += conn.Execute(sql, new { id = item }, trans);
                    }
                    ok = count == ids.Length;
                    if (ok)
                    {
                        trans.Commit();
                    }
                    else
                    {
                        trans.Rollback();
                    }
                    conn.Close();
                }
                return ok;
            }
        }

        public OpenListResultModel GetModel(Guid id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,FieldID,BidderID,BidSectionID,Value,IsSubmit,Remark,Creator,CreateTime,Updator,UpdateTime from tb_OpenListResult ");
            strSql.Append(" where ID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Null when no result row matches.
                return conn.Query<OpenListResultModel>(strSql.ToString(), new { id = id }).FirstOrDefault();
            }
        }

        public IEnumerable<OpenListResultModel> PageList(OpenListResultVM vm, ref int total)
        {
            // Only the paging values come from vm, so no bidder or section filter applies and rows
            // come back by ascending ID.
            PPModel pgm = new PPModel()
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                Order = " ID ASC",
                TableName = "tb_OpenListResult"
            };
            return dbHelper.PageList<OpenListResultModel>(pgm, ref total);
        }
        public IEnumerable<OpenListResultVM> PageList(OpenListResultVM vm)
        {
            PPModel pgm = new PPModel()
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                TotalNum = vm.TotalNum,
                Order = " ID ASC",
                TableName = "tb_OpenListResult"
            };
            var result = dbHelper.PageList<OpenListResultVM>(pgm);
            // Copies the total the PPModel holds after the call back into vm.
            vm.TotalNum = pgm.TotalNum;
            return result;
        }
        #endregion
        /// <summary>
        /// 更新数据（UpdateOpenListResultList）
        /// </summary>
        public bool UpdateOpenListResultList(List<OpenListResultVM> list)
        {
            StringBuilder strSql = new StringBuilder();
            // Column names are quoted with backticks, the MySQL style. ID is only used to pick the
            // row and is not itself changed.
            strSql.Append("UPDATE tb_OpenListResult SET `FieldID`=@FieldID,`BidderID`=@BidderID,`BidSectionID`=@BidSectionID,`Value`=@Value,`IsSubmit`=@IsSubmit,`Remark`=@Remark,`Creator`=@Creator,`CreateTime`=@CreateTime,`Updator`=@Updator,`UpdateTime`=@UpdateTime WHERE `ID`=@ID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Given a list, Dapper runs the statement once for each element and adds up the
                // affected rows. There is no transaction, so rows updated before a failing element
                // stay updated.
                int iResult = conn.Execute(strSql.ToString(), list);
                // True if at least one row changed. For example, three items where only one ID
                // exists still return true, while an empty list or no matching IDs return false.
                return iResult > 0;
            }
        }
    }
}
