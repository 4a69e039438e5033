/*
 * Stores and reads links between evaluations and templates in tb_EvaluateTemplate, each holding
 * TemplateId, EvaluateId and an EvaluateResult. It follows the same pattern as the evaluation DAL:
 * every method opens and disposes its own DBHelper connection, Dapper binds parameters from the
 * model or an anonymous object, and writes report success as "at least one row affected".
 * MultiDelete wraps its deletes in one transaction that commits only when every ID matched, and
 * PageList copies the helper's total back onto the view model.
 */
using Dapper;
using Maticsoft.DBUtility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using BridaLin.Model;
using BridaLin.IDAL;

using BridaLin.ViewModel;

namespace BridaLin.DAL
{

    /// <summary>
    /// A data access layer that performs sql operations 
    /// against the tb_EvaluateTemplate table
    /// </summary>
	public class EvaluateTemplateDAL : IEvaluateTemplateDAL
    {
        /// <summary>
        /// Per-instance helper used to open connections and to run the paged query; no connection
        /// outlives a method call.
        /// </summary>
        readonly DBHelper dbHelper = new DBHelper();

        #region EvaluateTemplateDAL

        /// <summary>
        /// 添加一条tb_EvaluateTemplate数据
        /// </summary>
        /// <param name="model">待添加的对象</param>
        /// <returns>true-添加成功，false-添加失败</returns>
        public bool Insert(EvaluateTemplateModel model)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("INSERT INTO tb_EvaluateTemplate (ID,TemplateId,EvaluateId,EvaluateResult,Creator,CreateTime) \r\n                        VALUES (@ID,@TemplateId,@EvaluateId,@EvaluateResult,@Creator,@CreateTime);");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // True only when the insert affected a row; parameter names map to
                // EvaluateTemplateModel properties by name, so renaming a property breaks the
                // binding.
                int num = conn.Execute(sql.ToString(), model) > 0 ? 1 : 0;
                return num != 0;
            }
        }

        /// <summary>
        /// 更新一条tb_EvaluateTemplate数据
        /// </summary>
        /// <param name="model">待更新的对象</param>
        /// <returns>true-更新成功，false-更新失败</returns>
        public bool Update(EvaluateTemplateModel model)
        {
            StringBuilder sql = new StringBuilder();
            // The record is matched by ID and ID is reassigned to the same value, so every other
            // column is overwritten from the model, including Creator and CreateTime.
            sql.Append("UPDATE tb_EvaluateTemplate SET ID=@ID,TemplateId=@TemplateId,EvaluateId=@EvaluateId,EvaluateResult=@EvaluateResult,\r\n                            Creator=@Creator,CreateTime=@CreateTime Where ID=@ID");

            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int num = conn.Execute(sql.ToString(), model) > 0 ? 1 : 0;
                return num != 0;
            }
        }

        /// <summary>
        /// 根据ID删除表
        /// </summary>
        /// <param name="id">待删除的ID</param>
        /// <returns>true-删除成功，false-删除失败</returns>
        public bool Delete(Guid id)
        {
            const string strSql = @"delete from tb_EvaluateTemplate where ID=@id";

            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // The id is passed as a string; when no row matches, nothing is deleted and false
                // is returned.
                int num = conn.Execute(strSql, new { id = id.ToString() }) > 0 ? 1 : 0;
                return num != 0;
            }
        }

        /// <summary>
        /// 批量删除Template
        /// </summary>
        /// <param name="ids"></param>
        /// <returns>true-删除成功，false-删除失败</returns>
        public bool MultiDelete(string[] ids)
        {
            bool flag = false;
            StringBuilder sql = new StringBuilder();
            sql.Append("delete from tb_EvaluateTemplate where ID=@id");

            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // A shared transaction makes the batch all-or-nothing: every Execute is passed
                // trans, and without it each delete would commit on its own.
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    int num = 0;
                    foreach (var item in ids)
                    {
                        num += conn.Execute(sql.ToString(), new { id = item }, trans);
                    }
                    // The summed row count must equal the number of IDs; with two IDs of which
                    // only one exists, num is 1, so everything rolls back and false is returned.
                    // An empty array commits with nothing deleted and returns true.
                    flag = (num == ids.Count()) ? true : false;

                    if (flag)
                        trans.Commit();
                    else
                        trans.Rollback();
                    conn.Close();
                }
                return flag;
            }
        }
        /// <summary>
        /// 根据id得到一个对象实体
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>对象实体</returns>		
        public EvaluateTemplateModel GetModel(Guid id)
        {

            StringBuilder sql = new StringBuilder();
            sql.Append("select ID,TemplateId,EvaluateId,EvaluateResult,Creator,CreateTime from tb_EvaluateTemplate  where ID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Returns null when no record has this ID.
                var model = conn.Query<EvaluateTemplateModel>(sql.ToString(), new { id = id }).FirstOrDefault();
                return model;
            }
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public IEnumerable<EvaluateTemplateVM> PageList(EvaluateTemplateVM vm)
        {
            PPModel pp = new PPModel
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                TotalNum = vm.TotalNum,
                Order = " ID ASC",
                TableName = "tb_EvaluateTemplate"
            };
            // TotalNum flows in from vm and is written back from pp after the helper returns, so
            // the caller's view model carries the row total alongside the page.
            var list = dbHelper.PageList<EvaluateTemplateVM>(pp);
            vm.TotalNum = pp.TotalNum;
            return list;
        }
        #endregion
    }
}
