/*
 * Reads and writes rows of tb_evalitembind, which tie an evaluation item of a step to page ranges
 * in a bidder's file, using Dapper over connections from DBHelper. The single-row methods each
 * open their own connection and report success as "at least one row affected". The batch import
 * runs in one transaction: it finds a bid section's conformity and technical steps, clears the
 * bidder's rows for each step, then inserts one row per page range, copying the item name from the
 * item table. The two read methods return a step's deepest-level items, each carrying the bidder's
 * stored page ranges.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Dapper;
using Maticsoft.Common;
using Maticsoft.DBUtility;
using BridaLin.DB.Common.Utility;
using BridaLin.DB.Utility;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;


namespace BridaLin.DAL
{
public		 class EvalItemBindDAL : IEvalItemBindDAL
	{
		/// <summary>
		/// Shared helper: each method opens and disposes its own connection from it, and its dbType
		/// picks the SQL dialect in the batch import.
		/// </summary>
		private readonly Maticsoft.DBUtility.DBHelper dbHelper = new Maticsoft.DBUtility.DBHelper();

		public bool Insert(EvalItemBindModel model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into tb_evalitembind( ID, StepID, ItemID, Bidder, IsBind, BindPageNum, Creator, CreateTime )");
			// Dapper binds each @name to the same-named property of model, so ID must already be
			// set by the caller; nothing here generates it.
			strSql.Append(" values (@ID, @StepID, @ItemID, @Bidder, @IsBind, @BindPageNum, @Creator, @CreateTime);");
			using (IDbConnection conn = dbHelper.OpenConnection()) {
				return conn.Execute(strSql.ToString(), model) > 0;
			}
		}

		public bool Update(EvalItemBindModel model)
		{
			StringBuilder strSql=new StringBuilder();
			// Every column, ID included, is rewritten from model; the row is found by ID, so an
			// unknown ID affects zero rows and the method returns false.
			strSql.Append("update tb_evalitembind set ID = @ID , StepID = @StepID , ItemID = @ItemID , Bidder = @Bidder , IsBind = @IsBind , BindPageNum = @BindPageNum , Creator = @Creator , CreateTime = @CreateTime \t");
			strSql.Append("where ID=@ID  ;");
			using (IDbConnection conn = dbHelper.OpenConnection()) {
				return conn.Execute(strSql.ToString(), model) > 0;
			}
		}

		public bool Delete(string ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// Returns false when no row has this ID.
			strSql.Append("delete from tb_evalitembind where ID=@ID ");
			using (IDbConnection conn = dbHelper.OpenConnection()) {
			return conn.Execute(strSql.ToString(), new { ID = ID }) > 0;
			}
		}


		public EvalItemBindModel GetModel(string ID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID, StepID, ItemID, Bidder, IsBind, BindPageNum, Creator, CreateTime  ");
			strSql.Append("  from tb_evalitembind  where ID=@ID ");
			using (IDbConnection conn = dbHelper.OpenConnection()) {
				// FirstOrDefault yields null when no row matches the ID.
				return conn.Query<EvalItemBindModel>(strSql.ToString(), new { ID = ID }).FirstOrDefault();
			}
		}

        /// <summary>
        /// 批量插入
        /// </summary>
        /// <returns></returns>
        public bool BatchInsertEvalItemBind(ImportEvalItemBind model)
        {
            // Only step types 1 and 2 of the bid section's evaluation method are fetched, in
            // sortnumber order, which is the order the loop below processes them.
            string strStepSql = @"select t2.stepid, t2.stepname, t2.steptype from tb_evalmethod t1 INNER JOIN tb_evalstep t2 on t1.id = t2.evalmethodid
                                    where t1.bidsectionid = @BidSectionID and (steptype =1 or steptype=2) order by sortnumber ;";
            // Removing the bidder's existing rows per step makes a re-import replace earlier
            // bindings rather than add duplicates.
            string strDelSql = "delete from tb_evalitembind where stepid = @StepID and BidderID=@BidderID;";
            
            using (System.Data.IDbConnection conn = dbHelper.OpenConnection())
            {
                string strConform = string.Empty;
                string strTech = string.Empty;
                string strUpdate = string.Empty;
                if (dbHelper.dbType == DBType.MySql)
                {
                    // INSERT ... SELECT takes StepID and ItemName from the matching conformity
                    // item; if no item has both this StepID and ID, nothing is inserted and
                    // Execute returns 0.
                    strConform = @"insert into tb_evalitembind(ID, StepID, ItemID, ItemName, BidderID, BindFileName, BindFileType, PageFrom, PageTo, Creator, CreateTime)
                            select uuid(), StepID, ID as ItemID, ItemName, @BidderID, @BindFileName, @BindFileType, @PageFrom, @PageTo, @Creator, now()
                            from tb_evalconformitem where stepid = @StepID and ID = @ID;";
                    strTech = @"insert into tb_evalitembind(ID, StepID, ItemID, ItemName, BidderID, BindFileName, BindFileType, PageFrom, PageTo, Creator, CreateTime)
                            select uuid(), StepID, ID as ItemID, ItemName, @BidderID, @BindFileName, @BindFileType, @PageFrom, @PageTo, @Creator, now()
                            from tb_technologyitem where stepid = @StepID and ID = @ID;";
                    strUpdate = @"update tb_evalitembind set IsBind=@IsBind , BindPageNum =@BindPageNum , BindFileName=@BindFileName, BindFileType= @BindFileType, Creator = @Creator , CreateTime = now() where stepid = @stepID and ItemID = @ItemID and BidderID = @BidderID;";
                }
                else if (dbHelper.dbType == DBType.MSSql)
                {
                    strConform = @"insert into tb_evalitembind(ID, StepID, ItemID, ItemName, BidderID, BindFileName, BindFileType, PageFrom, PageTo, Creator, CreateTime)
                            select newid(), StepID, ID as ItemID, ItemName, @BidderID, @BindFileName, @BindFileType, @PageFrom, @PageTo, @Creator, getdate()
                            from tb_evalconformitem where stepid = @StepID and ID = @ID;";
                    strTech = @"insert into tb_evalitembind(ID, StepID, ItemID, ItemName, BidderID, BindFileName, BindFileType, PageFrom, PageTo, Creator, CreateTime)
                            select newid(), StepID, ID as ItemID, ItemName, @BidderID, @BindFileName, @BindFileType, @PageFrom, @PageTo, @Creator, getdate()
                            from tb_technologyitem where stepid = @StepID and ID = @ID;";
                }

                // The deletes and inserts share this transaction, so they are committed or undone
                // together.
                System.Data.IDbTransaction trans = conn.BeginTransaction();

                try
                {
                    // Decides commit or rollback; it is set by every delete and insert below.
                    bool result = false;
                    List<EvalStepModel> stepLst = conn.Query<EvalStepModel>(strStepSql, new { BidSectionID = model.BidSectionID }, trans).ToList();
                    foreach (EvalStepModel step in stepLst)
                    {
                        // Execute runs before the || is tested, so the delete always happens;
                        // result stays true once any earlier statement succeeded.
                        result = conn.Execute(strDelSql, new { StepID = step.StepID, BidderID = model.BidderID }, trans) > 0 || result;
                        if (step.StepType == 1)//响应性评审
                        {
                            // Only items whose StepID equals this step are inserted; items for
                            // other steps wait for their own step in the loop.
                            model.lstEvalItem.Where(item => (item.StepID == step.StepID)).ToList().ForEach(e =>
                            { 
                                // One row is written per page range; an item with an empty
                                // lstBindPages gets no row. Creator is filled with the bidder ID.
                                e.lstBindPages.ForEach(pages=>{
                                // Unlike the delete, each insert assigns result outright, so after
                                // a step's inserts it holds the outcome of the last one. Example:
                                // step 1 deletes nothing (false), then two inserts succeed (true);
                                // step 2 deletes nothing, giving 0>0 || true = true, so the batch
                                // commits.
                                result = conn.Execute(strConform, new { StepID = step.StepID, ID = e.ItemID, BidderID = model.BidderID, BindFileName = e.BindFileName, BindFileType = e.BindFileType, PageFrom = pages.PageFrom, PageTo = pages.PageTo ,Creator=model.BidderID }, trans) > 0;
                            }); });
                        }
                        if (step.StepType == 2)//技术规格书评审
                        {
                          model.lstEvalItem.Where(item => (item.StepID == step.StepID)).ToList().ForEach(e =>
                            {
                                e.lstBindPages.ForEach(pages => {
                                result = conn.Execute(strTech, new { StepID = step.StepID, ID = e.ItemID, BidderID = model.BidderID, BindFileName = e.BindFileName, BindFileType = e.BindFileType, PageFrom = pages.PageFrom, PageTo = pages.PageTo, Creator = model.BidderID }, trans) > 0;
                            }); });
                        }
                    }

                    // When result is false, the rollback also restores the rows removed by the
                    // deletes.
                    if (result)
                    {
                        trans.Commit();
                    }
                    else
                    {
                        trans.Rollback();
                    }
                    return result;
                }
                catch (Exception)
                {
                    // Any exception rolls back all work and is reported only as false; the
                    // exception itself is not passed on.
                    trans.Rollback();
                    return false;
                }
            }
        }

        public bool UpdateEvalItemBind(EvalItemBindModel model)
        {
            return true;
        }

        /// <summary>
        /// 根据供应商ID获取项已关联的页码
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public List<EvalConformItemModel> GetConformEvalItemBind(EvalConformItemModel model)
        {
            StringBuilder maxSql = new StringBuilder();
            StringBuilder strSql = new StringBuilder();
            StringBuilder strConformItem = new StringBuilder();
            //获取最大级别
            maxSql.Append("SELECT MAX(b.level) from tb_evalconformitem b WHERE b.StepID =@id");
            strSql.Append("select StepID, ItemID, BidderID, PageFrom, PageTo from tb_evalitembind where StepID = @StepID and BidderID = @BidderID; ");
            // The bidder's bound pages for the step are read in one query and matched to items in
            // memory below.
            strConformItem.Append(@"select t1.* from tb_evalconformitem t1 where t1.stepid = @StepID and t1.Level = @MaxLevel;");//只取最末级的项
            using (IDbConnection conn = dbHelper.OpenConnection())
            {

                int? maxlevel = (conn.Query<int?>(maxSql.ToString(), new { id = model.StepID })).FirstOrDefault();
                // With no items the level becomes 0, so the item query finds level-0 rows only and
                // normally returns an empty list.
                if (maxlevel == null) { maxlevel = 0; }
                List<EvalItemBindPageModel> lstEvalItemBindPages = conn.Query<EvalItemBindPageModel>(strSql.ToString(), new { StepID = model.StepID,BidderID=model.BidderID }).ToList();
                // Only items at the deepest level are returned; parent items of the tree are left
                // out.
                List<EvalConformItemModel> lstItems = conn.Query<EvalConformItemModel>(strConformItem.ToString(), new {StepID = model.StepID,MaxLevel=maxlevel}).ToList();
                lstItems.ForEach(p => {
                    List<BindPagePointModel> lstModel = new List<BindPagePointModel>();
                    // Bindings are matched on ItemID == item ID. Example: bindings (A, 1–3), (A,
                    // 7–9), (B, 4–4) give item A two ranges, B one, and any other item an empty
                    // list rather than null.
                    lstEvalItemBindPages.Where(item => (item.ItemID == p.ID)).ToList().ForEach(bind => { BindPagePointModel m = new BindPagePointModel(); m.PageFrom = bind.PageFrom; m.PageTo = bind.PageTo; lstModel.Add(m); });
                    p.lstBindPageNum = lstModel;
                    // BidderID and BindFileName come from the request model, not from the stored
                    // rows, and are set on every returned item.
                    p.BidderID = model.BidderID;
                    p.BindFileName = model.BindFileName;
                });
                return lstItems;
            }

        }

        /// <summary>
        /// 技术评审项
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public List<TechnologyItemModel> GetEvalTechologyItemList(TechnologyItemModel model)
        {
            // Mirrors the conformity read above, but against tb_technologyitem: it finds that
            // step's deepest level, loads the bidder's bound pages for the step, and attaches them
            // to each deepest-level item.
            StringBuilder maxSql = new StringBuilder();
            StringBuilder strSql = new StringBuilder();
            StringBuilder strTechItem = new StringBuilder();
            //获取最大级别
            maxSql.Append("SELECT MAX(b.level) from tb_technologyitem b WHERE b.StepID =@id");
            strSql.Append("select StepID, ItemID, BidderID, PageFrom, PageTo from tb_evalitembind where StepID = @StepID and BidderID = @BidderID; ");
            strTechItem.Append(@"select t1.* from tb_technologyitem t1 where t1.stepid = @StepID and t1.Level = @MaxLevel;");//只取最末级的项
            using (IDbConnection conn = dbHelper.OpenConnection())
            {

                int? maxlevel = (conn.Query<int?>(maxSql.ToString(), new { id = model.StepID })).FirstOrDefault();
                // A step with no technical items gives a null maximum, replaced by 0 so the item
                // query still runs.
                if (maxlevel == null) { maxlevel = 0; }
                List<EvalItemBindPageModel> lstEvalItemBindPages = conn.Query<EvalItemBindPageModel>(strSql.ToString(), new { StepID = model.StepID, BidderID = model.BidderID }).ToList();
                List<TechnologyItemModel> lstItems = conn.Query<TechnologyItemModel>(strTechItem.ToString(), new { StepID = model.StepID, MaxLevel = maxlevel }).ToList();
                lstItems.ForEach(p =>
                {
                    List<BindPagePointModel> lstModel = new List<BindPagePointModel>();
                    // Each item receives a new list, empty when the bidder has no binding for it,
                    // holding copies of only the page bounds.
                    lstEvalItemBindPages.Where(item => (item.ItemID == p.ID)).ToList().ForEach(bind => { BindPagePointModel m = new BindPagePointModel(); m.PageFrom = bind.PageFrom; m.PageTo = bind.PageTo; lstModel.Add(m); });
                    p.lstBindPageNum = lstModel;
                    p.BidderID = model.BidderID;
                    // Request values are copied onto every item, so all of them show the same file
                    // name whatever file each binding row recorded.
                    p.BindFileName = model.BindFileName;
                });
                return lstItems;
            }
        }
	}
}
