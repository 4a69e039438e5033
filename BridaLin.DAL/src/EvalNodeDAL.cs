/*
 * Reads and writes evaluation nodes in tb_EvalNode and the related expert-node, expert-record,
 * step-result and meeting-item-result tables for one bid section, using Dapper over connections
 * opened from one DBHelper instance. Each method opens and disposes its own connection, so the
 * helper is the only state shared between calls. Multi-statement work, such as bulk updates and
 * deletes, configuration saves, moving back a node, seeding default meeting results and assembling
 * the summary read, runs in a transaction. That transaction is rolled back on an exception or, in
 * the count-checking methods, when the affected-row total differs from the input count. Several
 * methods branch on dbHelper.dbType to choose UUID()/now()/IFNULL for MySQL or
 * newid()/getdate()/ISNULL for SQL Server.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BridaLin.Model;
using BridaLin.ViewModel;
using BridaLin.Log.Utility;
using System.Data;
using Dapper;
using BridaLin.DB.Utility;
using BridaLin.DB.Common.Utility;
using BridaLin.QueryDTO;

namespace BridaLin.DAL
{
    /// <summary>
    /// Data access for evaluation nodes, implementing IEvalNodeDAL; no method depends on a call to
    /// another method of this class having happened first.
    /// </summary>
    public class EvalNodeDAL : BridaLin.IDAL.IEvalNodeDAL
    {
        #region BaseMethod
        /// <summary>
        /// Shared helper that supplies OpenConnection, the dbType used to pick SQL dialects, and
        /// the PageList used by both paging methods.
        /// </summary>
        private readonly Maticsoft.DBUtility.DBHelper dbHelper = new Maticsoft.DBUtility.DBHelper();
        /// <summary>
        /// 添加一条数据
        /// </summary>
        /// <param name="model"></param>
        public bool Insert(BridaLin.Model.EvalNodeModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // Dapper binds each @name in the statement to the EvalNodeModel property of the same
            // name, so the model must carry every listed column, including the ID chosen by the
            // caller.
            strSql.Append("INSERT INTO tb_EvalNode (IsPlay,ID,BidSectionID,NodeName,EvalState,EvalStepID,StepType,IsEvalStep,UserDefinedEvalStepID,NoEvalModeType,SortNum,ReviewType,Creator,CreateTime,Updator,UpdateTime) VALUES (@IsPlay,@ID,@BidSectionID,@NodeName,@EvalState,@EvalStepID,@StepType,@IsEvalStep,@UserDefinedEvalStepID,@NoEvalModeType,@SortNum,@ReviewType,@Creator,@CreateTime,@Updator,@UpdateTime)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Returns true when at least one row was inserted; a database error such as a
                // duplicate key propagates as an exception instead of a false result.
                int cnt = conn.Execute(strSql.ToString(), model);
                return cnt > 0;
            }

        }


        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="model"></param>
        public bool Update(BridaLin.Model.EvalNodeModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // ID is both set and used in the WHERE clause, so it is written back unchanged; the
            // update touches every column, and null properties overwrite stored values.
            strSql.Append("UPDATE tb_EvalNode SET IsPlay=@IsPlay,ID=@ID,BidSectionID=@BidSectionID,NodeName=@NodeName,EvalState=@EvalState,EvalStepID=@EvalStepID,StepType=@StepType,IsEvalStep=@IsEvalStep,UserDefinedEvalStepID=@UserDefinedEvalStepID,NoEvalModeType=@NoEvalModeType,SortNum=@SortNum,ReviewType=@ReviewType,Creator=@Creator,CreateTime=@CreateTime,Updator=@Updator,UpdateTime=@UpdateTime Where ID=@ID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int cnt = conn.Execute(strSql.ToString(), model);
                // False means no row has that ID.
                return cnt > 0;
            }
        }

        /// <summary>
        /// Updates every model in one transaction and commits only when each statement affected
        /// exactly one row in total. For example, with three models where one ID matches nothing, i
        /// ends at 2, which is not 3, so all three updates roll back and false is returned. An
        /// empty list gives 0 == 0 and commits.
        /// </summary>
        public bool UpdateList(List<EvalNodeModel> lstmodel)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("UPDATE tb_EvalNode SET IsPlay=@IsPlay,ID=@ID,BidSectionID=@BidSectionID,NodeName=@NodeName,EvalState=@EvalState,EvalStepID=@EvalStepID,StepType=@StepType,IsEvalStep=@IsEvalStep,UserDefinedEvalStepID=@UserDefinedEvalStepID,NoEvalModeType=@NoEvalModeType,SortNum=@SortNum,ReviewType=@ReviewType,Creator=@Creator,CreateTime=@CreateTime,Updator=@Updator,UpdateTime=@UpdateTime Where ID=@ID");
            bool success = false;
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction transaction = conn.BeginTransaction())
                {
                    int i = 0;
                    foreach (var item in lstmodel)
                    {
                        i = i + conn.Execute(strSql.ToString(), item, transaction);
                    }
                    // Compares total affected rows with the list size, so a row count that differs
                    // in either direction leads to a rollback.
                    success = i == lstmodel.Count ? true : false;
                    if (success)
                        transaction.Commit();
                    else
                        transaction.Rollback();
                    // The connection is closed after commit or rollback and before the using
                    // blocks dispose the transaction and the connection.
                    conn.Close();
                }

                return success;
            }
        }

        /// <summary>
        /// 根据ID删除表格
        /// </summary>
        /// <param name="id"></param>
        public bool Delete(Guid id)
        {
            StringBuilder strSql = new StringBuilder();
            // Deletes a single node; the Guid is passed as its string form, so the ID column is
            // matched as text.
            strSql.Append("delete from tb_EvalNode where ID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Returns false when no row had that ID.
                int cnt = conn.Execute(strSql.ToString(), new { id = id.ToString() } );
                return cnt > 0;
            }
        }


        /// <summary>
        /// 根据多个ID删除表格
        /// </summary>
        /// <param name="ids"></param>
        public bool MultiDelete(string[] ids)
        {
            // Deletes all the given IDs as one transaction: if any ID deletes nothing, the total
            // stays below ids.Length and every delete is rolled back. For example, ids of length 4
            // with one unknown ID give i = 3, so nothing is removed and false is returned.
            bool success = false;
            string deleteSql = "delete from tb_EvalNode where ID=@id";

            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction transaction = conn.BeginTransaction())
                {
                    int i = 0;
                    foreach (var item in ids)
                    {
                        i = i + conn.Execute(deleteSql, new { id = item }, transaction);
                    }
                    success = i == ids.Length ? true : false;
                    if (success)
                        transaction.Commit();
                    else
                        transaction.Rollback();
                    // Closing happens after the commit or rollback, before the using blocks
                    // dispose the objects.
                    conn.Close();
                }
                return success;
            }
        }

        /// <summary>
        /// Writes one tb_StepResult row per bidder and expert for a technical step, holding the sum
        /// of that expert's scores for that bidder. Only bidders that RecordDAL reports as passing
        /// are included. Returns "Y" when rows were inserted and "N" when there are no passing
        /// bidders or the insert wrote nothing.
        /// </summary>
        public string TechnologySummary(string stepID, string BidsectionID)
        {
            StringBuilder strSql = new StringBuilder();
            RecordDAL recordDAL = new RecordDAL();
            // The arguments are passed as section then step, matching the parameter order of
            // GetPassBidderByStepID.
            List<BidderRecordVM> bidders = recordDAL.GetPassBidderByStepID(BidsectionID, stepID);
            List<string> bidderIds = bidders.Select(x => x.BidderID).ToList();
            string flag;
            // With no passing bidders the insert is skipped entirely, which also avoids handing
            // Dapper an empty list for the IN clause.
            if (bidders.Count == 0)
            {
                flag = "N";
            }
            else
            {
                using (IDbConnection conn = dbHelper.OpenConnection())
                {


                    if (dbHelper.dbType == DB.Utility.DBType.MySql)
                    {
                        // Groups technology results by bidder, step and expert and sums Score. The
                        // join to tb_experterrecord limits rows to experts of this bid section,
                        // and the inner join to tb_technologyitem drops scores whose item no
                        // longer exists. StepType is fixed at 2 and IsPass is left null.
                        strSql.Append(@"Insert into tb_StepResult(ID,StepID,StepType,Bidder,Experter,IsPass,SumScore)
                               select UUID() as ID,a.StepID,2 as StepType, a.Bidder,a.Experter,null as IsPass,sum(a.Score) as SumScore 
								   from tb_technologyresult a inner join tb_experterrecord b on a.Experter=b.ExperterID 
                                    inner join tb_technologyitem t on a.ItemID = t.ID
                                    where a.StepID=@stepId and b.BidSectionID=@bidSection and a.Bidder in @bidderIds  
								   GROUP BY a.Bidder,a.StepID,a.Experter ");
                    }
                    else if (dbHelper.dbType == DB.Utility.DBType.SqlServer)
                    {
                        // Same statement for SQL Server, differing only in using newid() for the
                        // row ID.
                        strSql.Append(@"Insert into tb_StepResult(ID,StepID,StepType,Bidder,Experter,IsPass,SumScore)
                               select newid() as ID,a.StepID,2 as StepType, a.Bidder,a.Experter,null as IsPass,sum(a.Score) as SumScore 
								   from tb_technologyresult a inner join tb_experterrecord b on a.Experter=b.ExperterID 
                                    inner join tb_technologyitem t on a.ItemID = t.ID
                                    where a.StepID=@stepId and b.BidSectionID=@bidSection and a.Bidder in @bidderIds  
								   GROUP BY a.Bidder,a.StepID,a.Experter ");
                    }

                    // Dapper expands the bidderIds list into the IN (...) clause, and the
                    // affected-row count decides the flag. For example, 2 bidders scored by 3
                    // experts insert 6 rows and give "Y".
                    flag = (conn.Execute(strSql.ToString(), new
                    {
                        stepId = stepID,
                        bidSection = BidsectionID,
                        bidderIds = bidderIds
                    }) > 0) ? "Y" : "N";
                }
            }
            return flag;
        }

        /// <summary>
        /// Sets the evaluation state of every expert record in the bid section except those whose
        /// state is already 2. Returns "Y" if any row changed and "N" otherwise.
        /// </summary>
        public string UpdateListState(string bidID, int state)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update  tb_experterrecord set EvalState=@state where EvalState!=2 and BidSectionID=@bidID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // The name @state is a verbatim C# identifier, so the anonymous property is named
                // state and binds to @state. The int is sent as its string form.
                bool _flag = conn.Execute(strSql.ToString(), new { bidID = bidID, @state = state.ToString() }) > 0 ? true : false;
                return _flag == true ? "Y" : "N";
            }
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        /// <param name="id"></param>
        public BridaLin.Model.EvalNodeModel GetModel(Guid id)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns the node with this ID, or null through FirstOrDefault when none exists.
            strSql.Append("select ID,IsPlay,BidSectionID,NodeName,EvalState,EvalStepID,StepType,IsEvalStep,UserDefinedEvalStepID,NoEvalModeType,SortNum,ReviewType,Creator,CreateTime,Updator,UpdateTime from tb_EvalNode  where ID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<BridaLin.Model.EvalNodeModel>(strSql.ToString(), new { id = id }).FirstOrDefault();
            }
        }

        /// <summary>
        /// Finds the node this expert is currently working on in the bid section. It is the
        /// expert-node row in state 2 or 3 whose node has the lowest SortNum, and only if the
        /// expert's record is signed. Because the WHERE clause filters on t3.IsSign, rows without a
        /// matching expert record are excluded despite the left join. Returns null when no row
        /// qualifies.
        /// </summary>
        public ExpertEvalNodeVM GetCurrentNode(string bidID, string expertID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"select t1.* from tb_expertevalnode t1 
                            left join tb_evalnode t2 on t1.EvalNodeID=t2.ID
                            left join tb_experterrecord t3 on t1.ExperterID=t3.ExperterID
                            where t3.IsSign=1  and (t1.EvalState=2 or t1.EvalState=3) and t1.BidSectionID=@bidID and t1.ExperterID=@expertID
                            ORDER BY t2.SortNum;");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<ExpertEvalNodeVM>(strSql.ToString(), new { bidID = bidID, expertID = expertID }).FirstOrDefault();
            }
        }





        public EvalNodeVM GetVMByStepID(string stepID)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns the first node bound to this evaluation step, or null; the row order is not
            // specified when several nodes share the step.
            strSql.Append(@"select * from tb_evalnode where EvalStepID=@stepID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<EvalNodeVM>(strSql.ToString(), new { stepID = stepID }).FirstOrDefault();
            }
        }

        /// <summary>
        /// Looks up the node at a given SortNum position within a bid section, for example the next
        /// node after the current one. Returns null when no node has that position.
        /// </summary>
        public EvalNodeModel GetVM(string bidID, int sortNum)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"select ID,BidSectionID,NodeName,IsPlay,EvalState,EvalStepID,StepType,IsEvalStep,UserDefinedEvalStepID,NoEvalModeType,SortNum,ReviewType,Creator,CreateTime,Updator,UpdateTime from tb_EvalNode  
                            where BidSectionID=@bidId and SortNum=@sortNext");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<EvalNodeModel>(strSql.ToString(), new { bidId = bidID, sortNext = sortNum }).FirstOrDefault();
            }
        }
        /// <summary>
        /// 用会标参数的时候默认初始化会对应投标人信息和结果信息
        /// </summary>
        /// <param name="bidsectionID"></param>
        /// <param name="stepID"></param>
        /// <returns></returns>
        public bool InsertDefaultMeetValue(string bidsectionID, string stepID)
        {
            StringBuilder strSql = new StringBuilder(300);


            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // This transaction is not wrapped in a using block; the commit in the try and the
                // rollback in the catch are its only ending paths.
                var transaction = conn.BeginTransaction();
                try
                {
                    strSql.Clear();
                    strSql.Append(@"SELECT t1.*,t2.Name as BidderName,t3.ItemName from tb_meetitemresult t1
                                    inner JOIN tb_bidder t2 ON t1.Bidder=t2.ID
                                    LEFT JOIN tb_evalconformitem t3 ON t1.ItemID=t3.ID 
                                    WHERE t1.StepID=@stepID ");
                    // Snapshot of the existing results for the step. Every later "already has
                    // results" check uses this list, not the rows inserted in this call.
                    List<MeetItemResultVM> meetResult = conn.Query<MeetItemResultVM>(strSql.ToString(), new { stepID = stepID }, transaction).ToList();
                    strSql.Clear();
                    // This query text picks signed bidders of the section that have not failed
                    // (IsPass != 0) and whose import state is not 2, ordered by SortNumber. It is
                    // only executed in the else branch, because the if branch clears the builder
                    // first.
                    strSql.Append(@"select t1.* from tb_Bidder t1
                                    Inner join tb_bidderRecord t2 on t1.ID=t2.BidderID
                                    where t2.BidSectionID=@bidsection and t2.IsPass!=0 and t2.IsSign=1 and (t2.IsImportSuccess is null or t2.IsImportSuccess!=2)
                                     order by t2.SortNumber ");


                    // No existing results: seed the full cross product.
                    if (meetResult == null || meetResult.Count == 0)
                    {
                        strSql.Clear();
                        if (dbHelper.dbType == DBType.MySql)
                        {
                            // Inserts one row per non-catalog conformity item of the step, per
                            // bidder record with no PassedStepId, and per expert record of the
                            // section. For example, 3 items, 2 bidders and 4 experts give 3 × 2 ×
                            // 4 = 24 rows. Creator is left empty and CreateTime is the server
                            // time.
                            strSql.Append(@"insert into tb_MeetItemResult (ID,StepID,ItemID,Bidder,Experter,IsPass,Remark,Creator,CreateTime)
                                        select UUID() as ID, t3.StepID,t4.ID ItemID,t5.BidderID as Bidder,t6.ExperterID,1,'','',now()
                                        from tb_bidsection t1
                                        inner join tb_evalmethod t2 on t1.BidSectionID=t2.BidSectionID
                                        inner join tb_evalstep t3 on t2.ID=t3.EvalMethodID
                                        inner join tb_EvalConformItem t4 on t3.StepID=t4.StepID 
                                        inner join tb_bidderrecord t5 on t1.BidSectionID=t5.BidSectionID   and (t5.PassedStepId is null or t5.PassedStepId='')
                                        inner join tb_experterRecord t6 on t1.BidSectionID=t6.BidSectionID
                                        where t1.BidSectionID=@bidID and t3.StepID=@stepID and t4.IsCatalog=0 ");
                        }
                        else if (dbHelper.dbType == DBType.SqlServer)
                        {
                            // SQL Server form of the same insert, using newid() and getdate().
                            strSql.Append(@"insert into tb_MeetItemResult (ID,StepID,ItemID,Bidder,Experter,IsPass,Remark,Creator,CreateTime)
                                        select newid() as ID, t3.StepID,t4.ID ItemID,t5.BidderID as Bidder,t6.ExperterID,1,'','',getdate()
                                        from tb_bidsection t1
                                        inner join tb_evalmethod t2 on t1.BidSectionID=t2.BidSectionID
                                        inner join tb_evalstep t3 on t2.ID=t3.EvalMethodID
                                        inner join tb_EvalConformItem t4 on t3.StepID=t4.StepID 
                                        inner join tb_bidderrecord t5 on t1.BidSectionID=t5.BidSectionID   and (t5.PassedStepId is null or t5.PassedStepId='')
                                        inner join tb_experterRecord t6 on t1.BidSectionID=t6.BidSectionID
                                        where t1.BidSectionID=@bidID and t3.StepID=@stepID and t4.IsCatalog=0 ");
                        }

                        // Executed inside the transaction, so a failure here is caught and rolls
                        // back.
                        conn.Execute(strSql.ToString(), new { bidID = bidsectionID, stepID = stepID }, transaction);
                    }
                    else
                    {
                        // Existing results: find qualifying bidders who do not yet appear in any
                        // result row for the step.
                        List<BidderVM> bidderVMs = conn.Query<BidderVM>(strSql.ToString(), new { bidsection = bidsectionID }, transaction).ToList();
                        foreach (var bidderVM in bidderVMs)
                        {
                            // A bidder counts as covered if at least one result row names it,
                            // regardless of which item or expert that row has.
                            MeetItemResultVM _rms = meetResult.Where(a => a.Bidder == bidderVM.ID).FirstOrDefault();
                            if (_rms == null)
                            {
                                strSql.Clear();
                                if (dbHelper.dbType == DBType.MySql)
                                {
                                    // Adds rows for this bidder only, across every non-catalog
                                    // item of the step and every expert record of the section. For
                                    // example, 3 items and 4 experts add 12 rows for the bidder.
                                    strSql.Append(@"insert into tb_MeetItemResult (ID,StepID,ItemID,Bidder,Experter,IsPass,Remark,Creator,CreateTime,Updator,UpdateTime)
                                                select UUID() as ID, t3.StepID,t4.ID ItemID,@BidderID as Bidder,t5.ExperterID,1,'',@creator,now(),null,null
                                                from tb_bidsection t1
                                                inner join tb_evalmethod t2 on t1.BidSectionID=t2.BidSectionID
                                                inner join tb_evalstep t3 on t2.ID=t3.EvalMethodID
                                                inner join tb_EvalConformItem t4 on t3.StepID=t4.StepID  
                                                inner join tb_experterRecord t5 on t1.BidSectionID=t5.BidSectionID
                                                where t1.BidSectionID=@bidID and t3.StepID=@stepID and t4.IsCatalog=0 ");
                                }
                                else if (dbHelper.dbType == DBType.SqlServer)
                                {
                                    strSql.Append(@"insert into tb_MeetItemResult (ID,StepID,ItemID,Bidder,Experter,IsPass,Remark,Creator,CreateTime,Updator,UpdateTime)
                                                select newid() as ID, t3.StepID,t4.ID ItemID,@BidderID as Bidder,t5.ExperterID,1,'',@creator,getdate(),null,null
                                                from tb_bidsection t1
                                                inner join tb_evalmethod t2 on t1.BidSectionID=t2.BidSectionID
                                                inner join tb_evalstep t3 on t2.ID=t3.EvalMethodID
                                                inner join tb_EvalConformItem t4 on t3.StepID=t4.StepID  
                                                inner join tb_experterRecord t5 on t1.BidSectionID=t5.BidSectionID
                                                where t1.BidSectionID=@bidID and t3.StepID=@stepID and t4.IsCatalog=0 ");
                                }
                                // The bidder ID is bound through @BidderID and Creator is bound as
                                // an empty string.
                                conn.Execute(strSql.ToString(), new { bidID = bidsectionID, stepID = stepID, BidderID = bidderVM.ID, creator = "" }, transaction);
                            }
                        }
                        strSql.Clear();
                        // Loads the experts assigned to the section, so experts added after the
                        // first seeding also receive rows.
                        strSql.Append(@"select t1.* from tb_experter t1
                                    Inner join tb_experterrecord t2 on t1.ID=t2.ExperterID
                                    where t2.BidSectionID=@bidsection;  ");
                        List<ExperterVM> experterVMs = conn.Query<ExperterVM>(strSql.ToString(), new { bidsection = bidsectionID }, transaction).ToList();
                        if (experterVMs != null && experterVMs.Count > 0)
                        {
                            foreach (var experterVM in experterVMs)
                            {
                                // An expert counts as covered if any existing result row names it.
                                MeetItemResultVM _rms = meetResult.Where(a => a.Experter == experterVM.ID).FirstOrDefault();
                                if (_rms == null)
                                {
                                    strSql.Clear();
                                    if (dbHelper.dbType == DBType.MySql)
                                    {
                                        // Adds rows for this expert only, across every non-catalog
                                        // item and every tb_bidderRecord row of the section.
                                        strSql.Append(@"insert into tb_MeetItemResult (ID,StepID,ItemID,Bidder,Experter,IsPass,Remark,Creator,CreateTime,Updator,UpdateTime)
                                                select UUID() as ID, t3.StepID,t4.ID ItemID,t5.BidderID as Bidder,@experterID,1,'',@creator,now(),null,null
                                                from tb_bidsection t1
                                                inner join tb_evalmethod t2 on t1.BidSectionID=t2.BidSectionID
                                                inner join tb_evalstep t3 on t2.ID=t3.EvalMethodID
                                                inner join tb_EvalConformItem t4 on t3.StepID=t4.StepID  
                                                inner join tb_bidderRecord t5 on t1.BidSectionID=t5.BidSectionID
                                                where t1.BidSectionID=@bidID and t3.StepID=@stepID and t4.IsCatalog=0 ");
                                    }
                                    else if (dbHelper.dbType == DBType.SqlServer)
                                    {
                                        strSql.Append(@"insert into tb_MeetItemResult (ID,StepID,ItemID,Bidder,Experter,IsPass,Remark,Creator,CreateTime,Updator,UpdateTime)
                                                select newid() as ID, t3.StepID,t4.ID ItemID,t5.BidderID as Bidder,@experterID,1,'',@creator,getdate(),null,null
                                                from tb_bidsection t1
                                                inner join tb_evalmethod t2 on t1.BidSectionID=t2.BidSectionID
                                                inner join tb_evalstep t3 on t2.ID=t3.EvalMethodID
                                                inner join tb_EvalConformItem t4 on t3.StepID=t4.StepID  
                                                inner join tb_bidderRecord t5 on t1.BidSectionID=t5.BidSectionID
                                                where t1.BidSectionID=@bidID and t3.StepID=@stepID and t4.IsCatalog=0 ");
                                    }
                                    // The expert ID is bound through @experterID, and the insert
                                    // runs in the same transaction as the bidder inserts.
                                    conn.Execute(strSql.ToString(), new { bidID = bidsectionID, stepID = stepID, experterID = experterVM.ID, creator = "" }, transaction);
                                }
                            }
                        }
                    }
                    // Commit is reached only when every query and insert above succeeded.
                    transaction.Commit();
                    return true;
                }
                catch (Exception ex)
                {
                    // Any failure undoes all inserts from this call, so the step is never left
                    // partly seeded; the exception is logged and swallowed.
                    transaction.Rollback();
                    LogHelper.WriteException(ex);
                    return false;
                }
            }


        }
        #endregion  BaseMethod

        #region MyMethod
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public IEnumerable<BridaLin.Model.EvalNodeModel> PageList(BridaLin.ViewModel.EvalNodeVM vm, ref int total)
        {
            // Paging is fixed to tb_EvalNode ordered by ID. Only PageIndex and PageSize are taken
            // from the view model, and the total row count comes back through the ref parameter.
            PPModel pager = new PPModel()
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                Order = " ID ASC",
                TableName = "tb_EvalNode"
            };
            return dbHelper.PageList<BridaLin.Model.EvalNodeModel>(pager, ref total);
        }

        public IEnumerable<EvalNodeModel> GetList(string bidID)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns every node of the bid section in SortNum order, which is the evaluation
            // sequence; the list is empty when the section has no nodes.
            strSql.Append("select ID,BidSectionID,NodeName,IsPlay,EvalState,EvalStepID,StepType,IsEvalStep,UserDefinedEvalStepID,NoEvalModeType,SortNum,ReviewType,Creator,CreateTime,Updator,UpdateTime from tb_EvalNode  where BidSectionID=@ID  order by SortNum");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                List<EvalNodeModel> result = conn.Query<EvalNodeModel>(strSql.ToString(), new { ID = bidID }).ToList();
                return result;
            }
        }

        public IEnumerable<EvalNodeModel> GetListByExperter(string experterID, string bidID)
        {
            StringBuilder strSql = new StringBuilder();
            // Filtering on b.ExperterID in the WHERE clause keeps only nodes that have an
            // expert-node row for this expert, so the left join behaves like an inner join here.
            strSql.Append(@"select a.*
                            from tb_EvalNode   a
                            left JOIN tb_expertevalnode b on a.ID=b.EvalNodeID
                            where b.ExperterID=@ExperterID  and a.BidSectionID=@bidID
                            order by a.SortNum");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                List<EvalNodeModel> result = conn.Query<EvalNodeModel>(strSql.ToString(), new { ExperterID = experterID, bidID = bidID }).ToList();
                return result;
            }
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public IEnumerable<EvalNodeVM> PageList(EvalNodeVM vm)
        {
            // Unlike the overload above, the incoming TotalNum is handed to the helper and the
            // count it computes is copied back onto vm after the query.
            PPModel pager = new PPModel()
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                TotalNum = vm.TotalNum,
                Order = " ID ASC",
                TableName = "tb_EvalNode"
            };
            IEnumerable<EvalNodeVM> lst = dbHelper.PageList<EvalNodeVM>(pager);
            vm.TotalNum = pager.TotalNum;
            return lst;
        }

        /// <summary>
        /// 根据Bidsectionid和stepid组装专家列表，会检查项，或技术评审检查项
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public BridaLin.QueryDTO.EvalNodeDto GetSumData(BridaLin.QueryDTO.EvalNodeDto dto)
        {
            StringBuilder strSql = new StringBuilder();
            using (IDbConnection conn = dbHelper.OpenConnection())
            {

                using (IDbTransaction transaction = conn.BeginTransaction())
                {
                    try
                    {
                        //评审步骤
                        strSql.Clear();
                        strSql.Append("select * from tb_EvalStep  where StepID=@id");
                        // If no step matches, stepVM is null and the StepType check below throws,
                        // which sends control to the catch.
                        dto.stepVM = conn.Query<EvalStepVM>(strSql.ToString(), new { id = dto.stepid },transaction).FirstOrDefault();
                        //专家列表
                        strSql.Clear();
                        // IsLeader comes from the section's expert record and marks which expert
                        // leads the committee.
                        strSql.Append(@"SELECT a.*,b.IsLeader from tb_experter a INNER JOIN tb_experterrecord b
                        on a.ID = b.ExperterID WHERE b.BidSectionID=@SectionID ;");
                        dto.lstExperter = conn.Query<ExperterVM>(strSql.ToString(), new { SectionID = dto.bidid }, transaction).ToList();
                        //会议评审结果和符合性审查结果
                        strSql.Clear();
                        // Only types 1 and 2 load results; any other StepType leaves both result
                        // lists as they were.
                        if (dto.stepVM.StepType == 1)
                        {
                            strSql.Append(@"SELECT t1.*,t2.Name as BidderName,t3.ItemName from tb_meetitemresult t1
                                    inner JOIN tb_bidder t2 ON t1.Bidder=t2.ID
                                    LEFT JOIN tb_evalconformitem t3 ON t1.ItemID=t3.ID 
                                    WHERE t1.StepID=@stepID ;");
                            dto.lstMeetResult = conn.Query<MeetItemResultVM>(strSql.ToString(), new { stepID = dto.stepid },transaction).ToList();
                        }
                        else if (dto.stepVM.StepType == 2)
                        {
                            strSql.Append(@"SELECT t1.*,t2.Name as BidderName,t3.ItemName,t3.TechnologyType from tb_technologyresult t1
                            inner JOIN tb_bidder t2 ON t1.Bidder=t2.ID
                            inner JOIN tb_technologyitem t3 ON t1.ItemID=t3.ID and t3.IsCatalog=0
                            WHERE t1.StepID=@stepID;");
                            dto.lstTechnologyResult = conn.Query<TechnologyResultVM>(strSql.ToString(), new { stepID = dto.stepid }, transaction).ToList();
                        }
                        //会议检查项/技术评审检查项
                        strSql.Clear();
                        // Any StepType other than 1, including 2, takes the technology-item
                        // branch.
                        if (dto.stepVM.StepType == 1)
                        {

                            string strMaxSql = string.Empty;

                            if (dbHelper.dbType == DBType.MySql)
                            {
                                // IFNULL returns 0 when the step has no items, so the query always
                                // yields one row.
                                strMaxSql = @"SELECT IFNULL((SELECT MAX(b.level) from tb_evalconformitem b WHERE b.StepID =@id),0)";
                            }
                            else if (dbHelper.dbType == DBType.SqlServer)
                            {
                                strMaxSql = @"SELECT ISNULL((SELECT MAX(b.level) from tb_evalconformitem b WHERE b.StepID =@id),0)";
                            }

                            // Every item row carries the same MaxLevel, the deepest level in the
                            // step, so the caller can size the item tree without a second query.
                            strSql.Append(@"select a.*,@MaxLevel as MaxLevel from tb_evalconformitem a WHERE a.StepID =@ID ORDER BY a.SortNumber,a.CreateTime ASC");
                            // Because the SQL never returns null, max holds 0 or the real maximum;
                            // the HasValue fallback also gives 0.
                            int? max = conn.Query<int>(strMaxSql.ToString(), new { id = dto.stepid },transaction).FirstOrDefault(); if (!max.HasValue) { max = 0; }
                            dto.lstMeetItem = conn.Query<EvalConformItemVM>(strSql.ToString(), new { ID = dto.stepid, MaxLevel = max },transaction).ToList();
                        }
                        else
                        {
                            string strMaxSql = string.Empty;

                            if (dbHelper.dbType == DBType.MySql)
                            {
                                // Same depth lookup over technology items, again defaulting to 0
                                // when there are none.
                                strMaxSql = @"SELECT IFNULL((SELECT MAX(b.level) from tb_technologyitem b WHERE b.StepID =@id),0)";
                            }
                            else if (dbHelper.dbType == DBType.SqlServer)
                            {
                                strMaxSql = @"SELECT ISNULL((SELECT MAX(b.level) from tb_technologyitem b WHERE b.StepID =@id),0)";
                            }


                            // Technology items are returned with the shared MaxLevel and ordered
                            // by SortNumber, then CreateTime.
                            strSql.Append(@"select a.*,@MaxLevel as MaxLevel from tb_technologyitem a WHERE a.StepID =@ID ORDER BY a.SortNumber,a.CreateTime ASC");
                            int? max = conn.Query<int>(strMaxSql.ToString(), new { id = dto.stepid },transaction).FirstOrDefault(); if (!max.HasValue) { max = 0; }
                            dto.lstTechnologyItem = conn.Query<TechnologyItemVM>(strSql.ToString(), new { ID = dto.stepid, MaxLevel = max },transaction).ToList();
                        }
                        //投标人 

                        strSql.Clear();

                        if (dbHelper.dbType == DBType.MySql)
                        {
                            // A bidder is listed while the current step's node (t4) sits at or
                            // before the node of the step it last passed (t3). A bidder without a
                            // passed step counts as position 100. For example, with the current
                            // node at SortNum 3, a bidder whose PassedStepId node has SortNum 2 is
                            // excluded, while one with no PassedStepId is kept. Only signed
                            // bidders whose import state is not 2 are included.
                            strSql.Append(@"select DISTINCT t1.* from tb_Bidder t1
                                    INNER JOIN tb_bidderrecord t2 on t1.ID=t2.BidderID
                                    LEFT JOIN tb_evalnode t3 on t3.EvalStepID=t2.PassedStepId 
                                    INNER JOIN tb_evalnode t4 on t4.EvalStepID=@stepID
                                    where t4.SortNum<=IFNULL(t3.SortNum,100) and t2.BidSectionID=@bidsection and t2.IsSign=1 and (t2.IsImportSuccess is null or t2.IsImportSuccess!=2)
                                    order by t2.SortNumber ");
                        }
                        else if (dbHelper.dbType == DBType.SqlServer)
                        {
                            // SQL Server requires ORDER BY columns to appear in a SELECT DISTINCT
                            // list, so t2.SortNumber is selected as well.
                            strSql.Append(@"select DISTINCT t1.*, t2.SortNumber  from tb_Bidder t1
                                    INNER JOIN tb_bidderrecord t2 on t1.ID=t2.BidderID
                                    LEFT JOIN tb_evalnode t3 on t3.EvalStepID=t2.PassedStepId 
                                    INNER JOIN tb_evalnode t4 on t4.EvalStepID=@stepID
                                    where t4.SortNum<=ISNULL(t3.SortNum,100) and t2.BidSectionID=@bidsection and t2.IsSign=1 and (t2.IsImportSuccess is null or t2.IsImportSuccess!=2)
                                    order by t2.SortNumber ");
                        }

                        // Both parameters are bound by name, so the step ID feeds the t4 join and
                        // the section ID feeds the bidder-record filter.
                        dto.lstBidder = conn.Query< BidderVM>(strSql.ToString(), new { bidsection = dto.bidid, stepID = dto.stepid }, transaction).ToList();

                        transaction.Commit();

                    }
                    catch (Exception ex)
                    {
                        transaction.Rollback();
                        LogHelper.WriteException(ex);
                        // The rollback and the log happen before the exception is rethrown to the
                        // caller.
                        throw;
                    }

                }

            }
            return dto;
        }
        /// <summary>
        /// 返回上一个节点
        /// </summary>
        /// <param name="expertEvalNodeVM"></param>
        /// <param name="bidID"></param>
        public bool ReturnBackNode(ExpertEvalNodeVM expertEvalNodeVM, string bidID)
        {
            StringBuilder strSql = new StringBuilder();

            using (IDbConnection conn = dbHelper.OpenConnection())
            {

                using (IDbTransaction transaction = conn.BeginTransaction())
                {
                    try
                    {
                        //当前节点信息
                        strSql.Clear();
                        strSql.Append("select id,sortnum from tb_evalnode where id=@id");
                        // Despite the variable name, this is the current node, identified by the
                        // expert node's EvalNodeID.
                        EvalNodeModel prevoNode = conn.Query<EvalNodeModel>(strSql.ToString(), new { id = expertEvalNodeVM.EvalNodeID }, transaction).FirstOrDefault();
                        //上一个节点信息
                        strSql.Clear();
                        strSql.Append("select id,sortnum from tb_evalnode where bidsectionID=@bidID and sortnum=@num");
                        // Finds the node just before the current one. For example, SortNum 4 looks
                        // up SortNum 3. A null SortNum, or SortNum 1 with no node at 0, finds
                        // nothing, so nextNode is null. The update below then throws and the
                        // transaction is rolled back, returning false.
                        EvalNodeModel nextNode = conn.Query<EvalNodeModel>(strSql.ToString(), new { bidID = bidID, num = prevoNode.SortNum == null ? (int?)null : prevoNode.SortNum - 1 }, transaction).FirstOrDefault();
                        //更改上一个节点为评审中，当前节点为待评审状态
                        strSql.Clear();
                        strSql.Append("update tb_evalnode set evalstate=2 where id=@nodeID");
                        // The previous node becomes state 2 before the current node is changed,
                        // and all four updates commit together.
                        conn.Execute(strSql.ToString(), new { nodeID = nextNode.ID }, transaction);
                        strSql.Clear();
                        strSql.Append("update tb_expertevalnode set evalstate=2 where evalnodeID=@nodeID and experterid=@experter");
                        conn.Execute(strSql.ToString(), new { nodeID = nextNode.ID, experter = expertEvalNodeVM.ExperterID }, transaction);

                        strSql.Clear();
                        // The current node returns to state 1.
                        strSql.Append("update tb_evalnode set evalstate=1 where id=@nodeID");
                        conn.Execute(strSql.ToString(), new { nodeID = prevoNode.ID }, transaction);
                        strSql.Clear();
                        strSql.Append("update tb_expertevalnode set evalstate=1 where evalnodeID=@nodeID and experterid=@experter");
                        conn.Execute(strSql.ToString(), new { nodeID = prevoNode.ID, experter = expertEvalNodeVM.ExperterID }, transaction);

                        transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        transaction.Rollback();
                        LogHelper.WriteException(ex);
                        return false;
                    }
                }

            }

            return true;
        }

        /// <summary>
        /// Replaces the whole node configuration of a bid section in one transaction. It removes
        /// old expert-node and node rows, marks every expert record of the section as submitted,
        /// then inserts the given nodes and expert-node assignments. Returns false after logging if
        /// any step fails, with all changes rolled back.
        /// </summary>
        public bool SaveConfig(List<EvalNodeVM> list, string bidID, List<ExpertEvalNodeVM> lstExpertNode)
        {

            bool sucess = true;
            StringBuilder strSql = new StringBuilder();
            using (IDbConnection conn = dbHelper.OpenConnection())
            {

                using (IDbTransaction transaction = conn.BeginTransaction())
                {
                    try
                    {
                        //1 删除和当前标段相关的评标点
                        strSql.Clear();
                        // Expert-node rows are deleted before the nodes they point to.
                        strSql.Append("delete from tb_expertevalnode where BidSectionID=@bidSectionID");
                        conn.Execute(strSql.ToString(), new { bidSectionID = bidID },transaction);
                        strSql.Clear();
                        strSql.Append("delete from tb_evalnode where BidSectionID=@bidSectionID");
                        conn.Execute(strSql.ToString(), new { bidSectionID = bidID },transaction);
                        //2 更改专家是否提交批复表示为。
                        strSql.Clear();
                        // Marks submission for every expert of the section, not only those in
                        // lstExpertNode.
                        strSql.Append("update tb_experterrecord set IsSubmit=1 where  BidSectionID=@bidSectionID");
                        conn.Execute(strSql.ToString(), new { bidSectionID = bidID },transaction);
                        strSql.Clear();
                        strSql.Append(@"INSERT INTO tb_EvalNode (IsPlay,ID,BidSectionID,NodeName,EvalState,EvalStepID,StepType,IsEvalStep,UserDefinedEvalStepID,NoEvalModeType,SortNum,ReviewType,Creator,CreateTime,Updator,UpdateTime) VALUES (@IsPlay,@ID,@BidSectionID,@NodeName,@EvalState,@EvalStepID,@StepType,@IsEvalStep,@UserDefinedEvalStepID,@NoEvalModeType,@SortNum,@ReviewType,@Creator,@CreateTime,@Updator,@UpdateTime)");
                        // Nodes are inserted one statement per item and before the expert-node
                        // rows, whose EvalNodeID values refer to them.
                        foreach (var item in list)
                        {
                            conn.Execute(strSql.ToString(), item,transaction);
                        }
                        strSql.Clear();
                        // Each ExpertEvalNodeVM must supply the listed properties, including its
                        // own ID and BidSectionID.
                        strSql.Append("INSERT INTO tb_ExpertEvalNode (ID,ExperterID,EvalState,BidSectionID,EvalNodeID,Creator,CreatTime,Updator,UpdateTime) VALUES (@ID,@ExperterID,@EvalState,@BidSectionID,@EvalNodeID,@Creator,@CreatTime,@Updator,@UpdateTime)");
                        foreach (var item in lstExpertNode)
                        {
                            conn.Execute(strSql.ToString(), item,transaction);
                        }
                        transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        transaction.Rollback();
                        LogHelper.WriteException(ex);
                        sucess = false;
                    }
                }

            }
            return sucess;
        }
        /// <summary>
        /// 设置自由评审点
        /// </summary>
        /// <param name="bidsectionID"></param>
        /// <returns></returns>
        public bool SetEvalNodeFreee(string bidsectionID)
        {
            bool result = false;
            using (IDbConnection conn = dbHelper.OpenConnection())
            {

                using (IDbTransaction transaction = conn.BeginTransaction())
                {
                    try
                    {
                        //1 查询当前评标点为待评审的自由环节；
                        string strSql = "select * from tb_EvalNode where BidSectionID=@bidSectionID and IsEvalStep =1 and EvalState=1";
                        List<EvalNodeVM> evalNodes = conn.Query<EvalNodeVM>(strSql.ToString(), new { bidSectionID = bidsectionID }, transaction).ToList();
                        if (evalNodes != null)
                        {
                            int i = 0;
                            // Each node is updated by ID inside the same transaction, so partial
                            // progress is undone on a mismatch.
                            strSql = "UPDATE tb_evalnode set EvalState = 2 where ID=@nodeId;";
                            foreach (var item in evalNodes)
                            {
                                i = i + conn.Execute(strSql.ToString(), new { nodeId = item.ID }, transaction);
                            }
                            // For example, 3 qualifying nodes with 3 affected rows commit; a total
                            // of 2 rolls all of them back.
                            result = i == evalNodes.Count ? true : false;
                            if (result)
                                transaction.Commit();
                            else
                                transaction.Rollback();

                            // The connection is closed after the commit or rollback, before the
                            // using blocks dispose the objects.
                            conn.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        transaction.Rollback();

                    }
                }

            }
            return result;
        }



        #endregion  MyMethod
        /// <summary>
        /// 获取数据（GetCurrentNode）
        /// </summary>
        public EvalNodeVM GetCurrentNode(string bidsectionID)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns one node of the section, or null. Since there is no ORDER BY, which node
            // comes back is not determined by SortNum or state. LIMIT is MySQL syntax and is used
            // here without a dbType branch.
            strSql.Append("SELECT * FROM tb_evalnode WHERE BidsectionID=@bidsectionID LIMIT 1");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // The anonymous object { bidsectionID } creates a property named bidsectionID,
                // which binds to @bidsectionID.
                return conn.Query<EvalNodeVM>(strSql.ToString(), new { bidsectionID }).FirstOrDefault();
            }
        }

        /// <summary>
        /// 获取数据（GetSumDataByGovPur）
        /// </summary>
        public EvalNodeDto GetSumDataByGovPur(EvalNodeDto model)
        {
            StringBuilder strSql = new StringBuilder();
            // Maps the first tb_evalnode row of any section onto a new EvalNodeDto. The statement
            // has no parameters, and the returned object is a new instance, not the passed model.
            strSql.Append("SELECT * FROM tb_evalnode LIMIT 1");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<EvalNodeDto>(strSql.ToString(), model).FirstOrDefault();
            }
        }

        /// <summary>
        /// 获取数据（GetVM）
        /// </summary>
        public EvalNodeModel GetVM(string bidid, int sortnum, int committeeType)
        {
            StringBuilder strSql = new StringBuilder();
            // Like GetVM(bidID, sortNum) but also requires a matching CommitteeType, so sections
            // with several committees can have one node per committee at the same SortNum.
            strSql.Append("SELECT * FROM tb_evalnode WHERE BidSectionID=@bidid AND Sortnum=@sortnum AND CommitteeType=@committeeType LIMIT 1");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<EvalNodeModel>(strSql.ToString(), new { bidid, sortnum, committeeType }).FirstOrDefault();
            }
        }

        /// <summary>
        /// 获取数据（GetWaitForStartList）
        /// </summary>
        public IEnumerable<EvalNodeModel> GetWaitForStartList()
        {
            StringBuilder strSql = new StringBuilder();
            // Returns every row of tb_evalnode with no filter.
            strSql.Append("SELECT * FROM tb_evalnode");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Dapper buffers query results by default, so the rows are materialized before the
                // using block disposes the connection.
                return conn.Query<EvalNodeModel>(strSql.ToString(), null);
            }
        }

        /// <summary>
        /// 处理数据（ImportEvalItemBidderScore）：参数类型没有可写入的列，不写库
        /// </summary>
        public bool ImportEvalItemBidderScore(List<SyncEvalItemScore> list)
        {
            // Callers get false for every input, including an empty or null list.
            return false;
        }

        /// <summary>
        /// 保存数据（SaveConfigByGovPur）
        /// </summary>
        public bool SaveConfigByGovPur(List<EvalNodeVM> list, string bidid, int committeeType, List<ExpertEvalNodeVM> lstExpertNode)
        {
            StringBuilder strSql = new StringBuilder();
            // Writes only the listed columns, with backquoted MySQL identifiers. Columns not
            // listed, such as IsPlay or CreateTime, are left to their defaults.
            strSql.Append("INSERT INTO tb_evalnode (`ID`,`BidSectionID`,`NodeName`,`EvalState`,`StepType`,`SortNum`,`Creator`,`Updator`,`UpdateTime`,`CommitteeType`) VALUES (@ID,@BidSectionID,@NodeName,@EvalState,@StepType,@SortNum,@Creator,@Updator,@UpdateTime,@CommitteeType)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Dapper runs the insert once for each element of the enumerable parameter,
                // binding that element's properties. The result is true when at least one row was
                // written; an empty lstExpertNode gives false.
                int iResult = conn.Execute(strSql.ToString(), lstExpertNode);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 同步数据（SyncEvalItemBidderScore）：参数类型没有可写入的列，不写库
        /// </summary>
        public bool SyncEvalItemBidderScore(SyncBidderScoreModel model)
        {
            // Returns false for any model, including null.
            return false;
        }

        /// <summary>
        /// 更新数据（UpdateListState）
        /// </summary>
        public string UpdateListState(string bidid, int state, string expertid)
        {
            StringBuilder strSql = new StringBuilder();
            // Stamps UpdateTime with the server time on every node of the section; the statement
            // has no filter by expert or state.
            strSql.Append("UPDATE tb_evalnode SET UpdateTime=NOW() WHERE BidSectionID=@bidid");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), new { bidid });
                // Always returns null, whatever the number of rows updated.
                return default(string);
            }
        }
    }
}
