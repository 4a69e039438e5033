/*
 * Manages the field definitions of an open list in tb_OpenListField, keyed by FieldID and grouped
 * by ListID. Insert returns a status string rather than a bool. It rejects a FieldName already
 * used within the same ListID and otherwise writes the row. BatchInsert writes a whole list inside
 * one transaction without that name check. The remaining methods update, delete, fetch and page by
 * FieldID, and each opens its own connection through DBHelper.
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
	/// 数据访问类:OpenListFieldDAL
	/// </summary>
	public class OpenListFieldDAL : IOpenListFieldDAL
    {
        #region 构造函数及变量
        public OpenListFieldDAL()
        { }
        /// <summary>
        /// Each method gets a new connection from this helper and disposes it before returning.
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();
        #endregion
        #region 增删改方法
        public string Insert(OpenListFieldModel model)
        {
            //插入前，判断是否已经存在相同名称的字段
            StringBuilder sfield = new StringBuilder();
            sfield.Append("INSERT INTO tb_OpenListField ");
            sfield.Append("(FieldID,ListID,BidSectionID,FieldName,SortNumber,FieldType,Creator,CreateTime,Updator,UpdateTime,IsBiderField,Remark)");
            sfield.Append(" VALUES ");
            // The column and parameter lists must line up with OpenListFieldModel's property
            // names, since Dapper binds by name.
            sfield.Append("(@FieldID,@ListID,@BidSectionID,@FieldName,@SortNumber,@FieldType,@Creator,@CreateTime,@Updator,@UpdateTime,@IsBiderField,@Remark)");
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from tb_OpenListField ");
            // The duplicate test applies within one list only, so the same FieldName under another
            // ListID is accepted.
            strSql.Append(" where FieldName=@fieldName and ListID=@ListID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                var openListFieldModel = conn.Query<OpenListFieldModel>(strSql.ToString(), new { fieldName = model.FieldName, ListID = model.ListID }).FirstOrDefault();

                if (openListFieldModel != null)
                {
                    // Callers must compare the returned text. This message means nothing was
                    // inserted.
                    return "名称已存在";
                }
                conn.Execute(sfield.ToString(), model);
                // Y is returned once Execute completes, without looking at the affected row count.
                return "Y";
            }
        }
        public bool BatchInsert(List<OpenListFieldModel> list)
        {
            bool ok = false;
            string sql = "INSERT INTO tb_OpenListField (FieldID,ListID,BidSectionID,FieldName,SortNumber,FieldType,Creator,CreateTime,Updator,UpdateTime,IsBiderField,Remark) VALUES (@FieldID,@ListID,@BidSectionID,@FieldName,@SortNumber,@FieldType,@Creator,@CreateTime,@Updator,@UpdateTime,@IsBiderField,@Remark)";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    // Every item is inserted in the same transaction, with no duplicate-name
                    // check. If the summed count differs from list.Count, all inserts are rolled
                    // back and false is returned. For example, three items that each add one row
                    // give 3 == 3 and are committed. An empty list commits nothing and returns
                    // true.
                    var count = 0;
                    foreach (var item in list)
                    {
                        count += conn.Execute(sql, item, trans);
                    }
                    ok = count == list.Count;
                    if (ok)
                    {
                        trans.Commit();
                    }
                    else
                    {
                        trans.Rollback();
                    }
                }
                return ok;
            }
        }
        //修改记录
        public bool Update(OpenListFieldModel model)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("UPDATE tb_OpenListField SET ");
            // Overwrites every column from the model, the creation fields included, for the row
            // with this FieldID.
            sql.Append("FieldID=@FieldID,ListID=@ListID,BidSectionID=@BidSectionID,FieldName=@FieldName,SortNumber=@SortNumber,FieldType=@FieldType,Creator=@Creator,CreateTime=@CreateTime,Updator=@Updator,UpdateTime=@UpdateTime,IsBiderField=@IsBiderField,Remark=@Remark");
            sql.Append(" Where FieldID=@FieldID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // False when no field has this FieldID.
                return conn.Execute(sql.ToString(), model) > 0;
            }
        }
        //删除记录
        public bool Delete(Guid id)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("delete from tb_OpenListField where FieldID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // The key is bound as the Guid's string text, while GetModel binds the Guid value.
                return conn.Execute(sql.ToString(), new { id = id.ToString() }) > 0;
            }
        }
        //批量删除记录
        public bool MultiDelete(string[] ids)
        {
            bool ok = false;
            string sql = "delete from tb_OpenListField where FieldID=@id";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    // Deletes share one transaction and are kept only if each id removed one row.
                    // A missing or repeated id makes count smaller than ids.Length, so everything
                    // is rolled back and false is returned.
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

        public OpenListFieldModel GetModel(Guid id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select FieldID,ListID,BidSectionID,FieldName,SortNumber,FieldType,Creator,CreateTime,Updator,UpdateTime,IsBiderField,Remark from tb_OpenListField ");
            strSql.Append(" where FieldID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Null when no field matches.
                return conn.Query<OpenListFieldModel>(strSql.ToString(), new { id = id }).FirstOrDefault();
            }
        }

        public IEnumerable<OpenListFieldModel> PageList(OpenListFieldVM vm, ref int total)
        {
            // Only PageIndex and PageSize are used, so the list is not narrowed to one ListID and
            // is ordered by FieldID.
            PPModel pgm = new PPModel()
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                Order = " FieldID ASC",
                TableName = "tb_OpenListField"
            };
            return dbHelper.PageList<OpenListFieldModel>(pgm, ref total);
        }
        public IEnumerable<OpenListFieldVM> PageList(OpenListFieldVM vm)
        {
            PPModel pgm = new PPModel()
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                TotalNum = vm.TotalNum,
                Order = " FieldID ASC",
                TableName = "tb_OpenListField"
            };
            var result = dbHelper.PageList<OpenListFieldVM>(pgm);
            // Hands the PPModel's TotalNum back to the caller through vm.
            vm.TotalNum = pgm.TotalNum;
            return result;
        }
        #endregion
    }
}
