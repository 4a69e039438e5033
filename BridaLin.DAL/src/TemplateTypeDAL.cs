/*
 * Reads and writes tb_TemplateType rows with Dapper. Each method opens its own connection from the
 * shared helper, runs one parameterized statement bound to a model or an anonymous object, and
 * disposes the connection when it finishes. Writes report success when at least one row is
 * affected, and MultiDelete groups its deletes in a single transaction. PageList hands paging to
 * the helper and passes the total count back through the caller's view model.
 */
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dapper;
using System.Data.SqlClient;
using System.Data;

namespace BridaLin.DAL
{
    /// <summary>
    /// 模板类型数据操作
    /// </summary>
    public class TemplateTypeDAL : ITemplateTypeDAL
    {
        /// <summary>
        /// Created once per DAL instance; supplies connections and paging to every method below.
        /// </summary>
        private readonly Maticsoft.DBUtility.DBHelper dbHelper = new Maticsoft.DBUtility.DBHelper();

        /// <summary>
        /// 插入模板类型
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Insert(TemplateTypeModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"INSERT INTO tb_TemplateType (ID,Name, Industry, Description,Creator,CreateTime) 
                        VALUES(@ID,@Name, @Industry, @Description,@Creator,@CreateTime)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Dapper fills @ID, @Name and the other parameters from the model properties of
                // the same names, so false means no row was inserted.
                int rows = conn.Execute(strSql.ToString(), model);
                return rows > 0 ? true : false;
            }
        }
        /// <summary>
        /// 更新模板类型
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Update(TemplateTypeModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // ID is both assigned and matched, so the key never changes; false when no row has
            // that ID.
            strSql.Append(@"UPDATE tb_TemplateType SET ID=@ID,Name=@Name,Industry=@Industry, Description=@Description,Creator=@Creator,
                        CreateTime=@CreateTime Where ID=@ID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int rows = conn.Execute(strSql.ToString(), model);
                return rows > 0 ? true : false;
            }
        }

        /// <summary>
        /// 删除模板类型
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool Delete(Guid id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from tb_TemplateType where ID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // The Guid is sent as its string form; false when no row matched.
                int rows = conn.Execute(strSql.ToString(), new { id = id.ToString() });
                return rows > 0 ? true : false;
            }
        }
        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public bool MultiDelete(string[] ids)
        {
            
            var result = false;
            string strSql="delete from tb_TemplateType where ID=@id";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // All deletes share this transaction so the batch succeeds or fails as a whole.
                using (var trans = conn.BeginTransaction())
                {
                    var rows = 0;
                    foreach (var id in ids)
                        rows += conn.Execute(strSql.ToString(), new { id = id }, trans);
                    // Commits only when the summed counts equal the number of ids. For example,
                    // three ids where one is missing give 2 rows, so every delete is rolled back.
                    // A duplicate id also forces a rollback because its second delete affects 0
                    // rows, while an empty array gives 0 == 0 and commits.
                    result = rows == ids.Count();
                    if (result)
                        trans.Commit();
                    else
                        trans.Rollback();
                    conn.Close();

                }
                return result;
            }
        }
        /// <summary>
        /// 根据id获取模板类型实体
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public TemplateTypeModel GetModel(Guid id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"select ID,Name,Industry, Description,Creator,CreateTime from tb_TemplateType  where ID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // FirstOrDefault gives null when no row has this id.
                return conn.Query<TemplateTypeModel>(strSql.ToString(), new { id = id }).FirstOrDefault();
            }
        }
        /// <summary>
        /// 模板分页列表
        /// </summary>
        /// <param name="vm">模板VM</param>
        /// <returns></returns>
        public IEnumerable<TemplateTypeVM> PageList(TemplateTypeVM vm)
        {

            #region 查询列表
            // Copies the paging inputs from vm and fixes the order to ID ascending, so page
            // boundaries stay stable between calls.
            var pageModel = new PPModel
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                TotalNum = vm.TotalNum,
                Order = " ID ASC",
                TableName = "tb_TemplateType"
            };
            var list = dbHelper.PageList<TemplateTypeVM>(pageModel);
            // Copies the count from pageModel back into vm, so the caller reads the total from the
            // object it passed in.
            vm.TotalNum = pageModel.TotalNum;
            return list;
            #endregion
        }
        /// <summary>
        /// 获得模板类型
        /// </summary>
        /// <returns>模板列表</returns>
        public IEnumerable<TemplateTypeVM> GetList()
        {
            #region SQL

            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"SELECT * FROM TB_TEMPLATETYPE;");
            #endregion

            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // ToList reads every row before the connection is disposed; no filtering or paging
                // is applied.
                return conn.Query<TemplateTypeVM>(strSql.ToString()).ToList();
            }
        }
    }

}
