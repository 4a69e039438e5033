/*
 * Stores expert scores in tb_TechnologyResult, each row tied to a StepID, Experter, ItemID and
 * Bidder. Insert and SyncTechnologyScore treat those four fields together as a key. Inside one
 * transaction they look for an existing row with the same values, delete it and then insert the
 * new row, so a score submitted again replaces the earlier one. The remaining methods follow the
 * same pattern as the other table classes: each opens and disposes a TENDERPHASEFILE connection
 * from DBHelper. SyncTechnologyScore applies a whole list at once and commits only if no statement
 * throws.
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
    public class TechnologyResultDAL : ITechnologyResultDAL
    {
        /// <summary>
        /// Supplies connections and the paging query for every method in this class.
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();
        #region ====================增==========================================
        /// <summary>
        /// 增加一条数据
        /// <param name="model">TechnologyResultModel实体类</param>
        /// </summary>
        public bool Insert(TechnologyResultModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // Columns and parameters are listed in the same order and filled from the
            // TechnologyResultModel properties of the same names.
            strSql.Append("INSERT INTO tb_TechnologyResult (ID,StepID,ItemID,Bidder,Experter,Score,Remark,Creator,CreateTime,Updator,UpdateTime) ");
            strSql.Append(" VALUES (@ID,@StepID,@ItemID,@Bidder,@Experter,@Score,@Remark,@Creator,@CreateTime,@Updator,@UpdateTime) ");

            using (IDbConnection conn = dbHelper.OpenConnection(ConnOption.TENDERPHASEFILE))
            {

                //------------------------------
                //如果有重复
                string sql = @"SELECT t1.* from tb_technologyresult t1
                            WHERE t1.StepID=@StepID and t1.Experter=@Experter and t1.ItemID=@ItemID and t1.Bidder=@Bidder;";

                // The lookup, the delete and the insert all run on this one transaction, so
                // replacing an existing score takes effect as a single change or not at all.
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    List<TechnologyResultVM> lst = conn.Query<TechnologyResultVM>(sql, new { StepID = model.StepID, Experter = model.Experter, ItemID = model.ItemID, Bidder = model.Bidder }, trans).ToList();

                    // When any match exists, every row with the same four fields is deleted, not
                    // only one. With no match, the delete is skipped and the insert runs alone.
                    if (lst != null && lst.Count > 0)
                    {
                        StringBuilder strDelSql = new StringBuilder();
                        strDelSql.Append("delete from tb_TechnologyResult where StepID=@StepID and Experter=@Experter and ItemID=@ItemID and Bidder=@Bidder;");


                        conn.Execute(strDelSql.ToString(), new { StepID = model.StepID, Experter = model.Experter, ItemID = model.ItemID, Bidder = model.Bidder }, trans);
                    }
                    //------------------------------

                    bool result = conn.Execute(strSql.ToString(), model, trans) > 0 ? true : false;
                    // Commit requires the insert to affect a row. A rollback here also undoes the
                    // delete above, so the earlier score is kept.
                    if (result)
                        trans.Commit();
                    else
                        trans.Rollback();
                    return result;
                }
            }
        }
        #endregion

        #region  ==================改==========================================

        /// <summary>
        /// 更新一条数据
        /// <param name="model">TechnologyResultModel实体类</param>
        /// </summary>
        public bool Update(TechnologyResultModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // Every column, including Creator and CreateTime, is overwritten from the model, so
            // the caller must carry the original creation values; the row is matched on ID.
            strSql.Append(" UPDATE tb_TechnologyResult SET ID=@ID,StepID=@StepID,ItemID=@ItemID,Bidder=@Bidder,Experter=@Experter,Score=@Score,Remark=@Remark,Creator=@Creator,CreateTime=@CreateTime,Updator=@Updator,UpdateTime=@UpdateTime Where ID=@ID");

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
            strSql.Append("delete from tb_TechnologyResult where ID=@id");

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
            string sql = "delete from tb_TechnologyResult where ID=@id";

            using (IDbConnection conn = dbHelper.OpenConnection(ConnOption.TENDERPHASEFILE))
            {
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    int count = 0;
                    foreach (string item in ids)
                    {
                        count += conn.Execute(sql, new { id = item }, trans);
                    }

                    // Each found ID adds 1, so three IDs with one missing give 2 != 3 and all the
                    // deletes are rolled back; an empty array commits and returns true.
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
        public TechnologyResultModel GetModel(Guid id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,StepID,ItemID,Bidder,Experter,Score,Remark,Creator,CreateTime,Updator,UpdateTime from tb_TechnologyResult ");
            strSql.Append(" where ID=@id");

            using (IDbConnection conn = dbHelper.OpenConnection(ConnOption.TENDERPHASEFILE))
            {
                // Returns null when no row matches the ID, otherwise the first row returned.
                return conn.Query<TechnologyResultModel>(strSql.ToString(), new { id = id }).FirstOrDefault();
            }
        }
        #endregion

        #region ==============分页 =====================================
        /// <summary>
        /// 分页查询
        /// </summary>
        /// <param name="vm">TechnologyResultVM实体类,主要是PageIndex，PageSize和Search参数</param>
        /// <param name="total">返回值：总数据量</param>
        /// <returns>TechnologyResultModel实体类的集合</returns>
        public IEnumerable<TechnologyResultModel> PageList(TechnologyResultVM vm, ref int total)
        {
            // Only PageIndex and PageSize are passed on from vm, ordered by ID ascending; the
            // total row count is returned through the ref parameter.
            PPModel pp = new PPModel()
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                Order = " ID ASC",
                TableName = "tb_TechnologyResult"
            };

            return dbHelper.PageList<TechnologyResultModel>(pp, ref total);
        }
        /// <summary>
        /// 分页查询
        /// </summary>
        /// <param name="vm">TechnologyResultVM实体类,主要是PageIndex，PageSize和Search参数</param>       
        /// <returns>TechnologyResultVM实体类的集合</returns>
        public IEnumerable<TechnologyResultVM> PageList(TechnologyResultVM vm)
        {
            PPModel pp = new PPModel()
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                TotalNum = vm.TotalNum,
                Order = " ID ASC",
                TableName = "tb_TechnologyResult"
            };

            IEnumerable<TechnologyResultVM> results = dbHelper.PageList<TechnologyResultVM>(pp);
            // The total that DBHelper stores in pp.TotalNum is copied back onto the caller's vm.
            vm.TotalNum = pp.TotalNum;
            return results;
        }
        #endregion


        /// <summary>
        /// 评分数据 同步(增加和删除 数据)
        /// </summary>
        /// <param name="lstTechResult"></param>
        /// <returns></returns>
        public bool SyncTechnologyScore(List<TechnologyResultVM> lstTechResult)
        {
            //如果有重复
            string sql = @"SELECT t1.*,t2.Name as BidderName,t3.ItemName from tb_technologyresult t1
                            inner JOIN tb_bidder t2 ON t1.Bidder=t2.ID
                            inner JOIN tb_technologyitem t3 ON t1.ItemID=t3.ID 
                            WHERE t1.StepID=@StepID and t1.Experter=@Experter and t1.ItemID=@ItemID and t1.Bidder=@Bidder;";

            // Same column list as Insert, reused for every item in the list.
            string insertSql = "INSERT INTO tb_TechnologyResult (ID,StepID,ItemID,Bidder,Experter,Score,Remark,Creator,CreateTime,Updator,UpdateTime) VALUES (@ID,@StepID,@ItemID,@Bidder,@Experter,@Score,@Remark,@Creator,@CreateTime,@Updator,@UpdateTime)";

            using (IDbConnection conn = dbHelper.OpenConnection(ConnOption.TENDERPHASEFILE))
            {

                // A single transaction covers the whole list, so either every item is applied or
                // none is.
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    try
                    {
                        foreach (var item in lstTechResult)
                        {
                            // The inner joins to tb_bidder and tb_technologyitem mean an existing
                            // score is found only when its bidder and item rows also exist. A
                            // score whose bidder or item row is missing is not matched, so it is
                            // not deleted before the insert.
                            List<TechnologyResultVM> lst = conn.Query<TechnologyResultVM>(sql, new { StepID = item.StepID, Experter = item.Experter, ItemID = item.ItemID, Bidder = item.Bidder }, trans).ToList();

                            // Only the first match is removed, by its ID. Insert, by contrast,
                            // deletes every row with the four fields, so if two such rows already
                            // exist, one of them stays next to the new row.
                            TechnologyResultVM resultVM = lst.ToList().FirstOrDefault();

                            if (resultVM != null)
                            {
                                //如果有重复,先删除
                                StringBuilder strDelSql = new StringBuilder();
                                strDelSql.Append("delete from tb_TechnologyResult where ID=@id;");

                                var count = conn.Execute(strDelSql.ToString(), new { id = resultVM.ID}, trans);
                            }

                            // Each item is inserted whether or not a match was deleted. Whether
                            // the call succeeds is decided by whether any statement throws.
                            bool result = conn.Execute(insertSql, item, trans) > 0 ? true : false;
                        }

                        // Reached only after every item has been processed; an empty list commits
                        // nothing and returns true.
                        trans.Commit();

                        return true;
                    }
                    catch (Exception)
                    {
                        // An exception from any query, delete or insert undoes all items already
                        // applied in this call, and the caller sees only false.
                        trans.Rollback();
                        return false;
                    }
                }
            }
        }
    }
}
