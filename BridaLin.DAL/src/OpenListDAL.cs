/*
 * Stores open-list headers in tb_OpenList, keyed by ListID, using Dapper over a connection that
 * DBHelper opens for each call. Insert first looks for a row with the same BidSectionID and
 * StageNum and writes only when none exists, so a repeated insert for that pair adds nothing.
 * Update, Delete, MultiDelete and GetModel work by ListID. The PageList overloads hand paging to
 * DBHelper, ordered by ListID.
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
    /// 数据访问类:OpenListDAL
    /// </summary>
    public class OpenListDAL : IOpenListDAL
    {
        #region 构造函数及变量
        public OpenListDAL()
        { }
        /// <summary>
        /// Owned by this instance. Each method opens and disposes its own connection through it.
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();
        #endregion
        #region 增删改方法
        public bool Insert(OpenListModel model)
        {

            StringBuilder sql = new StringBuilder();
            sql.Append("INSERT INTO tb_OpenList ");
            sql.Append("(ListID,BidSectionID,StageNum,Remark,IsSubmit,Creator,CreateTime,Updator,UpdateTime)");
            sql.Append(" VALUES ");
            // The parameter names must match OpenListModel's properties for Dapper to bind them.
            sql.Append("(@ListID,@BidSectionID,@StageNum,@Remark,@IsSubmit,@Creator,@CreateTime,@Updator,@UpdateTime)");

            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // The lookup and the insert are two separate statements on one connection, with no
                // transaction around them.
                var sel = "select * from tb_OpenList  where BidSectionID=@id and StageNum=@Num";
                var selModel = conn.Query<OpenListModel>(sel, new { id = model.BidSectionID, Num = model.StageNum }).FirstOrDefault();
                if (selModel != null)
                {
                    // An existing header for this section and stage counts as success. The given
                    // model is not written, so its ListID and Remark are dropped, and the caller
                    // cannot tell this case from a real insert.
                    return true;
                }
                // True only when the new row was actually added.
                return conn.Execute(sql.ToString(), model) > 0;
            }
        }
        //修改记录
        public bool Update(OpenListModel model)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("UPDATE tb_OpenList SET ");
            // Rewrites every column from the model, the creation fields included, for the row
            // whose ListID matches.
            sql.Append("ListID=@ListID,BidSectionID=@BidSectionID,StageNum=@StageNum,Remark=@Remark,IsSubmit=@IsSubmit,Creator=@Creator,CreateTime=@CreateTime,Updator=@Updator,UpdateTime=@UpdateTime");
            sql.Append(" Where ListID=@ListID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // False when no header has this ListID.
                return conn.Execute(sql.ToString(), model) > 0;
            }
        }
        //删除记录
        public bool Delete(Guid id)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("delete from tb_OpenList where ListID=@id");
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
            string sql = "delete from tb_OpenList where ListID=@id";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    // Each delete runs inside one transaction. The sum must equal ids.Length or
                    // all of them are rolled back. For example, two ids where one is unknown give
                    // count 1, not 2, so false is returned and the other row stays. An empty array
                    // commits nothing and returns true.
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

        public OpenListModel GetModel(Guid id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ListID,BidSectionID,StageNum,Remark,IsSubmit,Creator,CreateTime,Updator,UpdateTime from tb_OpenList ");
            strSql.Append(" where ListID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Null when the ListID is not found.
                return conn.Query<OpenListModel>(strSql.ToString(), new { id = id }).FirstOrDefault();
            }
        }

        public IEnumerable<OpenListModel> PageList(OpenListVM vm, ref int total)
        {
            // Only the paging values come from vm, so pages cover all headers in ascending ListID
            // order.
            PPModel pgm = new PPModel()
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                Order = " ListID ASC",
                TableName = "tb_OpenList"
            };
            return dbHelper.PageList<OpenListModel>(pgm, ref total);
        }
        public IEnumerable<OpenListVM> PageList(OpenListVM vm)
        {
            PPModel pgm = new PPModel()
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                TotalNum = vm.TotalNum,
                Order = " ListID ASC",
                TableName = "tb_OpenList"
            };
            var result = dbHelper.PageList<OpenListVM>(pgm);
            // Copies the PPModel's TotalNum back into vm once DBHelper returns.
            vm.TotalNum = pgm.TotalNum;
            return result;
        }
        #endregion
    }
}
