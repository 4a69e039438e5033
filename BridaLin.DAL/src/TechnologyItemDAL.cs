/*
 * Reads and writes rows of tb_TechnologyItem through Dapper, which fills each @-parameter from the
 * TechnologyItemModel property of the same name and maps result columns back the same way. Each
 * method opens its own connection from the shared DBHelper with the TENDERPHASEFILE option and
 * disposes it before returning, so no connection or transaction lasts beyond one call. Single-row
 * writes report success when at least one row is affected. The batch methods run all their
 * statements in one transaction and commit only when the summed row count equals the number of
 * inputs. Paging is handed to DBHelper.PageList with the table name and a fixed ID ascending
 * order.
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
    public class TechnologyItemDAL : ITechnologyItemDAL
    {
        /// <summary>
        /// Supplies connections and the paging query for every method in this class; it is created
        /// together with the DAL instance.
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();
        #region ====================增==========================================
        /// <summary>
        /// 增加一条数据
        /// <param name="model">TechnologyItemModel实体类</param>
        /// </summary>
        public bool Insert(TechnologyItemModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // The 22 columns and the @-parameters are listed in the same order, and each parameter
            // is filled from the model property of that name, so a column added here needs a
            // matching property on TechnologyItemModel.
            strSql.Append("INSERT INTO tb_TechnologyItem (ID,StepID,EvalID,ItemName,ItemParentID,SortNumber,MaxScore,MinScore,ScoreRange,ScoreRangeType,SummaryType,TechnologyType,Description,Level,IsCatalog,IsSubmit,Remark,Creator,CreateTime,Updator,UpdateTime,ChapterID) ");
            strSql.Append(" VALUES (@ID,@StepID,@EvalID,@ItemName,@ItemParentID,@SortNumber,@MaxScore,@MinScore,@ScoreRange,@ScoreRangeType,@SummaryType,@TechnologyType,@Description,@Level,@IsCatalog,@IsSubmit,@Remark,@Creator,@CreateTime,@Updator,@UpdateTime,@ChapterID) ");

            using (IDbConnection conn = dbHelper.OpenConnection(ConnOption.TENDERPHASEFILE))
            {
                // Execute returns the affected row count, so one inserted row gives 1 and the
                // method returns true; a database error is thrown to the caller, not turned into
                // false.
                return conn.Execute(strSql.ToString(), model) > 0 ? true : false;
            }
        }
        /// <summary>
        /// 批量增加一条数据
        /// <param name="list">TechnologyItemModel集合</param>
        /// </summary>
        public bool BatchInsert(List<TechnologyItemModel> list)
        {
            bool result = false;
            // Same column list as Insert, built once as a plain string so one SQL text is reused
            // for every model in the list.
            string sql = "INSERT INTO tb_TechnologyItem (ID,StepID,EvalID,ItemName,ItemParentID,SortNumber,MaxScore,MinScore,ScoreRange,ScoreRangeType,SummaryType,TechnologyType,Description,Level,IsCatalog,IsSubmit,Remark,Creator,CreateTime,Updator,UpdateTime,ChapterID) ";
            sql += " VALUES (@ID,@StepID,@EvalID,@ItemName,@ItemParentID,@SortNumber,@MaxScore,@MinScore,@ScoreRange,@ScoreRangeType,@SummaryType,@TechnologyType,@Description,@Level,@IsCatalog,@IsSubmit,@Remark,@Creator,@CreateTime,@Updator,@UpdateTime,@ChapterID) ";

            using (IDbConnection conn = dbHelper.OpenConnection(ConnOption.TENDERPHASEFILE))
            {
                // All inserts share this transaction, so the list is stored either whole or not at
                // all.
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    int count = 0;
                    foreach (var item in list)
                    {
                        count += conn.Execute(sql, item, trans);
                    }
                    // Each successful insert adds 1, so three models give 3 == 3 and the
                    // transaction commits; a row reporting 0 leaves the sum short, and every
                    // insert is rolled back. An empty list gives 0 == 0, commits with nothing
                    // written and returns true.
                    result = count == list.Count ? true : false;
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
        #endregion

        #region  ==================改==========================================

        /// <summary>
        /// 更新一条数据
        /// <param name="model">TechnologyItemModel实体类</param>
        /// </summary>
        public bool Update(TechnologyItemModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // Creator and CreateTime are not in the SET list, so an update keeps the values stored
            // at insert time; ID is both the match key and assigned to itself.
            strSql.Append(" UPDATE tb_TechnologyItem SET ID=@ID,StepID=@StepID,EvalID=@EvalID,ItemName=@ItemName,ItemParentID=@ItemParentID,SortNumber=@SortNumber,MaxScore=@MaxScore,MinScore=@MinScore,ScoreRange=@ScoreRange,ScoreRangeType=@ScoreRangeType,SummaryType=@SummaryType,TechnologyType=@TechnologyType,Description=@Description,Level=@Level,IsCatalog=@IsCatalog,IsSubmit=@IsSubmit,Remark=@Remark,Updator=@Updator,UpdateTime=@UpdateTime,ChapterID=@ChapterID Where ID=@ID");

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
            strSql.Append("delete from tb_TechnologyItem where ID=@id");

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
            string sql = "delete from tb_TechnologyItem where ID=@id";

            using (IDbConnection conn = dbHelper.OpenConnection(ConnOption.TENDERPHASEFILE))
            {
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    // Each ID deletes at most the rows whose ID equals it, and the sum is compared
                    // with the number of IDs below.
                    int count = 0;
                    foreach (string item in ids)
                    {
                        count += conn.Execute(sql, new { id = item }, trans);
                    }

                    // With ids {a, b, c} and c absent the sum is 2, not 3, so the deletes of a and
                    // b are rolled back too. A repeated ID also falls short, because its second
                    // delete affects 0 rows. An empty array commits and returns true.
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
        public TechnologyItemModel GetModel(Guid id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,StepID,EvalID,ItemName,ItemParentID,SortNumber,MaxScore,MinScore,ScoreRange,ScoreRangeType,SummaryType,TechnologyType,Description,Level,IsCatalog,IsSubmit,Remark,Creator,CreateTime,Updator,UpdateTime,ChapterID from tb_TechnologyItem ");
            strSql.Append(" where ID=@id");

            using (IDbConnection conn = dbHelper.OpenConnection(ConnOption.TENDERPHASEFILE))
            {
                // Returns null when no row matches; if several rows matched, only the first one is
                // kept.
                return conn.Query<TechnologyItemModel>(strSql.ToString(), new { id = id }).FirstOrDefault();
            }
        }
        #endregion

        #region ==============分页 =====================================
        /// <summary>
        /// 分页查询
        /// </summary>
        /// <param name="vm">TechnologyItemVM实体类,主要是PageIndex，PageSize和Search参数</param>
        /// <param name="total">返回值：总数据量</param>
        /// <returns>TechnologyItemModel实体类的集合</returns>
        public IEnumerable<TechnologyItemModel> PageList(TechnologyItemVM vm, ref int total)
        {
            // Only PageIndex and PageSize are taken from vm, with a fixed ID ascending order; the
            // total row count comes back through the ref parameter.
            PPModel pp = new PPModel()
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                Order = " ID ASC",
                TableName = "tb_TechnologyItem"
            };

            return dbHelper.PageList<TechnologyItemModel>(pp, ref total);
        }
        /// <summary>
        /// 分页查询
        /// </summary>
        /// <param name="vm">TechnologyItemVM实体类,主要是PageIndex，PageSize和Search参数</param>       
        /// <returns>TechnologyItemVM实体类的集合</returns>
        public IEnumerable<TechnologyItemVM> PageList(TechnologyItemVM vm)
        {
            // In this overload the count travels inside PPModel: vm.TotalNum goes in with the page
            // settings.
            PPModel pp = new PPModel()
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                TotalNum = vm.TotalNum,
                Order = " ID ASC",
                TableName = "tb_TechnologyItem"
            };

            IEnumerable<TechnologyItemVM> results = dbHelper.PageList<TechnologyItemVM>(pp);
            // Whatever DBHelper leaves in pp.TotalNum is copied back, so callers read the total
            // from the vm they passed in.
            vm.TotalNum = pp.TotalNum;
            return results;
        }
        #endregion
    }
}
