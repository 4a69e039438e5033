/*
 * Reads and writes rows of tb_OpenListTemplate through Dapper, and each method opens its own
 * connection from the shared DBHelper and disposes it when finished. Single-row insert, update and
 * delete return true when at least one row is affected. The batch delete and batch insert each run
 * in one transaction that commits only when the affected-row count adds up to the input size.
 * Paging goes to DBHelper with a fixed ascending sort on TemplateFieldID.
 */
using System;
using System.Data;
using System.Linq;
using Dapper;
using System.Text;
using Maticsoft.DBUtility;
using BridaLin.IDAL;
using BridaLin.Model;
using System.Collections.Generic;
using BridaLin.ViewModel;


namespace BridaLin.DAL
{
    /// <summary>
    /// 开标一览表列模板
    /// </summary>
    public class OpenListTemplateDAL : IOpenListTemplateDAL
    {
        /// <summary>
        /// Each method takes a fresh connection from this helper, so the instance keeps no
        /// connection or transaction between calls.
        /// </summary>
        readonly DBHelper dbHelper = new DBHelper();
        /// <summary>
        /// 增加
        /// </summary>
        public bool Insert(OpenListTemplateModel model)
        {       
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO tb_OpenListTemplate (TemplateFieldID,TemplateFieldName,ProjectType,ValueType,IsBidderField,Remark,EnterpriseID,Creator,CreateTime,Updator,UpdateTime) VALUES (@TemplateFieldID,@TemplateFieldName,@ProjectType,@ValueType,@IsBidderField,@Remark,@EnterpriseID,@Creator,@CreateTime,@Updator,@UpdateTime)");
            // Dapper binds each @ parameter from the model property of the same name; true means
            // at least one row was written.
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Execute(strSql.ToString(), model) > 0 ? true : false;
            }
        }
        /// <summary>
        /// 修改
        /// </summary>
        public bool Update(OpenListTemplateModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("UPDATE tb_OpenListTemplate SET TemplateFieldID=@TemplateFieldID,TemplateFieldName=@TemplateFieldName,ProjectType=@ProjectType,ValueType=@ValueType,IsBidderField=@IsBidderField,Remark=@Remark,EnterpriseID=@EnterpriseID,Creator=@Creator,CreateTime=@CreateTime,Updator=@Updator,UpdateTime=@UpdateTime Where TemplateFieldID=@TemplateFieldID");
            // The row is found by the model's own TemplateFieldID, and that same value is written
            // back, so this method cannot change a row's key; a missing row affects 0 rows and
            // returns false.
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Execute(strSql.ToString(), model) > 0 ? true : false;
            }
        }
        /// <summary>
        /// 删除
        /// </summary>
        public bool Delete(Guid id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from tb_OpenListTemplate where TemplateFieldID=@id");
            // The Guid is bound in its string form; when no row matches, Execute affects 0 rows
            // and the method returns false.
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Execute(strSql.ToString(), new { id = id.ToString() }) > 0 ? true : false;
            }
        }
        public bool MultiDelete(string[] ids)
        {
            bool flag = false;
            string strSql = "delete from tb_OpenListTemplate where TemplateFieldID=@id";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (var trans = conn.BeginTransaction())
                {
                    int num = 0;
                    foreach (var item in ids)
                    {
                        // Every delete runs on the shared transaction, and num sums the rows
                        // affected across all ids.
                        num = num + conn.Execute(strSql, new { id = item }, trans);
                    }
                    // Commits only when the affected rows total the number of ids. For ids {a, b,
                    // c} where b is absent, num is 2, not 3, so all deletes roll back and false is
                    // returned. A repeated id deletes nothing the second time and also forces a
                    // rollback, while an empty array gives 0 == 0 and commits.
                    flag = num == ids.Length ? true : false;
                    if (flag)
                        trans.Commit();
                    else
                        trans.Rollback();
                    conn.Close();
                }
                return flag;
            }
        }
        public OpenListTemplateModel GetModel(Guid id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select TemplateFieldID,TemplateFieldName,ProjectType,ValueType,IsBidderField,Remark,EnterpriseID,Creator,CreateTime,Updator,UpdateTime from tb_OpenListTemplate  where TemplateFieldID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // FirstOrDefault returns null when no row has this key.
                return conn.Query<OpenListTemplateModel>(strSql.ToString(), new { id = id }).FirstOrDefault();
            }
        }

        public IEnumerable<OpenListTemplateModel> PageList(OpenListTemplateVM vm, ref int total)
        {
            PPModel model = new PPModel();
            model.PageIndex = vm.PageIndex;
            model.PageSize = vm.PageSize;
            // Ascending key order gives a fixed row order across pages, and total is passed by ref
            // straight to DBHelper.PageList.
            model.Order = " TemplateFieldID ASC";
            model.TableName = "tb_OpenListTemplate";
            return dbHelper.PageList<OpenListTemplateModel>(model, ref total);
        }
        public IEnumerable<OpenListTemplateVM> PageList(OpenListTemplateVM vm)
        {
            PPModel model = new PPModel();
            model.PageIndex = vm.PageIndex;
            model.PageSize = vm.PageSize;
            model.TotalNum = vm.TotalNum;
            model.Order = " TemplateFieldID ASC";
            model.TableName = "tb_OpenListTemplate";
            var result = dbHelper.PageList<OpenListTemplateVM>(model);
            // The count held in the paging model after the query is copied back into vm, so
            // callers read it from vm.TotalNum.
            vm.TotalNum = model.TotalNum;
            return result;
        }
        /// <summary>
        /// 增加多个
        /// </summary>
        public bool MultiInsert(List<OpenListTemplateVM> lstForInsert)
        {
            StringBuilder insertSql = new StringBuilder();
            insertSql.Append("INSERT INTO tb_OpenListTemplate (TemplateFieldID,TemplateFieldName,ProjectType,ValueType,IsBidderField,Remark,EnterpriseID,Creator,CreateTime,Updator,UpdateTime) VALUES (@TemplateFieldID,@TemplateFieldName,@ProjectType,@ValueType,@IsBidderField,@Remark,@EnterpriseID,@Creator,@CreateTime,@Updator,@UpdateTime)");
        
            StringBuilder selectSql = new StringBuilder();
            selectSql.Append("select TemplateFieldID,TemplateFieldName,ProjectType,ValueType,IsBidderField,Remark,EnterpriseID,Creator,CreateTime,Updator,UpdateTime from tb_OpenListTemplate  where TemplateFieldName=@TemplateFieldName");

            bool flag = false;
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (var trans = conn.BeginTransaction())
                {
                    int num = 0;
                    foreach (OpenListTemplateVM model in lstForInsert)
                    {
                        // The lookup runs on the same transaction, so it sees rows inserted
                        // earlier in this batch; two items sharing a TemplateFieldName produce
                        // only one insert.
                        var listModel = conn.Query<OpenListTemplateModel>(selectSql.ToString(), new { TemplateFieldName = model.TemplateFieldName }, trans).FirstOrDefault();
                        if (listModel == null)
                        {
                            num = num + conn.Execute(insertSql.ToString(), model, trans);
                        }
                        else
                        {
                            // An existing name counts as handled without inserting, so it does not
                            // trigger a rollback. With 3 items of which one name already exists,
                            // num is 2 inserts + 1 = 3, and the batch commits.
                            num = num + 1;
                        }
                    }
                    // Only an insert that affects 0 rows leaves num short of the list size and
                    // rolls back the whole batch; an empty list commits and returns true.
                    flag = num == lstForInsert.Count ? true : false;
                    if (flag)
                        trans.Commit();
                    else
                        trans.Rollback();
                    conn.Close();
                }
                return flag;
            }
        }
    }
}
