/*
 * Maps tb_Tender rows to TenderModel and TenderVM through Dapper. Update and delete use TenderID
 * as the key. Each method that opens a connection gets its own TENDERPHASEFILE connection from
 * DBHelper and disposes it before returning. MultiDelete runs its deletes in one transaction and
 * commits only when the summed row count equals the number of IDs. GetModel matches on
 * EnterpriseID rather than TenderID, and both paging overloads order by TenderID ascending.
 */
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
    public class TenderDAL : ITenderDAL
    {
        /// <summary>
        /// Supplies connections and the paging query for every method in this class.
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();
        #region ====================增==========================================
        /// <summary>
        /// 增加一条数据
        /// <param name="model">TenderModel实体类</param>
        /// </summary>
        public bool Insert(TenderModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // Chairman is absent from this column list and from Update, yet GetModel selects it;
            // this class never writes it.
            strSql.Append("INSERT INTO tb_Tender (TenderID,TenderName,ContactPerson,ContactPhone,Address,EnterpriseID,Creator,CreateTime,Updator,UpdateTime,Remark) ");
            strSql.Append(" VALUES (@TenderID,@TenderName,@ContactPerson,@ContactPhone,@Address,@EnterpriseID,@Creator,@CreateTime,@Updator,@UpdateTime,@Remark) ");

            using (IDbConnection conn = dbHelper.OpenConnection(ConnOption.TENDERPHASEFILE))
            {
                return conn.Execute(strSql.ToString(), model) > 0 ? true : false;
            }
        }
        #endregion

        #region  ==================改==========================================

        /// <summary>
        /// 更新一条数据
        /// <param name="model">TenderModel实体类</param>
        /// </summary>
        public bool Update(TenderModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // Every listed column is replaced, including Creator and CreateTime, so the caller
            // must pass the original creation values; TenderID is both matched and reassigned.
            strSql.Append(" UPDATE tb_Tender SET TenderID=@TenderID,TenderName=@TenderName,ContactPerson=@ContactPerson,ContactPhone=@ContactPhone,Address=@Address,EnterpriseID=@EnterpriseID,Creator=@Creator,CreateTime=@CreateTime,Updator=@Updator,UpdateTime=@UpdateTime,Remark=@Remark Where TenderID=@TenderID");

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
            strSql.Append("delete from tb_Tender where TenderID=@id");

            using (IDbConnection conn = dbHelper.OpenConnection(ConnOption.TENDERPHASEFILE))
            {
                // The Guid is sent as its string text and compared with TenderID; the method
                // returns false when nothing was deleted.
                return conn.Execute(strSql.ToString(), new { id = id.ToString() }) > 0 ? true : false;
            }

        }
        /// <summary>
        /// 批量删除数据
        /// </summary>     
        public bool MultiDelete(string[] ids)
        {
            bool result = false;
            string sql = "delete from tb_Tender where TenderID=@id";

            using (IDbConnection conn = dbHelper.OpenConnection(ConnOption.TENDERPHASEFILE))
            {
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    int count = 0;
                    foreach (string item in ids)
                    {
                        count += conn.Execute(sql, new { id = item }, trans);
                    }

                    // Each found TenderID adds 1, so two IDs with one missing give 1 != 2 and the
                    // whole batch is rolled back; an empty array commits and returns true.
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
        public TenderModel GetModel(Guid id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select TenderID,TenderName,ContactPerson,ContactPhone,Address,EnterpriseID,Creator,CreateTime,Updator,UpdateTime,Remark,Chairman from tb_Tender ");
            // The Guid is compared with EnterpriseID, so the result is a tender of that
            // enterprise. If the enterprise has several tenders, only the first row the database
            // returns is kept, and the result is null when there are none.
            strSql.Append(" where EnterpriseID=@id");

            using (IDbConnection conn = dbHelper.OpenConnection(ConnOption.TENDERPHASEFILE))
            {
                return conn.Query<TenderModel>(strSql.ToString(), new { id = id }).FirstOrDefault();
            }
        }
        #endregion

        #region ==============分页 =====================================
        /// <summary>
        /// 分页查询
        /// </summary>
        /// <param name="vm">TenderVM实体类,主要是PageIndex，PageSize和Search参数</param>
        /// <param name="total">返回值：总数据量</param>
        /// <returns>TenderModel实体类的集合</returns>
        public IEnumerable<TenderModel> PageList(TenderVM vm, ref int total)
        {
            // Only PageIndex and PageSize are taken from vm, and the total row count is returned
            // through the ref parameter.
            PPModel pp = new PPModel()
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                Order = " TenderID ASC",
                TableName = "tb_Tender"
            };

            return dbHelper.PageList<TenderModel>(pp, ref total);
        }
        /// <summary>
        /// 分页查询
        /// </summary>
        /// <param name="vm">TenderVM实体类,主要是PageIndex，PageSize和Search参数</param>       
        /// <returns>TenderVM实体类的集合</returns>
        public IEnumerable<TenderVM> PageList(TenderVM vm)
        {
            PPModel pp = new PPModel()
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                TotalNum = vm.TotalNum,
                Order = " TenderID ASC",
                TableName = "tb_Tender"
            };

            IEnumerable<TenderVM> results = dbHelper.PageList<TenderVM>(pp);
            // The total that DBHelper stores in pp.TotalNum is copied back onto the caller's vm.
            vm.TotalNum = pp.TotalNum;
            return results;
        }
        #endregion
    }
}
