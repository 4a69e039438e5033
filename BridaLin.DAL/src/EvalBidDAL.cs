/*
 * Data access for a bid-evaluation setup: evaluation methods, their steps, conformity-outline
 * items with deviation settings, priority rules, price configs, templates, bidder attachments and
 * stored results. Every method that reaches the database opens its own connection from dbHelper,
 * runs parameterized SQL through Dapper and maps rows onto view models by column name. Most writes
 * run in a transaction that commits only when the affected-row total meets what the method
 * expects; otherwise it rolls back. Cascade deletes remove dependent rows before their parents,
 * because several deletes find those rows through subqueries on the parent tables. Where MySQL and
 * SQL Server syntax differ, the text is chosen from dbHelper.dbType.
 */
using Dapper;
using BridaLin.DB.Utility;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.Model.Common;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Text;

namespace BridaLin.DAL
{
    public class EvalBidDAL : IEvalBidDAL
    {
        /// <summary>
        /// Shared by every method here; it supplies OpenConnection and the dbType flag that picks
        /// between IFNULL/CONCAT (MySQL) and ISNULL/convert (SQL Server). BeginTransaction is
        /// called straight on the returned connection, so OpenConnection has to hand back an
        /// already open one.
        /// </summary>
        Maticsoft.DBUtility.DBHelper dbHelper = new Maticsoft.DBUtility.DBHelper();
        #region 偏离表

        /// <summary>
        /// 获取单条偏离表
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DeviationConfigVM GetDeviationConfigVM(string id)
        {
            #region sql
            StringBuilder sql = new StringBuilder();
            sql.Append(@"select ID,ConformItemID,MaxNum,DeviationType,DeviationConfigType,MeetItemArray,Description,Creator,CreateTime,Updator,UpdateTime,Remark from tb_DeviationConfig  where ID=@id");
            #endregion
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // FirstOrDefault yields null when no deviation row has this ID, so callers must
                // handle a missing config.
                return conn.Query<DeviationConfigVM>(sql.ToString(), new { id = id }).FirstOrDefault();
            }
        }
        #endregion

        #region 评标大纲

        /// <summary>
        /// 单条数据实体
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public EvalConformItemModel GetModel(Guid id)
        {
            #region sql
            StringBuilder sql = new StringBuilder();
            sql.Append(@"select IsSubmit, level, ID,StepID,EvalMethodID,ItemName,ItemParentID,DeviationID,DeviationType,Description,Remark,Creator,CreateTime,Updator,UpdateTime,SortNumber,MaxNum,ChapterID from tb_EvalConformItem  where ID=@id");
            #endregion
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // The anonymous object's member name id is what binds to @id; renaming it would
                // leave the parameter unbound.
                return conn.Query<EvalConformItemModel>(sql.ToString(), new { id }).FirstOrDefault();
            }
        }
        /// <summary>
        /// 获取评标大纲列表
        /// </summary>
        /// <param name="StepID"></param>
        /// <returns></returns>
        public List<EvalConformItemVM> GetList(string StepID)
        {
            #region sql
            StringBuilder sql = new StringBuilder();
            sql.Append(@"select * from tb_EvalConformItem where StepID=@StepID ORDER BY  SortNumber");
            #endregion
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Returns every item of the step in SortNumber order, all levels mixed together;
                // an unknown step gives an empty list, not null.
                return conn.Query<EvalConformItemVM>(sql.ToString(), new { StepID }).ToList();
            }
        }

        /// <summary>
        /// Returns only the direct children of one item (rows whose ItemParentID equals it),
        /// ordered by SortNumber; deeper descendants need repeated calls.
        /// </summary>
        public List<EvalConformItemVM> GetChildren(string ItemID)
        {
            #region sql
            StringBuilder sql = new StringBuilder();
            sql.Append(@"select * from tb_EvalConformItem where ItemParentID=@ItemID ORDER BY  SortNumber");
            #endregion
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<EvalConformItemVM>(sql.ToString(), new { ItemID }).ToList();
            }
        }
        /// <summary>
        /// 获取评标大纲列表
        /// </summary>
        /// <param name="bidId"></param>
        /// <returns></returns>
        public List<EvalConformItemVM> GetListByStepID(string stepId)
        {
            List<EvalConformItemVM> lst = null;
            #region sql
            StringBuilder sql = new StringBuilder();
            sql.Append($@"set @MaxLevel=(SELECT MAX(b.level) from tb_evalconformitem b WHERE b.StepID =@id);
                            select a.*,@MaxLevel as MaxLevel from tb_evalconformitem a where a.StepID=@id ORDER BY a.SortNumber,a.CreateTime ASC");
            #endregion
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                string sql1 = string.Empty;
                // MAX over a step with no items returns NULL, so the dialect-specific null
                // function turns that into 0 and the scalar query always yields a number.
                if (dbHelper.dbType == DB.Utility.DBType.MySql)
                {
                    sql1 = "SELECT IFNULL(MAX(b.level),0) from tb_evalconformitem b WHERE b.StepID =@id";
                }
                else if (dbHelper.dbType == DB.Utility.DBType.SqlServer)
                {
                    sql1 = "SELECT ISNULL(MAX(b.level),0) from tb_evalconformitem b WHERE b.StepID =@id";
                }
                // @MaxLevel is a bound parameter echoed back as a column, so every returned row
                // carries the same deepest level of the step.
                string sql2 = "select a.*,@MaxLevel as MaxLevel from tb_evalconformitem a where a.StepID=@id ORDER BY a.SortNumber,a.CreateTime ASC";

                int? MaxLevel = conn.Query<int>(sql1.ToString(), new { id = stepId }).FirstOrDefault();
                if (!MaxLevel.HasValue)
                {
                    MaxLevel = 0;
                }
                // Example: a step whose items sit on levels 1, 2 and 3 returns all its items, each
                // with MaxLevel 3; ties on SortNumber fall back to CreateTime order.
                lst = conn.Query<EvalConformItemVM>(sql2.ToString(), new { id = stepId, MaxLevel }).ToList();
            }
            return lst;
        }
        /// <summary>
        /// 删除評標大綱清單
        /// </summary>
        /// <param name="lst"></param>
        /// <returns></returns>
        public bool MultiDelete(List<EvalConformItemVM> ConformItemList)
        {
            bool result = false;
            // An empty list returns false without opening a connection; a null list throws on
            // Count before anything runs.
            if (ConformItemList.Count> 0)
            {
                using (IDbConnection conn = dbHelper.OpenConnection())
                {
                    using (IDbTransaction trans = conn.BeginTransaction())
                    {
                        // Each item's deviation row and conformity row are removed in one
                        // two-statement batch, with the deviation row listed first.
                        string sqlBase = "delete from  tb_DeviationConfig where ID=@DeviationID; delete from tb_EvalConformItem where ID=@ID; ";
                        int rows = 0;
                        foreach(var item in ConformItemList)
                        {
                            rows += conn.Execute(sqlBase, new { item.DeviationID, item.ID }, trans);
                        }
                        // Success needs the summed batch counts to reach the item count. Example:
                        // three items whose batches report 2, 2 and 1 rows give 5 ≥ 3 and commit;
                        // three batches reporting 0, 1 and 1 give 2 < 3 and roll everything back.
                        result = ConformItemList.Count <= rows ? true : false;

                        //执行sql操作
                        if (result)
                        {
                            trans.Commit();
                        }
                        else
                        {
                            trans.Rollback();
                        }
                    }
                    return result;
                }
            }


            return result;
        }

        /// <summary>
        /// 提交评标大纲
        /// </summary>
        /// <param name="stepId"></param>
        /// <returns></returns>
        public bool SubmitConformDataById(string stepId)
        {
            // Marks every outline item of the step as submitted in one statement.
            string sqlStr = @"update tb_evalconformitem set IsSubmit=1 where StepID=@StepID ; ";
            bool result = false;
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    // True only if at least one row changed; a step with no items reports 0 rows,
                    // rolls back an empty change and returns false.
                    result = (conn.Execute(sqlStr, new { StepID = stepId }, transaction: trans) > 0) ? true : false;
                    if (result)
                    {
                        trans.Commit();
                    }
                    else
                    {
                        trans.Rollback();
                    }
                }
                conn.Close();
            }
            return result;
        }
        /// <summary>
        /// 清空大纲评审项
        /// </summary>
        /// <param name="stepId"></param>
        /// <returns></returns>
        public bool ClearConformDataByStepId(string stepId)
        {
            // The deviation delete must run first because its subquery finds the step's items in
            // tb_evalconformitem, which the second statement empties.
            string sqlStr = @" delete from tb_deviationconfig where ConformItemID in (select ID from tb_evalconformitem where StepID=@StepID); 
                               delete from tb_evalconformitem where StepID=@StepID ; ";
            bool result = false;
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    // False when the batch reports no rows, for example when the step was already
                    // empty.
                    result = (conn.Execute(sqlStr, new { StepID = stepId }, transaction: trans) > 0) ? true : false;
                    if (result)
                    {
                        trans.Commit();
                    }
                    else
                    {
                        trans.Rollback();
                    }
                }
                conn.Close();
            }
            return result;
        }
        /// <summary>
        /// 更新目录节点
        /// </summary>
        /// <param name="stepID"></param>
        /// <param name="maxlevel"></param>
        /// <returns></returns>
        public bool UpdateCatalogState(string stepID, int maxlevel)
        {
            bool result = false;
            // Items on the deepest level become leaves (IsCatalog 0) and every other level becomes
            // a catalog node (IsCatalog 1). Example: with maxlevel 2, level-1 rows get 1 and
            // level-2 rows get 0.
            string sql1 = "update tb_evalconformitem set IsCatalog=0 where StepID=@StepID and Level=@Maxlevel ;";
            string sql2 = "update tb_evalconformitem set IsCatalog=1 where StepID=@StepID and Level!=@Maxlevel ;";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // The two updates run without a transaction, so the first stays applied even when
                // the second changes nothing.
                conn.Execute(sql1, new { StepID = stepID, Maxlevel = maxlevel });
                // The result reflects only the second update; a step whose items all sit on
                // maxlevel returns false although the first update changed them.
                result = (conn.Execute(sql2, new { StepID = stepID, Maxlevel = maxlevel }) > 0) ? true : false;
                conn.Close();
            }
            return result;
        }

        /// <summary>
        /// 获取评审项 包横表
        /// </summary>
        /// <param name="bidSectionId"></param>
        /// <returns></returns>
        public List<EvalConformItemVM> GetItemListBYSectionId(string bidSectionId)
        {

            // Reads technology items, not outline items, into EvalConformItemVM; the inner join
            // keeps only items whose method (matched through EvalID) belongs to the section.
            string sql = $@"SELECT a.* from tb_technologyitem a INNER JOIN tb_evalmethod b on a.EvalID = b.ID WHERE b.BidSectionID=@sectionId ORDER BY a.SortNumber ";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<EvalConformItemVM>(sql.ToString(), new { sectionId = bidSectionId }).ToList();
            }
        }
        /// <summary>
        /// 批量导入评审项
        /// </summary>
        /// <param name="lst"></param>
        /// <returns></returns>
        public bool BatchImportConformItem(List<EvalConformItemVM> lst)
        {
            bool result = true;
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    int rowsAffected = 0;
                    string sql = string.Empty;
                    // A null or empty list returns false here, and the using blocks dispose the
                    // transaction without committing, so nothing is written.
                    if (lst == null || lst.Count == 0)
                        return false;

                    // Clears the whole step taken from the first entry before inserting, which
                    // assumes every entry in the list shares that StepID.
                    sql = "DELETE from tb_EvalConformItem where StepID=@StepID;";
                    conn.Execute(sql, new { StepID = lst[0].StepID }, trans);

                    sql = @"INSERT INTO tb_EvalConformItem (ID,StepID,EvalMethodID,ItemName,SortNumber,ItemParentID,DeviationType,IsCatalog,Level,Creator,CreateTime,ChapterID) 
                                VALUES (@ID,@StepID,@EvalMethodID,@ItemName,@SortNumber,@ItemParentID,@DeviationType,@IsCatalog,@Level,@Creator,@CreateTime,@ChapterID);";
                    foreach (EvalConformItemVM item in lst)
                    {
                        // Dapper binds each @ name in the insert to the same-named property of the
                        // item.
                        rowsAffected += conn.Execute(sql, item, trans);
                    }
                    // Commits only if the inserts reached the list count. Example: 10 items with 9
                    // rows inserted roll back, which also restores the rows deleted above.
                    result = rowsAffected < lst.Count ? false : true;

                    if (result)
                        trans.Commit();
                    else
                        trans.Rollback();
                }
                return result;
            }
        }
        #endregion

        #region 评标办法

        /// <summary>
        /// 根据项目标段获取methodlist
        /// </summary>
        /// <param name="bidSectionID"></param>
        /// <returns></returns>
        public List<EvalMethodVM> GetListByBidID(string bidSectionID)
        {
            #region sql
            StringBuilder sql = new StringBuilder();
            // Returns every method of the section, whatever its StageNum.
            sql.Append(@"select * from tb_EvalMethod where BidSectionID=@bidID");
            #endregion
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<EvalMethodVM>(sql.ToString(), new { bidID = bidSectionID }).ToList();
            }
        }

        /// <summary>
        /// 根据sectionId 和stageNum获取对应的评标办法
        /// </summary>
        /// <param name="sectionId"></param>
        /// <param name="StageNum"></param>
        /// <returns></returns>
        public List<EvalMethodVM> GetEvalMethodListBysectionId(string sectionId, int StageNum = 0)
        {

            // StageNum defaults to 0, so callers that omit it see stage-0 methods only.
            string sql = $@"select * from tb_evalmethod where BidSectionID=@sectionId AND StageNum=@Num ";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<EvalMethodVM>(sql, new { sectionId = sectionId, Num = StageNum }).ToList();
            }
        }
        /// <summary>
        /// 根据标段ID 获取评标步骤
        /// </summary>
        /// <param name="sectionId"></param>
        /// <returns></returns>
        public List<EvalStepVM> GetEvalStepListByBidID(string sectionId)
        {

            // The where clause tests t2, so steps with no matching method are dropped and the left
            // join behaves like an inner join.
            string sql = $@"select t1.* from tb_evalstep t1 
                                left join tb_evalmethod t2 on t1.EvalMethodID=t2.ID
                                where t2.BidSectionID=@sectionId  ";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<EvalStepVM>(sql, new { sectionId }).ToList();
            }
        }

        /// <summary>
        /// 根据标段ID和stageNum获取对应的评标办法
        /// </summary>
        /// <param name="sectionId"></param>
        /// <param name="StageNum"></param>
        /// <returns></returns>
        public EvalMethodVM GetEvalMethod(string sectionId, int StageNum = 0)
        {

            string sql = $@"select * from tb_evalmethod where BidSectionID=@sectionId AND StageNum=@Num ";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // The query has no ORDER BY, so if several methods match the section and stage,
                // which one comes first is not fixed.
                return conn.Query<EvalMethodVM>(sql, new { sectionId = sectionId, Num = StageNum }).FirstOrDefault();
            }
        }

        /// <summary>
        /// 根据当前评标办法ID提交评标办法数据、
        /// Exhiibtion部分已拆分为单独步骤——2020.3.7
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public bool SubmitDataByID(string Id)
        {
            // Flags one method as submitted; its steps and items are left as they are.
            string sqlStr = @" update tb_evalmethod set IsSubmit=1 where ID=@ID ; ";
            bool result = false;
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    // Returns false when no method has this ID, in which case the empty change is
                    // rolled back.
                    result = (conn.Execute(sqlStr, new { ID = Id }, transaction: trans) > 0) ? true : false;
                    if (result)
                    {
                        trans.Commit();
                    }
                    else
                    {
                        trans.Rollback();
                    }
                }
                conn.Close();
            }
            return result;
        }


        #endregion

        #region 评标步骤

        /// <summary>
        /// 获取评标步骤列表
        /// </summary>
        /// <param name="bidId"></param>
        /// <returns></returns>
        public List<EvalNodeStepVM> GetListByProcessID(string EvalProcessID)
        {
            #region sql
            StringBuilder sql = new StringBuilder();
            // No ORDER BY, so steps come back in whatever order the database returns them.
            sql.Append(@"select * from tb_EvalNodeStep where EvalProcessID=@EvalProcessID");
            #endregion
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<EvalNodeStepVM>(sql.ToString(), new { EvalProcessID }).ToList();
            }
        }
        public List<EvalNodeStepVM> GetListBySql(string sql)
        {
            #region sql
            StringBuilder sb = new StringBuilder();
            // The argument is raw SQL appended after the select, so it must start with its own
            // keyword such as where or order by; null or empty returns every row, and no
            // parameters are sent.
            sb.Append(@"select * from tb_EvalNodeStep ");
            if (!string.IsNullOrEmpty(sql))
            {
                sb.Append(sql);
            }
            #endregion
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<EvalNodeStepVM>(sb.ToString(), null).ToList();
            }
        }
        #endregion

        #region 评标价格办法

        /// <summary>
        /// 提交评标价格办法
        /// </summary>
        /// <param name="priceId"></param>
        /// <returns></returns>
        public bool SubmitPriceMethodById(string stepId)
        {
            // Submits the price configuration rows of one step, looked up by StepID rather than by
            // a config ID.
            string sqlStr = @"update tb_evalpriceconfig set IsSubmit=1 where StepID=@StepID ; ";
            bool result = false;
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    // False when the step has no price config row; the empty change is rolled
                    // back.
                    result = (conn.Execute(sqlStr, new { StepID = stepId }, transaction: trans) > 0) ? true : false;
                    if (result)
                    {
                        trans.Commit();
                    }
                    else
                    {
                        trans.Rollback();
                    }
                }
                conn.Close();
            }
            return result;
        }

        /// <summary>
        /// 获取顺位列表
        /// </summary>
        /// <param name="EvalMethodID"></param>
        /// <returns></returns>
        public List<EvalPriorityVM> GetListByEMID(string EvalMethodID)
        {
            #region sql
            StringBuilder sql = new StringBuilder();
            // The left join adds StepName (null if the step is missing); TypeName is one fixed
            // label when SortType is 1 and the other label for every other value, including null.
            sql.Append($@"select a.*,b.StepName,CASE WHEN a.SortType=1 THEN '从高到低' ELSE '从低到高' end as TypeName from tb_EvalPriority a
                         LEFT JOIN tb_evalstep b on a.StepID = b.StepID where a.EvalMethodID=@EvalMethodID  order by a.SortNumber");
            #endregion
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<EvalPriorityVM>(sql.ToString(), new { EvalMethodID }).ToList();
            }
        }

        /// <summary>
        /// 判断是否存在重复数据
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public bool ExistenceData(EvalPriorityVM vm)
        {
            #region sql
            StringBuilder sql = new StringBuilder();
            // Finds another priority row of the same method that already uses this step; the
            // ID<>@id test keeps a row being edited from matching itself.
            sql.Append(@"select 1 from tb_EvalPriority where StepID=@stepId and ID<>@id and EvalMethodID=@EvalMethodID");
            #endregion
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Any returned row makes this true; no rows means the step is free for this
                // method.
                return conn.Query(sql.ToString(), new
                {
                    EvalMethodID = vm.EvalMethodID,
                    stepId = vm.StepID,
                    id = vm.ID
                }).Count() > 0 ? true : false;
            }
        }
        #endregion

        #region 其他
        /// <summary>
        /// 根据bidItemID查询评标步骤
        /// </summary>
        /// <param name="BidItemId"></param>
        /// <returns></returns>
        public EvalProcessModel GetModelByBidItemId(string BidItemId)
        {
            #region sql
            StringBuilder sql = new StringBuilder();
            // Returns the first process row for the bid item, or null when none exists.
            sql.Append(@"select ID,BidItemID,ProcessMode,Creator,CreateTime,Updator,UpdateTime from tb_EvalProcess  where BidItemId=@BidItemId");
            #endregion
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<EvalProcessModel>(sql.ToString(), new { BidItemId }).FirstOrDefault();
            }
        }


        /// <summary>
        /// 获取评标结果配置列表
        /// </summary>
        /// <param name="EMID"></param>
        /// <returns></returns>
        public List<EvalResultConfigVM> GetResultConfigList(string EMID)
        {
            #region sql
            StringBuilder sql = new StringBuilder();
            // All result-config rows of one evaluation method, unordered.
            sql.Append(@"select * from tb_EvalResultConfig where EvalMethodID=@EvalMethodID");
            #endregion
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<EvalResultConfigVM>(sql.ToString(), new { EvalMethodID = EMID }).ToList();
            }
        }
        /// <summary>
        /// 批量删除步骤数据
        /// </summary>
        /// <param name="lst"></param>
        /// <returns></returns>
        public bool MultiDeleteStep(List<string> lst)
        {
            bool result = false;
            // Deviation rows go first since their subquery reads tb_EvalConformItem, which is
            // emptied later in the same batch; the step row itself is deleted last, after its
            // priorities, items, technology items and price configs.
            string sqlBase = @"delete from tb_DeviationConfig where ConformItemID in (SELECT ID from tb_EvalConformItem WHERE StepID = @StepID);
                                        delete from tb_EvalPriority where StepID=@StepID;
                                        Delete from tb_EvalConformItem where StepID=@StepID;
                                        delete from tb_TechnologyItem where StepID = @StepID ;
                                        delete from tb_evalpriceconfig where StepID = @StepID;
                                        delete from tb_evalstep where  StepID=@StepID; ";


            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    int count = 0;
                    foreach (string id in lst)
                        count += conn.Execute(sqlBase, new { StepID = id }, transaction: trans);

                    // Each step's batch must report at least one row overall. An empty list gives
                    // 0 < 0 false, so it commits nothing and returns true.
                    result = count < lst.Count ? false : true;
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
        /// 获取单条评审步骤数据
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public EvalStepModel GetEvalStepModel(Guid id)
        {
            #region sql
            StringBuilder sql = new StringBuilder();
            // Single step by StepID; null if not found.
            sql.Append(@"select StepID,EvalMethodID,StepName,StepType,MeetType,StatisticsType,SortNumber,FieldID,Score,HaveBond,Remark,Creator,CreateTime,Updator,UpdateTime,AllowIncluded from tb_EvalStep  where StepID=@id");
            #endregion
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<EvalStepModel>(sql.ToString(), new { id }).FirstOrDefault();
            }
        }

        /// <summary>
        /// 获取评审步骤数据列表
        /// </summary>
        /// <param name="EvalMethodID"></param>
        /// <returns></returns>
        public List<EvalStepVM> GetEvalStepListByEMID(string EvalMethodID)
        {
            #region sql
            StringBuilder sql = new StringBuilder();
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                if (dbHelper.dbType == DBType.MySql)
                {
                    // ScoreWeightType is the Score text followed by a percent sign, so a Score
                    // whose text is 30 becomes 30%.
                    sql.Append(@"select StepID,EvalMethodID,StepName,StepType,MeetType,Score,Weight,SortNumber,FieldID,HaveBond,CONCAT(Score,'%') as ScoreWeightType,EvalMethodType,AllowInputScore,StatisticsType,KRValueConfig,AllowIncluded
                        from tb_EvalStep where EvalMethodID=@EvalMethodID order by SortNumber asc");
                }
                else if (dbHelper.dbType == DBType.SqlServer)
                {
                    // SQL Server needs the number converted to text before + can join it to the
                    // percent sign, which is why this dialect differs from the CONCAT form.
                    sql.Append(@"select StepID,EvalMethodID,StepName,StepType,MeetType,Score,Weight,SortNumber,FieldID,HaveBond, convert(nvarchar(20), Score)+'%' as ScoreWeightType,EvalMethodType,AllowInputScore,StatisticsType,KRValueConfig,AllowIncluded
                        from tb_EvalStep where EvalMethodID=@EvalMethodID order by SortNumber asc");
                }
                return conn.Query<EvalStepVM>(sql.ToString(), new { EvalMethodID = EvalMethodID }).ToList();
            }
            #endregion
        }

        /// <summary>
        /// 根据sectionId获取对应的评审步骤
        /// </summary>
        /// <param name="sectionId"></param>
        /// <returns></returns>
        public List<EvalStepVM> GetEvalStepListBysectionId(string sectionId)
        {
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                string sql = string.Empty;
                if (dbHelper.dbType == DBType.MySql)
                {
                    // Null scores are returned as 0. The where clause on b drops steps whose
                    // method is missing, so the left join behaves like an inner join.
                    sql = $@"select a.StepID,a.EvalMethodID,a.StepName,a.StepType,
                            MeetType,StatisticsType,SortNumber,FieldID,a.Remark,IFNULL(a.Score,0) as Score
                            from tb_evalstep a LEFT JOIN tb_evalmethod b on a.EvalMethodID = b.ID
                            WHERE b.BidSectionID=@sectionId ORDER BY a.SortNumber asc";
                }
                else if (dbHelper.dbType == DBType.SqlServer)
                {
                    sql = $@"select a.StepID,a.EvalMethodID,a.StepName,a.StepType,
                            MeetType,StatisticsType,SortNumber,FieldID,a.Remark,ISNULL(a.Score,0) as Score
                            from tb_evalstep a LEFT JOIN tb_evalmethod b on a.EvalMethodID = b.ID
                            WHERE b.BidSectionID=@sectionId ORDER BY a.SortNumber asc";
                }
                return conn.Query<EvalStepVM>(sql, new { sectionId }).ToList();

            }
        }
        /// <summary>
        /// 清空当前methodID 的方法步骤
        /// </summary>
        /// <param name="methodID"></param>
        /// <returns></returns>
        public bool ClearUpStep(string methodID, string sectionId = null)
        {

            string sql = string.Empty;
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int count = 0;
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    try
                    {
                        // Deviation rows are removed while the outline items they hang on still
                        // exist, because the subquery needs them.
                        sql = $@" delete from tb_DeviationConfig where ConformItemID in (select ID from tb_EvalConformItem where EvalMethodID=@methodID);";
                        count = conn.Execute(sql.ToString(), new { methodID = methodID }, transaction: trans);
                        //删除评审大纲
                        sql = $@" Delete from tb_EvalConformItem where EvalMethodID=@methodID;";
                        count = conn.Execute(sql.ToString(), new { methodID = methodID }, transaction: trans);
                        //删除价格配置
                        sql = $@" delete from tb_TechnologyItem where EvalID = @methodID";
                        // Technology items are tied to the method through their EvalID column
                        // rather than EvalMethodID.
                        count = conn.Execute(sql.ToString(), new { methodID = methodID }, transaction: trans);

                        sql = $@"delete from tb_evalpriceconfig where EvalID = @methodID;";
                        count = conn.Execute(sql, new { methodID = methodID }, transaction: trans);

                        //删除结果
                        sql = $"SELECT StepID from tb_evalstep WHERE EvalMethodID=@methodID;";
                        // Step IDs are read inside the transaction before the step rows are
                        // deleted; after that delete the per-step result rows below could no
                        // longer be found.
                        List<EvalStepVM> lstStep = conn.Query<EvalStepVM>(sql, new { methodID = methodID }, transaction: trans, buffered: true).ToList();

                        // For each step, its system nodes, meet-item results and technology
                        // results are cleared.
                        foreach (var item in lstStep)
                        {
                            sql = $"DELETE from tb_systemnode WHERE StepID = @stepID;";
                            count = conn.Execute(sql.ToString(), new { stepID = item.StepID }, transaction: trans);

                            sql = $"DELETE from tb_meetitemresult WHERE StepID = @stepID;";
                            count = conn.Execute(sql.ToString(), new { stepID = item.StepID }, transaction: trans);

                            sql = $"DELETE from tb_technologyresult WHERE StepID = @stepID;";
                            count = conn.Execute(sql.ToString(), new { stepID = item.StepID }, transaction: trans);
                        }
                        //评审步骤
                        sql = $"delete from tb_evalstep where EvalMethodID=@methodID";
                        count = conn.Execute(sql.ToString(), new { methodID = methodID }, transaction: trans);

                        //删除顺位
                        sql = $"delete from tb_EvalPriority where EvalMethodID=@methodID; ";
                        count = conn.Execute(sql.ToString(), new { methodID = methodID }, transaction: trans);

                        //删除评标办法
                        sql = $"delete from tb_EvalMethod where ID = @methodID;";
                        // The method row itself goes last, once everything that refers to it is
                        // gone.
                        count = conn.Execute(sql.ToString(), new { methodID = methodID }, transaction: trans);

                        // Returns true whenever every statement ran without throwing, even if none
                        // of them deleted a row.
                        trans.Commit();
                        conn.Close();
                        return true;
                    }
                    catch
                    {
                        // Any exception undoes all deletes of this call and is reported only as
                        // false.
                        trans.Rollback();
                        conn.Close();
                        return false;
                    }
                }
            }

        }

        /// <summary>
        /// 获取对应的步骤数量
        /// </summary>
        /// <param name="methodID"></param>
        /// <returns></returns>
        public int GetStepNum(string methodID)
        {
            StringBuilder sql = new StringBuilder();
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                sql.Append(@"select 1 from tb_EvalStep where EvalMethodID=@MethodID");
                // Counts the method's steps and adds one. Example: 3 existing steps return 4; a
                // method with no steps returns 1.
                int count = conn.Query(sql.ToString(), new { MethodID = methodID }).Count() + 1;
                return count;
            }

        }

        /// <summary>
        /// 根据步骤ID获取所属评标办法
        /// </summary>
        /// <param name="stepId"></param>
        /// <returns></returns>
        public EvalMethodVM GetEvalMethodVM(string stepId)
        {
            StringBuilder sql = new StringBuilder();
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Finds the method owning a step through the step's EvalMethodID; null if the step
                // is unknown.
                sql.Append(@"select a.* from tb_evalmethod a INNER JOIN tb_evalstep b
                                on a.ID = b.EvalMethodID  where b.StepID=@stepId");
                return conn.Query<EvalMethodVM>(sql.ToString(), new { stepId = stepId }).FirstOrDefault();
            }

        }

        #endregion

        #region 评标结果

        /// <summary>
        /// 批量写入评标结果
        /// </summary>
        /// <param name="lst"></param>
        /// <returns></returns>
        public bool AddBidResult(List<EvalBidResultVM> lst, string StepID)
        {
            bool result = false;
            string sql = $@"delete from tb_evalbidresult where StepID=@StepID ";
            string sql_Update = $@" Update tb_bidderrecord set IsPass=@IsPass,PassedStepId=@PassedStepId where BidderID=@BidderID and BidSectionID=@BidSectionID ";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    // Old results of the step are deleted first, so this call replaces the step's
                    // results as a whole.
                    conn.Execute(sql.ToString(), new { StepID = StepID }, transaction: trans);
                    int RowIn = 0;
                    sql = @"INSERT INTO tb_evalbidresult (ID,BidSectionID,StepID,StepName,StepType,BidderID,BidderName,IsPass,Score,Remark,Creator,CreateTime,StepSortNum,StageNum,SumScore,Ranking,MinScore,MaxScore,BidAmount,IsPassText) VALUES (@ID,@BidSectionID,@StepID,@StepName,@StepType,@BidderID,@BidderName,@IsPass,@Score,@Remark,@Creator,@CreateTime,@StepSortNum,@StageNum,@SumScore,@Ranking,@MinScore,@MaxScore,@BidAmount,@IsPassText)";
                    foreach (EvalBidResultVM vm in lst)
                    {
                        // Entries without a bidder name or ID are skipped, both here and in the
                        // expected count at the end.
                        if (string.IsNullOrEmpty(vm.BidderName) || string.IsNullOrEmpty(vm.BidderID))
                            continue;
                        // A missing StageNum is written as 0; this sets the property on the
                        // caller's object.
                        if (!vm.StageNum.HasValue)
                            vm.StageNum = 0;
                        RowIn += conn.Execute(sql.ToString(), vm, transaction: trans);
                        if (vm.IsPass != null)
                        {
                            // A passing bidder (IsPass 1) gets an empty PassedStepId; any other
                            // non-null verdict records this StepID as the step the bidder stopped
                            // at. The bind-data queries below use that value to hide the bidder
                            // from later steps.
                            string updateStepId = vm.IsPass == 1 ? "" : StepID;
                            conn.Execute(sql_Update.ToString(), new { IsPass = vm.IsPass, PassedStepId = updateStepId, BidderID = vm.BidderID, BidSectionID = vm.BidSectionID }, transaction: trans);
                        }
                    }
                    // Example: five entries with one lacking BidderID expect four inserted rows.
                    // Without a commit the disposed transaction discards the delete, inserts and
                    // bidder updates.
                    result = RowIn == lst.Count(v => !string.IsNullOrEmpty(v.BidderName) && !string.IsNullOrEmpty(v.BidderID)) ? true : false;
                    if (result)
                    {
                        trans.Commit();
                    }
                    conn.Close();
                }
                return result;
            }

        }
        /// <summary>
        /// 根据sectionId,StageNum 获取对应评标结果列表
        /// </summary>
        /// <param name="sectionId"></param>
        /// <returns></returns>
        public List<EvalBidResultVM> GetBidResultList(string sectionId, int StageNum = 0)
        {
            // Results of the whole section and stage, highest SumScore first, then by step order.
            string sql = $"select * from tb_evalbidresult where BidSectionID =@SectionID and StageNum=@Num ORDER BY SumScore desc, StepSortNum";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                List<EvalBidResultVM> lst = conn.Query<EvalBidResultVM>(sql.ToString(), new { SectionID = sectionId, Num = StageNum }).ToList();
                return lst;
            }
        }

        /// <summary>
        /// 根据stepList 评审步骤列表批量获取对应的结果
        /// </summary>
        /// <param name="sectionId"></param>
        /// <returns></returns>
        public List<EvalBidResultVM> GetBidResultListByStepID(List<EvalStepVM> stepList)
        {
            List<EvalBidResultVM> lst = new List<EvalBidResultVM>();
            // A null or empty step list returns an empty list without opening a connection.
            if (stepList == null || stepList.Count <= 0)
            {
                return lst;
            }

            // {0} becomes the entry's index, so entry 2 binds @StepID2 and @StepType2 and no two
            // fragments share a parameter name.
            string sql = "SELECT * from tb_evalbidresult where StepID=@StepID{0} AND StepType=@StepType{0}" + Environment.NewLine;
            StringBuilder strSql = new StringBuilder();
            DynamicParameters param = new DynamicParameters();
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int index = 0;
                foreach (var item in stepList)
                {
                    strSql.Append(string.Format(sql, index));
                    // Every fragment is followed by UNION, which also drops duplicate rows across
                    // steps.
                    strSql.Append("UNION" + Environment.NewLine);
                    param.Add("StepID" + index, item.StepID);
                    param.Add("StepType" + index, item.StepType);
                    index++;
                }
                if (strSql.Length > 7)
                {
                    // The last seven characters are cut off, which removes the final UNION
                    // together with a two-character CR LF line break; the rest is one query over
                    // all steps.
                    sql = strSql.ToString().Remove(strSql.Length - 7);
                    lst = conn.Query<EvalBidResultVM>(sql, param).ToList();
                }

                return lst;
            }
        }

        /// <summary>
        /// 根据stepId 删除结果
        /// </summary>
        /// <param name="stepId"></param>
        /// <returns></returns>
        public bool ClearBidResultByStepId(string stepId)
        {
            string sql = $@"delete from  tb_evalbidresult where StepID=@StepID ; ";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Runs without a transaction; false only means no result row existed for the step.
                return conn.Execute(sql, new { StepID = stepId }) > 0 ? true : false;
            }
        }

        /// <summary>
        /// 根据sectionId 删除结果列表
        /// </summary>
        /// <param name="stepId"></param>
        /// <returns></returns>
        public bool ClearBidResultBySectionId(string sectionId)
        {
            string sql = $@"delete from  tb_evalbidresult where BidSectionID=@ID ; ";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Deletes every result of the section across all stages and steps; false when
                // there was none.
                return conn.Execute(sql, new { ID = sectionId }) > 0 ? true : false;
            }
        }

        /// <summary>
        /// 评标候选人结果(新)
        /// </summary>
        /// <param name="stepId"></param>
        /// <returns></returns>
        public List<EvalBidResultVM> GetBidResultList(string stepId)
        {
            // A call with one string argument binds to this overload, not the sectionId one above,
            // because C# prefers the candidate needing no default arguments. Rows without a bidder
            // name are excluded.
            string sql = $"select * from tb_evalbidresult where StepID =@ID and bidderName is not NULL order by Score desc";

            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                List<EvalBidResultVM> lst = conn.Query<EvalBidResultVM>(sql.ToString(), new { ID = stepId }).ToList();
                return lst;
            }
        }
        public List<EvalBidResultVM> GetBidResultListBySectionid(string Sectionid)
        {
            // All results of the section across steps and stages, highest Score first.
            string sql = $"select * from tb_evalbidresult where BidSectionID =@BidSectionID order by Score desc";

            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                List<EvalBidResultVM> lst = conn.Query<EvalBidResultVM>(sql.ToString(), new { BidSectionID = Sectionid }).ToList();
                return lst;
            }
        }
        #endregion

        #region 价格分评分办法

        /// <summary>
        /// 获取单条价格配置数据
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public EvalPriceConfigModel GetPriceConfigModel(Guid id)
        {
            #region sql
            StringBuilder sql = new StringBuilder();
            // Single price config by its own ID; null when absent.
            sql.Append(@"select ID,StepID,EvalID,BidSectionID,EvalPriceMethodID,EvalPriceConfig,EvalPriceData,Remark,Creator,CreateTime,Updator,UpdateTime from tb_EvalPriceConfig  where ID=@id");
            #endregion
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<EvalPriceConfigModel>(sql.ToString(), new { id }).FirstOrDefault();
            }



        }
        /// <summary>
        /// 根据StepID获取单条价格配置数据
        /// </summary>
        /// <param name="stepID"></param>
        /// <returns></returns>
        public EvalPriceConfigModel GetPriceConfigVMByStepID(string stepID)
        {
            #region sql
            StringBuilder sql = new StringBuilder();
            // If a step has several price configs, an arbitrary one comes first, since the query
            // has no ORDER BY.
            sql.Append(@"select ID,StepID,EvalID,BidSectionID,EvalPriceMethodID,EvalPriceConfig,EvalPriceData,Remark,Creator,CreateTime,Updator,UpdateTime from tb_EvalPriceConfig  where StepID=@stepID");
            #endregion
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<EvalPriceConfigModel>(sql.ToString(), new { stepID }).FirstOrDefault();
            }



        }
        #endregion

        #region 评标办法模板

        /// <summary>
        /// 删除评标办法模板
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public bool MultiDelete(string[] ids)
        {
            bool result = false;
            // Deletes templates only; rows that refer to a template are not touched here.
            string sqlBase = "delete from tb_EvalMethodTemplate where ID=@ID";


            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    int count = 0;
                    foreach (string id in ids)
                        count += conn.Execute(sqlBase, new { ID = id }, transaction: trans);

                    // Requires exactly one deleted row per ID. A repeated ID deletes nothing the
                    // second time, so the count falls short and everything rolls back; an empty
                    // array gives 0 == 0 and commits.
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

        /// <summary>
        /// 获取部分评标办法模板部分字段
        /// </summary>
        /// <returns></returns>
        public EvalMethodTemplateModel GetEvalMethodTemplateModel(Guid id)
        {
            #region sql
            StringBuilder sql = new StringBuilder();
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                if (dbHelper.dbType == DBType.MySql)
                {
                    // SumScore is returned as 0 when null; the column list matches the SQL Server
                    // variant apart from the null function.
                    sql.Append(@"select ID,TemplateName,ProjectType,ScoreType,IFNULL(SumScore,0) as SumScore ,EnterpriseID,SourceID,SourceProjectID,UseTimes,Updator,UpdateTime,Creator,CreateTime from tb_EvalMethodTemplate  where ID=@id");
                }
                else if (dbHelper.dbType == DBType.SqlServer)
                {
                    sql.Append(@"select ID,TemplateName,ProjectType,ScoreType,ISNULL(SumScore,0) as SumScore ,EnterpriseID,SourceID,SourceProjectID,UseTimes,Updator,UpdateTime,Creator,CreateTime from tb_EvalMethodTemplate  where ID=@id");
                }
                return conn.Query<EvalMethodTemplateModel>(sql.ToString(), new { id }).FirstOrDefault();
            }

            #endregion
        }

        /// <summary>
        /// 获取评标办法模板列表
        /// </summary>
        /// <param name="enterpriseid"></param>
        /// <returns></returns>
        public List<EvalMethodTemplateVM> GetEvalMethodTemplateList(string id)
        {
            #region sql
            StringBuilder sql = new StringBuilder();
            // Despite the parameter name, @id is matched against EnterpriseID, so this lists one
            // enterprise's templates.
            sql.Append(@"select * from tb_EvalMethodTemplate where EnterpriseID=@id");
            #endregion
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<EvalMethodTemplateVM>(sql.ToString(), new { id = id }).ToList();
            }
        }
        /// <summary>
        /// 根据岗位获取评标办法模板列表
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public List<EvalMethodTemplateVM> GetEvalMethodTemplateListByUser(UserInfoVM vm)
        {
            StringBuilder sql = new StringBuilder($@"select * from tb_EvalMethodTemplate t1 where EnterpriseID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // For UserGroup 2 the list is templates created by any manager in a department of
                // a manager named like the user. DISTINCT removes duplicates caused by several
                // matching managers. Every other group gets all templates of the user's
                // enterprise.
                if (vm.UserGroup == 2)
                {
                    string sqlStr = $@"SELECT DISTINCT a.* FROM tb_evalmethodtemplate a,tb_manager b WHERE a.Creator=b.Name
                                             and b.DepartmentID  in (SELECT DepartmentID FROM tb_manager WHERE Name=@Name)";
                    return conn.Query<EvalMethodTemplateVM>(sqlStr.ToString(), new { Name = vm.UserName }).ToList();
                }
                else
                {
                    return conn.Query<EvalMethodTemplateVM>(sql.ToString(),
                     new { id = vm.EnterpriseID }).ToList();
                }
            }
        }
        #endregion
        #region 资格审查

        /// <summary>
        /// 获取投标文件响应报表数据
        /// </summary>
        /// <returns></returns>
        public MethodResponseVM GetMethodResponseAndAtt(string bidId, string BidSectionID, string itemID = "")
        {
            #region sql
            StringBuilder sql = new StringBuilder();
            // Starts from the bidder's attachments and left-joins responses on bidder and section
            // only, so each attachment can pair with every response of that bidder.
            sql.Append($@"SELECT m.ItemID,m.BidderID,m.BidSectionID,m.FileName,m.Page,m.Reason,m.StepID,b.AttachMentID,
                        b.NoResReason,b.AttFileName,b.FileType from tb_bidderattach b  left join 
                       tb_methodresponse m on (m.BidderID = b.BidderID and m.BidSectionID = b.BidSectionID )
                        where b.BidderID=@BidderID and b.BidSectionID=@BidSectionID ");
            #endregion
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                if (!string.IsNullOrEmpty(itemID))
                {
                    // Requiring a matching file name and item drops attachments without a
                    // response, since null response columns never compare equal; the trailing
                    // semicolon is part of the appended text.
                    sql.Append(" and m.FileName = b.AttFileName and m.ItemID =@ItemID;");
                    return conn.Query<MethodResponseVM>(sql.ToString(), new { BidderID = bidId, BidSectionID = BidSectionID, ItemID = itemID }).FirstOrDefault();
                }
                // Without an item ID the first joined row is returned, or null when the bidder has
                // no attachments in the section.
                return conn.Query<MethodResponseVM>(sql.ToString(), new { BidderID = bidId, BidSectionID = BidSectionID }).FirstOrDefault();
            }
        }

        /// <summary>
        /// 获取投标文件响应报表数据_通过步骤获取
        /// </summary>
        /// <returns></returns>
        public MethodResponseVM GetMethodResponseAndAtt2(string stepID, string bidderId, string itemID = "")
        {
            #region sql
            StringBuilder sql = new StringBuilder();
            // Here responses drive the join, filtered by step and bidder; attachment columns are
            // null when the bidder has none.
            sql.Append($@"SELECT m.ItemID,m.BidderID,m.BidSectionID,m.FileName,m.Page,m.Reason,m.StepID,b.AttachMentID,
                        b.NoResReason,b.AttFileName from tb_methodresponse m left join 
                        tb_bidderattach b on (m.BidderID = b.BidderID and m.BidSectionID = b.BidSectionID ) where m.StepID=@StepID and  m.BidderID=@bidderId ");
            #endregion
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                if (!string.IsNullOrEmpty(itemID))
                {
                    sql.Append(" and m.FileName = b.AttFileName and m.ItemID =@ItemID;");
                    return conn.Query<MethodResponseVM>(sql.ToString(), new { StepID = stepID, bidderId = bidderId, ItemID = itemID }).FirstOrDefault();
                }
                return conn.Query<MethodResponseVM>(sql.ToString(), new { StepID = stepID, bidderId = bidderId }).FirstOrDefault();
            }
        }

        /// <summary>
        /// 添加资格审查相关文件
        /// </summary>
        /// <param name="bidderAtt"></param>
        /// <returns></returns>
        public bool AddBidderAtt(BidderAttachVM bidderAtt)
        {
            bool result = false;
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // The delete of a row with the same bidder, section, file type and file name, then
                // the insert, make this a replace within one transaction.
                string sql = @"delete from tb_bidderattach where BidderID = @BidderID and BidSectionID=@BidSectionID and FileType=@FileType and AttFileName =@AttFileName;
INSERT INTO tb_BidderAttach (ID,RecordID,BidSectionID,BidderID,AttachMentID,Remark,IP,MAC,HDNumber,FileCreateTime,NoResReason,Creator,CreateTime,FileType,AttFileName,TendProjectId,AttPath)
VALUES (@ID,@RecordID,@BidSectionID,@BidderID,@AttachMentID,@Remark,@IP,@MAC,@HDNumber,@FileCreateTime,@NoResReason,@Creator,@CreateTime,@FileType,@AttFileName,@TendProjectId,@AttPath);";
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    // The batch count covers both statements, so any inserted row makes this true.
                    result = (conn.Execute(sql.ToString(), bidderAtt, transaction: trans) > 0) ? true : false;
                    if (result)
                        trans.Commit();
                    else
                        trans.Rollback();
                }
                return result;
            }
        }

        /// <summary>
        /// 根据bidderId sectionId 获取投标文件信息
        /// </summary>
        /// <param name="bidsectionId"></param>
        /// <param name="bidderId"></param>
        /// <param name="fileType"></param>
        /// <returns></returns>
        public AttachmentVM GetBidderAttFile(string bidsectionId, string bidderId, int fileType)
        {
            // Joins attachment metadata to the bidder's attachment rows; the section is matched on
            // t1.SectionSourceID and only t2 columns are returned. Returns the first match or
            // null.
            string sql = $@"SELECT t2.* from tb_attachment t1 INNER JOIN tb_bidderattach t2 on t1.ID= t2.AttachMentID where t1.AttFileType=@FileType 
                            and t2.BidderID =@BidderID and t1.SectionSourceID=@BidSectionID";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<AttachmentVM>(sql.ToString(), new
                {
                    BidderID = bidderId,
                    FileType = fileType,
                    BidSectionID = bidsectionId
                }).FirstOrDefault();
            }
        }
        /// <summary>
        /// 根据bidderId sectionId 获取投标文件信息
        /// </summary>
        /// <param name="bidsectionId"></param>
        /// <param name="bidderId"></param>
        /// <param name="fileType"></param>
        /// <returns></returns>
        public List<AttachmentVM> GetBidderAttFileList(string bidsectionId, string bidderId, int fileType)
        {
            // Same filter as the single-file lookup but returns every match.
            string sql = $@"SELECT t2.* from tb_attachment t1 INNER JOIN tb_bidderattach t2 on t1.ID= t2.AttachMentID where t1.AttFileType=@FileType 
                            and t2.BidderID =@BidderID and t1.SectionSourceID=@BidSectionID ";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<AttachmentVM>(sql.ToString(), new
                {
                    BidderID = bidderId,
                    FileType = fileType,
                    BidSectionID = bidsectionId
                }).ToList();
            }
        }

        /// <summary>
        /// 根据bidderId sectionId 获取投标文件信息
        /// 没有类型会去index为0的数据
        /// </summary>
        /// <param name="bidsectionId"></param>
        /// <param name="bidderId"></param>
        /// <param name="fileType"></param>
        /// <returns></returns>
        public List<AttachmentVM> GetBidderAttChapterFileList(string bidsectionId, string bidderId, int fileType)
        {
            // Returns every attachment of the file type for this bidder and section, unordered.
            string sql = $@"SELECT t2.* from tb_attachment t1 INNER JOIN tb_bidderattach t2 on t1.ID= t2.AttachMentID where t1.AttFileType=@FileType 
                            and t2.BidderID =@BidderID and t1.SectionSourceID=@BidSectionID";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<AttachmentVM>(sql.ToString(), new
                {
                    BidderID = bidderId,
                    FileType = fileType,
                    BidSectionID = bidsectionId
                }).ToList();
            }
        }

        #endregion

        #region 方法组

        /// <summary>
        /// 批量更新评审步骤
        /// </summary>
        /// <returns></returns>
        public bool UpdateStepList(List<EvalStepVM> lstStep)
        {
            #region sql
            StringBuilder sql = new StringBuilder();
            // Rewrites every listed column of each step, so a property left null on the view model
            // overwrites stored data with null.
            sql.Append(@"UPDATE tb_EvalStep SET EvalMethodID=@EvalMethodID,StepName=@StepName,StepType=@StepType,MeetType=@MeetType,StatisticsType=@StatisticsType,Score=@Score,SortNumber=@SortNumber,FieldID=@FieldID,HaveBond=@HaveBond,Remark=@Remark,Creator=@Creator,CreateTime=@CreateTime,Updator=@Updator,UpdateTime=@UpdateTime,EvalMethodType=@EvalMethodType,AllowInputScore=@AllowInputScore,AllowIncluded=@AllowIncluded,IsNegotiation=@IsNegotiation Where StepID=@StepID");
            #endregion

            bool result = false;
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    int rowsAffected = 0;
                    foreach (var item in lstStep)
                        rowsAffected += conn.Execute(sql.ToString(), item, trans);

                    // An entry whose StepID does not exist updates no row, which leaves the total
                    // short and rolls back the whole list; an empty list commits and returns true.
                    result = rowsAffected == lstStep.Count ? true : false;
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
        /// 获取响应评审报表和openBid报表的数据
        /// </summary>
        /// <param name="nodeID"></param>
        /// <param name="expertID"></param>
        /// <returns></returns>
        public BindDataDto GetMeetBindData(string nodeID, string expertID)
        {
            StringBuilder sql = new StringBuilder();
            BindDataDto vm = new BindDataDto();
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    try
                    {
                        sql.Clear();
                        sql.Append(@"select ID,IsPlay,BidSectionID,NodeName,EvalState,EvalStepID,StepType,IsEvalStep,UserDefinedEvalStepID,NoEvalModeType,SortNum,ReviewType,Creator,CreateTime,Updator,UpdateTime from tb_EvalNode  where ID=@id");
                        // When the node is missing, only nodeVM (null) is set on the returned
                        // object and the remaining lists stay unset.
                        vm.nodeVM = conn.Query<EvalNodeVM>(sql.ToString(), new { id = nodeID }, transaction: trans).FirstOrDefault();
                        if (vm.nodeVM == null)
                            return vm;
                        string stepId = vm.nodeVM.EvalStepID;

                        sql.Clear();
                        sql.Append(@"select ID,ExperterID,EvalState,BidSectionID,EvalNodeID,Creator,CreatTime,Updator,UpdateTime from tb_ExpertEvalNode  
                            where EvalNodeID=@nodeID and ExperterID=@experterID");
                        // The expert's own node record; null if this expert has none for the node.
                        vm.expertNodeVM = conn.Query<ExpertEvalNodeVM>(sql.ToString(), new { nodeID, experterID = expertID }, transaction: trans).FirstOrDefault();

                        sql.Clear();
                        if (dbHelper.dbType == DBType.MySql)
                        {
                            // t4 is the node of the current step and t3 the node of the step the
                            // bidder stopped at. A bidder shows when the current node's SortNum is
                            // at most t3's, or at most 100 when PassedStepId matches no node.
                            // Example: stopped at SortNum 3, shown on node 2 but not node 4; also
                            // required: signed and IsImportSuccess not 2.
                            sql.Append($@"select DISTINCT t1.* from tb_Bidder t1
                                    INNER JOIN tb_bidderrecord t2 on t1.ID=t2.BidderID
                                    LEFT JOIN tb_evalnode t3 on t3.EvalStepID=t2.PassedStepId 
                                    INNER JOIN tb_evalnode t4 on t4.EvalStepID=@stepID
                                    where t4.SortNum<=IFNULL(t3.SortNum,100) and t2.BidSectionID=@bidsection and t2.IsSign=1 and (t2.IsImportSuccess is null or t2.IsImportSuccess!=2)
                                    order by t2.SortNumber ");
                        }
                        else if (dbHelper.dbType == DBType.SqlServer)
                        {
                            // SQL Server rejects ORDER BY on a column missing from a DISTINCT
                            // select list, so t2.SortNumber is added here.
                            sql.Append($@"select DISTINCT t1.*, t2.SortNumber from tb_Bidder t1
                                    INNER JOIN tb_bidderrecord t2 on t1.ID=t2.BidderID
                                    LEFT JOIN tb_evalnode t3 on t3.EvalStepID=t2.PassedStepId 
                                    INNER JOIN tb_evalnode t4 on t4.EvalStepID=@stepID
                                    where t4.SortNum<=ISNULL(t3.SortNum,100) and t2.BidSectionID=@bidsection and t2.IsSign=1 and (t2.IsImportSuccess is null or t2.IsImportSuccess!=2)
                                    order by t2.SortNumber ");

                        }

                        vm.lstBidder = conn.Query<BidderVM>(sql.ToString(), new { bidsection = vm.nodeVM.BidSectionID, stepID = stepId }, transaction: trans).ToList();

                        sql.Clear();
                        // The left join keeps results whose outline item is missing, with ItemName
                        // then null.
                        sql.Append($@"SELECT t1.*,t2.Name as BidderName,t3.ItemName
                                    from tb_meetitemresult t1 inner JOIN tb_bidder t2 ON t1.Bidder=t2.ID
                                    LEFT JOIN tb_evalconformitem t3 ON t1.ItemID=t3.ID and t3.StepID = t1.StepID
                                    WHERE t1.StepID=@stepID AND t1.Experter=@expertID;");

                        vm.lstMeetResult = conn.Query<MeetItemResultVM>(sql.ToString(), new { stepID = stepId, expertID }, transaction: trans).ToList();
                        sql.Clear();
                        string sql1 = $@"SELECT MAX(b.level) from tb_evalconformitem b WHERE b.StepID =@id";
                        string sql2 = $@"select a.*,@MaxLevel as MaxLevel from tb_evalconformitem a
                                         where a.StepID=@id ORDER BY a.SortNumber,a.CreateTime ASC";

                        // Query<int?> lets the NULL from MAX over an empty step arrive as null,
                        // which the check below turns into 0.
                        int? MaxLevel = conn.Query<int?>(sql1.ToString(), new { id = stepId },
                            transaction: trans).FirstOrDefault();
                        if (!MaxLevel.HasValue)
                        {
                            MaxLevel = 0;
                        }
                        // Every item returned carries the step's deepest level in MaxLevel, as in
                        // GetListByStepID.
                        vm.lstMeetItem = conn.Query<EvalConformItemVM>(sql2.ToString(), new { id = stepId, MaxLevel }, transaction: trans).ToList();

                        sql.Clear();
                        sql.Append(@"select StepID,EvalMethodID,StepName,StepType,MeetType,StatisticsType,Score,SortNumber,FieldID,HaveBond,Remark,Creator,CreateTime,Updator,UpdateTime,EvalMethodType,AllowInputScore,AllowIncluded from tb_EvalStep  where StepID=@id");
                        vm.StepVM = conn.Query<EvalStepVM>(sql.ToString(), new { id = stepId }, transaction: trans).FirstOrDefault();

                        // All steps only read, yet run in one transaction; an exception rolls back
                        // and is rethrown to the caller.
                        trans.Commit();
                    }
                    catch (Exception)
                    {
                        trans.Rollback();
                        throw;
                    }
                }
            }
            return vm;
        }

        /// <summary>
        /// 获取技术分评分系统报表数据
        /// </summary>
        /// <param name="nodeID"></param>
        /// <param name="expertID"></param>
        /// <returns></returns>
        public BindDataDto GetTechnologyBindData(string nodeID, string expertID)
        {
            StringBuilder sql = new StringBuilder();
            BindDataDto vm = new BindDataDto();
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    try
                    {
                        sql.Clear();
                        sql.Append(@"select ID,IsPlay,BidSectionID,NodeName,EvalState,EvalStepID,StepType,IsEvalStep,UserDefinedEvalStepID,NoEvalModeType,SortNum,ReviewType,Creator,CreateTime,Updator,UpdateTime from tb_EvalNode  where ID=@id;");
                        vm.nodeVM = conn.Query<EvalNodeVM>(sql.ToString(), new { id = nodeID }, transaction: trans).FirstOrDefault();
                        if (vm.nodeVM == null)
                            return vm;
                        string stepId = vm.nodeVM.EvalStepID;

                        sql.Clear();
                        sql.Append(@"select ID,ExperterID,EvalState,BidSectionID,EvalNodeID,Creator,CreatTime,Updator,UpdateTime from tb_ExpertEvalNode  
                            where EvalNodeID=@nodeID and ExperterID=@experterID;");
                        vm.expertNodeVM = conn.Query<ExpertEvalNodeVM>(sql.ToString(), new { nodeID, experterID = expertID }, transaction: trans).FirstOrDefault();

                        sql.Clear();
                        // Inner joins drop results whose bidder or technology item is missing.
                        sql.Append($@"SELECT t1.*,t2.Name as BidderName,t3.ItemName from tb_technologyresult t1
                            inner JOIN tb_bidder t2 ON t1.Bidder=t2.ID
                            inner JOIN tb_technologyitem t3 ON t1.ItemID=t3.ID and t3.StepID = t1.StepID
                            WHERE t1.StepID=@stepID AND t1.Experter=@expertID;");

                        vm.lstResult = conn.Query<TechnologyResultVM>(sql.ToString(), new { stepID = stepId, expertID }, transaction: trans).ToList();

                        sql.Clear();
                        string sql1 = string.Empty;
                        if (dbHelper.dbType == DBType.MySql)
                        {
                            // Wrapping MAX in a scalar subquery makes the query return one row
                            // even for an empty step, and the null function turns that row's NULL
                            // into 0.
                            sql1 = $@"SELECT IFNULL((SELECT MAX(b.level) from tb_technologyitem b WHERE b.StepID =@id),0)";
                        }
                        else if (dbHelper.dbType == DBType.SqlServer)
                        {
                            sql1 = $@"SELECT ISNULL((SELECT MAX(b.level) from tb_technologyitem b WHERE b.StepID =@id),0)";
                        }

                        string sql2 = $@"select a.*,@MaxLevel as MaxLevel from tb_technologyitem a 
                                           WHERE a.StepID =@ID ORDER BY a.SortNumber,a.CreateTime ASC";

                        int? MaxLevel = conn.Query<int>(sql1.ToString(), new { id = stepId },
                            transaction: trans).FirstOrDefault();
                        if (!MaxLevel.HasValue)
                        {
                            MaxLevel = 0;
                        }

                        vm.lstItem = conn.Query<TechnologyItemVM>(sql2.ToString(),
                            new { ID = stepId, MaxLevel },
                            transaction: trans).ToList();

                        sql.Clear();
                        sql.Append(@"select StepID,EvalMethodID,StepName,StepType,MeetType,StatisticsType,Score,SortNumber,FieldID,HaveBond,Remark,Creator,CreateTime,Updator,UpdateTime,EvalMethodType,AllowInputScore,AllowIncluded from tb_EvalStep  where StepID=@id");
                        // Unlike GetMeetBindData, this also loads the evaluation method of the
                        // step.
                        vm.StepVM = conn.Query<EvalStepVM>(sql.ToString(), new { id = stepId }, transaction: trans).FirstOrDefault();

                        sql.Clear();
                        sql.Append(@"select a.* from tb_evalmethod a INNER JOIN tb_evalstep b
                                on a.ID = b.EvalMethodID  where b.StepID=@stepId;");
                        vm.evalMethodVM = conn.Query<EvalMethodVM>(sql.ToString(), new { stepId }, transaction: trans).FirstOrDefault();

                        sql.Clear();
                        if (dbHelper.dbType == DBType.MySql)
                        {
                            // Same visibility rule as in GetMeetBindData: a bidder appears until
                            // after the node of the step stored in its PassedStepId, and at every
                            // node with SortNum up to 100 when no such node exists.
                            sql.Append($@"select DISTINCT t1.* from tb_Bidder t1
                                    INNER JOIN tb_bidderrecord t2 on t1.ID=t2.BidderID
                                    LEFT JOIN tb_evalnode t3 on t3.EvalStepID=t2.PassedStepId 
                                    INNER JOIN tb_evalnode t4 on t4.EvalStepID=@stepID
                                    where t4.SortNum<=IFNULL(t3.SortNum,100) and t2.BidSectionID=@bidsection and t2.IsSign=1 and (t2.IsImportSuccess is null or t2.IsImportSuccess!=2)
                                    order by t2.SortNumber ");
                        }
                        else if (dbHelper.dbType == DBType.SqlServer)
                        {
                            sql.Append($@"select DISTINCT t1.*, t2.SortNumber from tb_Bidder t1
                                    INNER JOIN tb_bidderrecord t2 on t1.ID=t2.BidderID
                                    LEFT JOIN tb_evalnode t3 on t3.EvalStepID=t2.PassedStepId 
                                    INNER JOIN tb_evalnode t4 on t4.EvalStepID=@stepID
                                    where t4.SortNum<=ISNULL(t3.SortNum,100) and t2.BidSectionID=@bidsection and t2.IsSign=1 and (t2.IsImportSuccess is null or t2.IsImportSuccess!=2)
                                    order by t2.SortNumber ");

                        }

                        vm.lstBidder = conn.Query<BidderVM>(sql.ToString(), new { bidsection = vm.nodeVM.BidSectionID, stepID = stepId }, transaction: trans).ToList();
                        trans.Commit();
                    }
                    catch (Exception)
                    {
                        trans.Rollback();
                        throw;
                    }
                }
            }
            return vm;
        }


        /// <summary>
        /// 根据bidSectionID 获取FeildID相同的评标步骤信息
        /// </summary>
        /// <param name="sectionID"></param>
        /// <param name="fieldID"></param>
        /// <returns></returns>
        public List<EvalStepVM> GetEvalStepListByFieldID(string sectionID, string fieldID)
        {
            StringBuilder sql = new StringBuilder();
            string[] fieldIDs = null;
            // A value containing "(" is treated as a list. Example: " ('01','02') " is trimmed,
            // stripped of the brackets, split on commas and unquoted into the two values 01 and
            // 02. A null fieldID throws here.
            if (fieldID.Contains("("))
            {
                fieldIDs = fieldID.Trim().TrimStart('(').TrimEnd(')')
                    .Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(f => f.Trim().Trim('\'', '"').Trim())
                    .ToArray();
                // Dapper expands in @fieldIDs into one parameter per array element.
                sql.Append($@"select t2.StepID,t2.StepName,t2.StepType,t2.FieldID from tb_evalmethod t1
                                INNER JOIN tb_evalstep t2 on t1.ID=t2.EvalMethodID
                                where  t1.BidSectionID=@sectionID  and t2.FieldID in @fieldIDs");
            }
            else
            {
                sql.Append($@"select t2.StepID,t2.StepName,t2.StepType,t2.FieldID from tb_evalmethod t1
                                INNER JOIN tb_evalstep t2 on t1.ID=t2.EvalMethodID
                                where  t1.BidSectionID=@sectionID  and t2.FieldID=@fieldID ");
            }
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<EvalStepVM>(sql.ToString(), new { sectionID, fieldID, fieldIDs }).ToList();
            }
        }

        public List<Technology> GetPriceBindData(string sectionID)
        {
            StringBuilder strSql = new StringBuilder();
            List<Technology> lst = new List<Technology>();
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Price steps are those with StepType 2; left joins keep a step with no results as
                // one row with null result columns.
                strSql.Append($@"select t2.StepName,t3.* from tb_evalmethod t1
                                left join tb_evalstep t2 on t1.ID=t2.EvalMethodID
                                left join tb_evalbidresult t3 on t2.StepID=t3.StepID
                                where t1.BidSectionID =@BidSectionID and t2.StepType=2
                                order by t2.StepName,t3.Score desc");
                List<EvalBidResultVM> mlst = conn.Query<EvalBidResultVM>(strSql.ToString(), new { BidSectionID = sectionID }).ToList();
                List<string> lstName = new List<string>();
                // Collects distinct step names in first-seen order, which follows the StepName
                // ordering of the query.
                foreach (var item in mlst)
                {
                    if (lstName.Contains(item.StepName))
                        continue;
                    else
                        lstName.Add(item.StepName);
                }
                foreach (var item in lstName)
                {
                    Technology model = new Technology();
                    model.name = item;
                    // Scores arrive as text; an empty or null score becomes "0".
                    var lst1 = mlst.Where(a => a.StepName == item).Select(a => new pf()
                    {
                        id = a.BidderID,
                        score = string.IsNullOrEmpty(a.Score) ? "0" : a.Score
                    }).ToList();
                    // Drops rows with no bidder ID, so a price step without results yields an
                    // entry with an empty item list.
                    lst1 = lst1.Where(a => !string.IsNullOrEmpty(a.id)).ToList();
                    model.item.AddRange(lst1);
                    lst.Add(model);
                }
            }
            return lst;

        }
        /// <summary>
        ///  根据标段查询评审大纲列表
        /// </summary>
        /// <param name="bidID"></param>
        /// <returns></returns>
        public List<EvalConformItemVM> GetConformItemVMBySectionID(string bidID)
        {
            // Only items whose method belongs to the section are returned, across all steps,
            // ordered by SortNumber.
            string sql = $@"SELECT a.* from tb_evalconformitem a INNER JOIN tb_evalmethod b on a.EvalMethodID = b.ID WHERE b.BidSectionID=@sectionId ORDER BY a.SortNumber ";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<EvalConformItemVM>(sql.ToString(), new { sectionId = bidID }).ToList();
            }
        }

        /// <summary>
        /// 评审备注报表
        /// </summary>
        /// <param name="sectionId"></param>
        /// <returns></returns>
        public DataTable GetTechnologyresultRemark(string sectionId)
        {
            DataTable dt = new DataTable();
            //获取model
            string strSql = $@"select b.StepName ,f.ItemName,d.Name Experter,e.Name BidderName,f.MaxScore,a.Score ,a.Remark  from tb_technologyresult a
              left join tb_EvalStep b on a.StepID=b.StepID
              left join tb_evalmethod c on b.EvalMethodID=c.ID 
              left join tb_experter d on a.Experter=d.ID
              inner JOIN tb_bidder e ON a.Bidder=e.ID
              inner JOIN tb_technologyitem f ON a.ItemID=f.ID and f.StepID = a.StepID
               where COALESCE(a.Remark,'')!='' and c.BidSectionID=@sectionId order by b.StepName,f.ItemName,e.Name,d.Name";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                List<ExperterScoreRemarkModel> lst = conn.Query<ExperterScoreRemarkModel>(strSql.ToString(), new { sectionId = sectionId }).ToList();
                // Columns added by name only default to string type; row values are written into
                // these same seven names below.
                dt.Columns.Add("评标项");
                dt.Columns.Add("评审项");
                dt.Columns.Add("投标人");
                dt.Columns.Add("专家");
                dt.Columns.Add("满分");
                dt.Columns.Add("得分");
                dt.Columns.Add("扣分说明");
                // One table row per remark, in the step, item, bidder, expert order of the query.
                foreach (ExperterScoreRemarkModel item in lst)
                {
                    DataRow row = dt.NewRow();
                    row["评标项"] = item.StepName;
                    row["评审项"] = item.ItemName;
                    row["投标人"] = item.BidderName;
                    row["专家"] = item.Experter;
                    row["满分"] = item.MaxScore;
                    row["得分"] = item.Score;
                    row["扣分说明"] = item.Remark;
                    dt.Rows.Add(row);
                }
                return dt;
            }


        }
        #endregion
    }
}
