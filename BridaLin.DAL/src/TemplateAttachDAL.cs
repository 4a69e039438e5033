/*
 * Provides insert, update, delete, single-row lookup and paging for tb_TemplateAttach rows. Dapper
 * maps columns to TemplateAttachModel and TemplateAttachVM properties by name. Each method that
 * opens a connection gets its own from DBHelper and disposes it before returning. All of them use
 * the TENDERPHASEFILE option except GetModelBySectionSourceID, which calls OpenConnection with no
 * argument. MultiDelete wraps its deletes in one transaction and commits only when the summed row
 * count equals the number of IDs.
 */
using BridaLin.QueryDTO;
using Dapper;
using Maticsoft.DBUtility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.ViewModel;


namespace BridaLin.DAL
{
    public class TemplateAttachDAL : ITemplateAttachDAL
    {
        /// <summary>
        /// Supplies connections and the paging query for every method in this class.
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();
        #region ====================增==========================================
        /// <summary>
        /// 增加一条数据
        /// <param name="model">TemplateAttachModel实体类</param>
        /// </summary>
        public bool Insert(TemplateAttachModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // IsDel is written here but is in neither Update's SET list nor GetModel's select. It
            // therefore keeps the value set at insert, and GetModel leaves that property at its
            // default.
            strSql.Append("INSERT INTO tb_TemplateAttach (ID,Type,Attachmentid,Remark,Directory, IsDel) ");
            strSql.Append(" VALUES (@ID,@Type,@Attachmentid,@Remark,@Directory, @IsDel) ");

            using (IDbConnection conn = dbHelper.OpenConnection(ConnOption.TENDERPHASEFILE))
            {
                return conn.Execute(strSql.ToString(), model) > 0 ? true : false;
            }
        }
        #endregion

        #region  ==================改==========================================

        /// <summary>
        /// 更新一条数据
        /// <param name="model">TemplateAttachModel实体类</param>
        /// </summary>
        public bool Update(TemplateAttachModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // Matches on ID and replaces Type, Attachmentid, Remark and Directory from the model.
            strSql.Append(" UPDATE tb_TemplateAttach SET ID=@ID,Type=@Type,Attachmentid=@Attachmentid,Remark=@Remark,Directory=@Directory Where ID=@ID");

            using (IDbConnection conn = dbHelper.OpenConnection(ConnOption.TENDERPHASEFILE))
            {
                return conn.Execute(strSql.ToString(), model) > 0 ? true : false;
            }
        }
        #endregion

        #region  ==========================删========================================
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(Guid id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from tb_TemplateAttach where ID=@id");

            using (IDbConnection conn = dbHelper.OpenConnection(ConnOption.TENDERPHASEFILE))
            {
                // The Guid is sent as its string text; the method returns false when no row has
                // that ID.
                return conn.Execute(strSql.ToString(), new { id = id.ToString() }) > 0 ? true : false;
            }

        }
        /// <summary>
        /// 批量删除数据
        /// </summary>     
        public bool MultiDelete(string[] ids)
        {
            bool result = false;
            string sql = "delete from tb_TemplateAttach where ID=@id";

            using (IDbConnection conn = dbHelper.OpenConnection(ConnOption.TENDERPHASEFILE))
            {
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    int count = 0;
                    foreach (string item in ids)
                    {
                        count += conn.Execute(sql, new { id = item }, trans);
                    }

                    // With ids {a, b} and b absent the sum is 1, not 2, so the delete of a is
                    // rolled back as well. A repeated ID also falls short, and an empty array
                    // commits and returns true.
                    result = count == ids.Length ? true : false;
                    if (result)
                        trans.Commit();
                    else
                        trans.Rollback();
                    conn.Close();
                }

                return result;
            }
        }

        #endregion

        #region ==============查 getModel=====================================
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public TemplateAttachModel GetModel(Guid id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,Type,Attachmentid,Remark,Directory from tb_TemplateAttach ");
            strSql.Append(" where ID=@id");

            using (IDbConnection conn = dbHelper.OpenConnection(ConnOption.TENDERPHASEFILE))
            {
                // Returns null when no row matches the ID; IsDel is not selected, so it is not
                // filled in on the result.
                return conn.Query<TemplateAttachModel>(strSql.ToString(), new { id = id }).FirstOrDefault();
            }
        }
        #endregion

        #region ==============分页 =====================================
        /// <summary>
        /// 分页查询
        /// </summary>
        /// <param name="vm">TemplateAttachVM实体类,主要是PageIndex，PageSize和Search参数</param>
        /// <param name="total">返回值：总数据量</param>
        /// <returns>TemplateAttachModel实体类的集合</returns>
        public IEnumerable<TemplateAttachModel> PageList(TemplateAttachVM vm, ref int total)
        {
            // Only PageIndex and PageSize are passed on from vm, ordered by ID ascending; the
            // total row count is returned through the ref parameter.
            PPModel pp = new PPModel()
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                Order = " ID ASC",
                TableName = "tb_TemplateAttach"
            };

            return dbHelper.PageList<TemplateAttachModel>(pp, ref total);
        }
        /// <summary>
        /// 分页查询
        /// </summary>
        /// <param name="vm">TemplateAttachVM实体类,主要是PageIndex，PageSize和Search参数</param>       
        /// <returns>TemplateAttachVM实体类的集合</returns>
        public IEnumerable<TemplateAttachVM> PageList(TemplateAttachVM vm)
        {
            PPModel pp = new PPModel()
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                TotalNum = vm.TotalNum,
                Order = " ID ASC",
                TableName = "tb_TemplateAttach"
            };

            IEnumerable<TemplateAttachVM> results = dbHelper.PageList<TemplateAttachVM>(pp);
            // The total that DBHelper stores in pp.TotalNum is copied back onto the caller's vm.
            vm.TotalNum = pp.TotalNum;
            return results;
        }
        #endregion
        /// <summary>
        /// 获取数据（GetModelBySectionSourceID）
        /// </summary>
        public TemplateAttachVM GetModelBySectionSourceID(Guid sectionSourceID)
        {
            StringBuilder strSql = new StringBuilder();
            // Has no WHERE and no ORDER BY, so the row returned is whichever one the database
            // yields first; the result is null when the table is empty.
            strSql.Append("SELECT * FROM tb_templateattach LIMIT 1");
            // Uses the no-argument form of OpenConnection, unlike the other methods here that open
            // a connection with TENDERPHASEFILE.
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<TemplateAttachVM>(strSql.ToString(), null).FirstOrDefault();
            }
        }
    }
}
