/*
 * Manages technical scoring items (tb_technologyitem) and the experts' per-item scores
 * (tb_technologyresult) through Dapper. Each method opens its own connection from one DBHelper.
 * Items form a tree by Level: an import replaces all items of a step, and UpdateCatalogState then
 * marks the deepest level as scorable and the other levels as headings. AllPass writes one
 * expert's maximum or minimum score for every scorable item and every eligible bidder in a single
 * insert-select, and AllDelete removes that expert's scores for the step. Where SQL functions
 * differ, the helper's dbType chooses the MySQL or SQL Server variant.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dapper;
using BridaLin.Model;
using BridaLin.IDAL;
using BridaLin.ViewModel;
using System.Data;
using Maticsoft.DBUtility;
using BridaLin.QueryDTO;

namespace BridaLin.DAL
{	/// <summary>
	/// 数据访问:技术评分项表
	/// </summary>
	public class TechnologyDAL:ITechnologyDAL
	{
        /// <summary>
        /// Shared by every method; each call opens its own connection and reads dbType from it.
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();
        #region ExtensionMethod
        /// <summary>
        /// 批量删除技术标评分项
        /// </summary>
        public bool MultiDelete(List<string> ids)
        {
            var result = false;
            //编写SQL-删除技术标评分项
            var sql = "delete from  tb_TechnologyItem where ID=@ID";
            using (var conn = dbHelper.OpenConnection())
            {
                using (var tran = conn.BeginTransaction())
                {
                    int rows = 0;
                    // Each id is deleted by its own statement on one transaction, so the row total
                    // counts the ids that matched.
                    foreach (var id in ids)
                        rows += conn.Execute(sql, new { ID = id }, tran);

                    // For example, 3 ids with one unknown give 2 ≠ 3, and all deletions are rolled
                    // back. An empty list gives 0 == 0 and returns true.
                    result = rows == ids.Count ? true : false;

                    if (result)
                    {
                        tran.Commit();
                    }
                    else tran.Rollback();
                }
                return result;
            }
        }
        /// <summary>
        /// 获取技术要求的内容
        /// </summary>
        public List<TechnologyItemVM> GetTechnologyItemList(string stepId)
        {
            using (IDbConnection connection = dbHelper.OpenConnection())
            {
                string sql1 = string.Empty;
                if (dbHelper.dbType == BridaLin.DB.Utility.DBType.MySql)
                {
                    // The subquery finds the deepest level among the step's items. The null
                    // function turns the result for a step with no items into 0 instead of null.
                    sql1 = "SELECT IFNULL((SELECT MAX(b.level) from tb_technologyitem b WHERE b.StepID =@id),0)";
                }
                if (dbHelper.dbType == BridaLin.DB.Utility.DBType.SQLServer)
                {
                    sql1 = "SELECT ISNULL((SELECT MAX(b.level) from tb_technologyitem b WHERE b.StepID =@id),0)";
                }
                // The depth is sent back in as a parameter and projected onto every row as
                // MaxLevel, so each item carries the depth of the whole tree. For example, items
                // at levels 1 to 3 all get MaxLevel 3.
                var sqlBuilder = "select a.*,@MaxLevel as MaxLevel from tb_technologyitem a WHERE a.StepID =@ID ORDER BY a.SortNumber,a.CreateTime ASC";
                // Two round trips on the same connection: the depth is read first, then the items,
                // ordered by SortNumber and then by creation time.
                int? maxLevel= connection.Query<int>(sql1.ToString(), new { id = stepId }).FirstOrDefault();
                if (!maxLevel.HasValue)
                {
                    maxLevel = 0; ;
                }
                return connection.Query<TechnologyItemVM>(sqlBuilder.ToString(),new { ID = stepId ,MaxLevel=maxLevel }).ToList();
            }
        }

        /// <summary>
        /// 提交数据评审
        /// </summary>
        /// <param name="stepId">环节编号</param>
        /// <returns></returns>
        public bool SubmitDataById(string stepId)
        {
            string sql = "update tb_technologyitem set IsSubmit=1 where StepID=@StepID ; ";
            bool result = false;
            using (var connection = dbHelper.OpenConnection())
            {
                using (var trans = connection.BeginTransaction())
                {
                    // Sets IsSubmit on every item of the step. A step with no items affects no
                    // rows, so the call rolls back and returns false.
                    result = connection.Execute(sql, new { StepID=stepId }, trans) > 0 ? true : false;
                    if (result)
                    {
                        trans.Commit();
                    }
                    else
                    {
                        trans.Rollback();
                    }

                    connection.Close();
                }
            }
            return result;
        }
        /// <summary>
        /// 清除环节技术标数据（设置恢复）
        /// </summary>
        public bool ClearTechnologyDataById(string stepId)
        {
            string sql = "DELETE FROM  tb_technologyitem where StepID=@StepID ; ";
            bool result = false;
            using (var connection = dbHelper.OpenConnection())
            {
                using (var trans = connection.BeginTransaction())
                {
                    // Deletes every item of the step. It returns false, with a rollback, when the
                    // step had none.
                    result = connection.Execute(sql, new { StepID = stepId }, trans) > 0 ? true : false;
                    if (result)
                    {
                        trans.Commit();
                    }
                    else
                    {
                        trans.Rollback();
                    }
                }
                connection.Close();
            }
            return result;
        }
        /// <summary>
        /// 更新技术标目录状态；
        /// </summary>
        /// <param name="stepID"></param>
        /// <param name="maxlevel"></param>
        public bool UpdateCatalogState(string stepID, int maxlevel)
        {
            bool result = false;
            // Items at the given level become scorable leaves (IsCatalog 0), and every other level
            // of the step becomes a heading (IsCatalog 1). For example, with maxlevel 3, levels 1
            // and 2 become headings. Only rows whose Level equals maxlevel exactly are treated as
            // leaves.
            string configSql = "update tb_technologyitem set IsCatalog=0 where StepID=@StepID and Level=@Maxlevel ;";
            string catalogSql = "update tb_technologyitem set IsCatalog=1 where StepID=@StepID and Level!=@Maxlevel ;";
            using (var connection = dbHelper.OpenConnection())
            {
                using (var trans = connection.BeginTransaction())
                {
                    int rows = connection.Execute(configSql, new { StepID = stepID, Maxlevel = maxlevel }, trans);
                    rows += connection.Execute(catalogSql, new { StepID = stepID, Maxlevel = maxlevel }, trans);
                    // Both updates are committed together whatever their counts. The result is
                    // true when either statement matched a row.
                    trans.Commit();
                    result = rows > 0 ? true : false;
                }

                connection.Close();
            }
            return result;
        }
        /// <summary>
        /// 通过标段ID获取技术要求的内容
        /// </summary>
        public List<TechnologyItemVM> GetTechnologyItemListBYSectionId(string bidSectionId)
        {
            // Items reach the section through their EvalID's evaluation method rather than through
            // tb_evalstep, so items from every step of the section are returned, ordered by
            // SortNumber only.
            string sqlBuilder ="SELECT a.* from tb_technologyitem a INNER JOIN tb_evalmethod b on a.EvalID = b.ID WHERE b.BidSectionID=@sectionId ORDER BY a.SortNumber ";
            using (IDbConnection connection = dbHelper.OpenConnection())
            {
                return connection.Query<TechnologyItemVM>(sqlBuilder.ToString(), new { sectionId = bidSectionId }).ToList();
            }
        }
        /// <summary>
        /// 批量导入技术标评分项
        /// </summary>
        /// <param name="lst"></param>
        /// <returns></returns>
        public bool BatchImportTechnologyItem(List<TechnologyItemVM> lst)
        {
            var success = true;
           
            using (var conn = dbHelper.OpenConnection())
            {
                using (var trans = conn.BeginTransaction())
                {
                    int rows = 0;
                    string sql = string.Empty;
                    // Returns false on a null or empty list before anything is deleted, so an
                    // empty import leaves the step's items in place.
                    if (lst == null || lst.Count == 0) return false;
                    sql = "DELETE from tb_TechnologyItem where StepID=@StepID;";
                    // Only the first item's StepID is cleared. Items of other steps in the list
                    // are inserted alongside the rows those steps already have.
                    conn.Execute(sql,new { StepID=lst[0].StepID},trans);//批量导入技术标前先删除所有记录
                    // Dapper fills each parameter from the item's property of the same name,
                    // including the caller-supplied ID and IsCatalog.
                    sql = "INSERT INTO tb_TechnologyItem (ID,StepID,EvalID,ItemName,ItemParentID,SortNumber,MaxScore,MinScore,ScoreRange,ScoreRangeType,Level,IsCatalog,Creator,CreateTime,TechnologyType,ChapterID)\r\n                                VALUES (@ID,@StepID,@EvalID,@ItemName,@ItemParentID,@SortNumber,@MaxScore,@MinScore,@ScoreRange,@ScoreRangeType,@Level,@IsCatalog,@Creator,@CreateTime,@TechnologyType,@ChapterID);";
                    foreach (TechnologyItemVM item in lst)
                    {
                        rows += conn.Execute(sql, item, trans);
                    }
                    // The delete is on the same transaction, so a short insert count rolls back
                    // the deletion too, and the step keeps its old items.
                    success = rows < lst.Count ? false : true;
                    if (success) trans.Commit(); else trans.Rollback();
                }
            }
            return success;
        }
        /// <summary>
        /// 技术标全部通过操作
        /// </summary>
        /// <param name="bidID"></param>
        /// <param name="stepID"></param>
        /// <param name="experter"></param>
        /// <param name="creator"></param>
        /// <param name="isMax"></param>
        /// <returns></returns>
        public bool AllPass(string bidID,string stepID, string experter, string creator,bool isMax)
        {
            var sqlBuilder = new StringBuilder();
            #region Sql语句
            using (IDbConnection connection = dbHelper.OpenConnection())
            {
               
                // isMax writes each item's MaxScore as the score; otherwise the item's MinScore is
                // written.
                if (isMax)
                {
                    if (dbHelper.dbType == BridaLin.DB.Utility.DBType.MySql)
                    {
                        // Inserts one row per scorable item (IsCatalog 0) of the step for each
                        // bidder record in the section whose PassedStepId is null or empty. For
                        // example, 5 leaf items and 4 such bidders insert 20 rows, each with a new
                        // UUID and the current time.
                        sqlBuilder.Append(@"insert into tb_technologyresult (ID,StepID,ItemID,Bidder,Experter,Score,Remark,Creator,CreateTime,Updator,UpdateTime)
                            select UUID() as ID, t3.StepID,t4.ID ItemID,t5.BidderID as Bidder,@experter,t4.MaxScore,'',@creator,now(),null,null
                            from tb_bidsection t1
                            inner join tb_evalmethod t2 on t1.BidSectionID=t2.BidSectionID
                            inner join tb_evalstep t3 on t2.ID=t3.EvalMethodID
                            inner join tb_technologyitem t4 on t3.StepID=t4.StepID 
                            inner join tb_bidderrecord t5 on t1.BidSectionID=t5.BidSectionID    and (t5.PassedStepId is null or t5.PassedStepId='')
                            where t1.BidSectionID=@bidID and t3.StepID=@stepID and t4.IsCatalog=0 ");
                    }
                    else if (dbHelper.dbType == BridaLin.DB.Utility.DBType.SQLServer)
                    {
                        // Same statement, with newid() and getdate() in place of UUID() and now().
                        sqlBuilder.Append(@"insert into tb_technologyresult (ID,StepID,ItemID,Bidder,Experter,Score,Remark,Creator,CreateTime,Updator,UpdateTime)
                            select newid() as ID, t3.StepID,t4.ID ItemID,t5.BidderID as Bidder,@experter,t4.MaxScore,'',@creator,getdate(),null,null
                            from tb_bidsection t1
                            inner join tb_evalmethod t2 on t1.BidSectionID=t2.BidSectionID
                            inner join tb_evalstep t3 on t2.ID=t3.EvalMethodID
                            inner join tb_technologyitem t4 on t3.StepID=t4.StepID 
                            inner join tb_bidderrecord t5 on t1.BidSectionID=t5.BidSectionID    and (t5.PassedStepId is null or t5.PassedStepId='')
                            where t1.BidSectionID=@bidID and t3.StepID=@stepID and t4.IsCatalog=0 ");
                    }
                  
                }
                else
                {
                    // Same insert-select as the maximum branch, with MinScore as the score
                    // written.
                    if (dbHelper.dbType == BridaLin.DB.Utility.DBType.MySql)
                    {
                        sqlBuilder.Append(@"insert into tb_technologyresult (ID,StepID,ItemID,Bidder,Experter,Score,Remark,Creator,CreateTime,Updator,UpdateTime)
                            select UUID() as ID, t3.StepID,t4.ID ItemID,t5.BidderID as Bidder,@experter,t4.MinScore,'',@creator,now(),null,null
                            from tb_bidsection t1
                            inner join tb_evalmethod t2 on t1.BidSectionID=t2.BidSectionID
                            inner join tb_evalstep t3 on t2.ID=t3.EvalMethodID
                            inner join tb_technologyitem t4 on t3.StepID=t4.StepID 
                            inner join tb_bidderrecord t5 on t1.BidSectionID=t5.BidSectionID    and (t5.PassedStepId is null or t5.PassedStepId='')
                            where t1.BidSectionID=@bidID and t3.StepID=@stepID and t4.IsCatalog=0 ");
                    }
                    else if (dbHelper.dbType == BridaLin.DB.Utility.DBType.SQLServer)
                    {
                        sqlBuilder.Append(@"insert into tb_technologyresult (ID,StepID,ItemID,Bidder,Experter,Score,Remark,Creator,CreateTime,Updator,UpdateTime)
                            select newid() as ID, t3.StepID,t4.ID ItemID,t5.BidderID as Bidder,@experter,t4.MinScore,'',@creator,getdate(),null,null
                            from tb_bidsection t1
                            inner join tb_evalmethod t2 on t1.BidSectionID=t2.BidSectionID
                            inner join tb_evalstep t3 on t2.ID=t3.EvalMethodID
                            inner join tb_technologyitem t4 on t3.StepID=t4.StepID 
                            inner join tb_bidderrecord t5 on t1.BidSectionID=t5.BidSectionID    and (t5.PassedStepId is null or t5.PassedStepId='')
                            where t1.BidSectionID=@bidID and t3.StepID=@stepID and t4.IsCatalog=0 ");
                    }
                }
                // Runs as one statement without an explicit transaction. It is true when at least
                // one row was inserted, so a step with no leaf items or no eligible bidders
                // returns false.
                return connection.Execute(sqlBuilder.ToString(), new { bidID = bidID,stepID=stepID,experter=experter, creator=creator}) > 0 ? true : false;
            }
            #endregion
        }
        /// <summary>
        /// 技术标全部删除操作
        /// </summary>
        /// <param name="bidID"></param>
        /// <param name="stepID"></param>
        /// <param name="experter"></param>
        /// <returns></returns>
        public bool AllDelete(string bidID,string stepID, string experter)
        {
            var sqlBuilder = new StringBuilder();
            #region Sql语句
            // Deletes every score this expert gave in the step, for all bidders and items.
            sqlBuilder.Append(@"delete from tb_technologyresult 
                            where StepID=@stepID
                            and Experter=@experter");
            using (IDbConnection connection = dbHelper.OpenConnection())
            {
                // True when at least one score was removed.
                return connection.Execute(sqlBuilder.ToString(), new { bidID = bidID, stepID = stepID,experter = experter }) > 0 ? true : false;
            }
            #endregion
        }
        /// <summary>
        /// 获取指定的项目值
        /// </summary>
        /// <param name="bidderID"></param>
        /// <param name="itemID"></param>
        /// <returns></returns>
        public TechnologyResultModel GetVMOrDefault(string bidderID, string itemID, string experter)
        {
            var sqlBuilder = new StringBuilder();
            #region Sql语句
            sqlBuilder.Append("select ID,StepID,ItemID,Bidder,Experter,Score,Creator,CreateTime,Updator,UpdateTime,Remark from tb_technologyresult ");
            sqlBuilder.Append(" where Bidder=@bidderID and ItemID=@itemID and Experter=@experter");
            #endregion
            using (IDbConnection connection = dbHelper.OpenConnection())
            {
                // Null when this expert has not scored that item for that bidder; if several rows
                // match, the first is returned.
                return connection.Query<TechnologyResultModel>(sqlBuilder.ToString(), new { bidderID = bidderID, itemID = itemID, experter = experter }).FirstOrDefault();
            }
        }
        #endregion

        #region Basic

        /// <summary>
        /// 得到一个技术得分评分结果对象
        /// </summary>
        /// <param name="id">id</param>
        /// <returns>技术得分评分结果对象</returns>
        public TechnologyResultModel GetModel(Guid id)
        {
            var sqlBuilder = new StringBuilder();
            #region Sql语句
            sqlBuilder.Append("select ID,StepID,ItemID,Bidder,Experter,Score,Remark,Creator,CreateTime,Updator,UpdateTime from tb_TechnologyResult ");
            sqlBuilder.Append(" where ID=@id");
            #endregion
            using (IDbConnection connection = dbHelper.OpenConnection())
            {
                // Null when no result has this id.
                return connection.Query<TechnologyResultModel>(sqlBuilder.ToString(), new { id = id }).FirstOrDefault();
            }
        }

        /// <summary>
        /// 获取技术标得分列表
        /// </summary>
        /// <returns>技术标得分列表查看模型</returns>
        public List<TechnologyResultVM> GetList(string stepID)
        {
            var sqlBuilder = new StringBuilder();
            #region Sql语句
            // The inner joins drop scores whose bidder or item row no longer exists, and IsCatalog
            // = 0 keeps only leaf items. The item's TechnologyType is added to each row.
            sqlBuilder.Append(@"SELECT t1.*,t2.Name as BidderName,t3.ItemName,t3.TechnologyType from tb_technologyresult t1
                            inner JOIN tb_bidder t2 ON t1.Bidder=t2.ID
                            inner JOIN tb_technologyitem t3 ON t1.ItemID=t3.ID and t3.IsCatalog=0
                            WHERE t1.StepID=@stepID
                            ");
            #endregion
            using (IDbConnection connection = dbHelper.OpenConnection())
            {
                return connection.Query<TechnologyResultVM>(sqlBuilder.ToString(), new { stepID = stepID }).ToList();
            }
        }
        /// <summary>
        /// 获取技术标得分列表（指定得分专家）
        /// </summary>
        /// <returns>技术标得分列表查看模型</returns>
        public List<TechnologyResultVM> GetList(string stepID, string expertID)
        {
            var sqlBuilder = new StringBuilder();
            #region Sql语句
            // Unlike the one-argument overload, heading items are not filtered out and
            // TechnologyType is not selected; the rows come back unordered.
            sqlBuilder.Append(@"SELECT t1.*,t2.Name as BidderName,t3.ItemName from tb_technologyresult t1
                            inner JOIN tb_bidder t2 ON t1.Bidder=t2.ID
                            inner JOIN tb_technologyitem t3 ON t1.ItemID=t3.ID 
                            WHERE t1.StepID=@stepID AND t1.Experter=@expertID");
            #endregion
            using (IDbConnection connection = dbHelper.OpenConnection())
            {
                return connection.Query<TechnologyResultVM>(sqlBuilder.ToString(),new { stepID=stepID, expertID= expertID }).ToList();
            }
        }

        /// <summary>
        /// 获取技术分数的相关数据
        /// 通过标段ID
        /// </summary>
        /// <param name="Sectionid">标段ID</param>
        /// <returns></returns>
        public List<TechnologyResultVM> GetListBySectionid(string Sectionid)
        {
            // The item table is left-joined, so a score whose item was removed still appears with
            // a null ItemName. The step, method, bidder and expert joins are inner, so a score
            // needs all of those rows to exist.
            var sqlBuilder = " select t.* ,e.ItemName,b.Name as BidderName,s.SortNumber,s.StepName from tb_TechnologyResult t left join tb_TechnologyItem e on t.ItemID=e.ID inner join tb_EvalStep s on t.StepID=s.StepID inner join tb_EvalMethod m on m.ID=s.EvalMethodID inner join tb_Bidder b on b.ID=t.Bidder inner join tb_Experter d on d.ID=t.Experter where m.BidSectionID=@BidSectionID";
            using (IDbConnection connection = dbHelper.OpenConnection())
            {
                return connection.Query<TechnologyResultVM>(sqlBuilder, new { BidSectionID = Sectionid }).ToList();
            }
        }

        #endregion  BasicMethod
    }
}
