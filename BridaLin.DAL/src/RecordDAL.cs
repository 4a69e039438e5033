/*
 * Reads and writes the bid-evaluation record tables (expert records, bidder records, manager
 * records and a few related tables) with Dapper over connections handed out by a DBHelper. Each
 * method that touches the database opens its own connection, runs parameterized SQL and disposes
 * the connection when its using block ends, so calls share no state apart from the helper and may
 * run in any order. Many writes run inside a transaction that commits only when the affected-row
 * count passes the method's own test and rolls back otherwise. A few queries branch on
 * dbHelper.dbType to pick MySQL or SQL Server functions, while others use MySQL syntax such as
 * LIMIT and backtick quoting directly.
 */
using BridaLin.QueryDTO;
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using BridaLin.IDAL;
using Dapper;
using BridaLin.Model;
using BridaLin.ViewModel;
using BridaLin.DB.Utility;
using BridaLin.Log.Utility;
using Maticsoft.DBUtility;
namespace BridaLin.DAL
{
    /// <summary>
    /// Implements IRecordDAL; grouped into expert-record and manager-record regions, with
    /// bidder-record and other table methods placed in and after them.
    /// </summary>
    public class RecordDAL : IRecordDAL
    {
        /// <summary>
        /// One helper per DAL instance; OpenConnection supplies a fresh connection for every call,
        /// and dbType selects the SQL dialect in the methods that branch on it.
        /// </summary>
        private readonly Maticsoft.DBUtility.DBHelper dbHelper = new Maticsoft.DBUtility.DBHelper();
        #region 专家记录包含的所有方法

        /// <summary>
        /// 通过专家ID和标件ID获取专家投标记录
        /// </summary>
        /// <param name="ExperterID"></param>
        /// <param name="BidSectionID"></param>
        /// <returns></returns>
        public BridaLin.ViewModel.ExperterRecordVM GetVMByExperterID(string ExperterID,string BidSectionID)

        {
            // Looks up the single expert record for one expert in one bid section; the section ID
            // narrows the match so an expert who sits on several sections gets the right row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select IsSubmit,EvalState,IsSignture,ID,ExperterID,BidSectionID,IsSign,IsLeader,IsCustomer,EvaluationDate,Creator,CreateTime,Updator,UpdateTime,EvalNodeStepID,RecommendID,IsSignture from tb_ExperterRecord  where ExperterID=@ExperterID and BidSectionID=@BidSectionID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                var data = conn.Query<BridaLin.ViewModel.ExperterRecordVM>(strSql.ToString(), new { ExperterID = ExperterID, BidSectionID = BidSectionID }).ToList();
                // An empty result gives null rather than a default object, so callers must check
                // for null; with several matching rows only the first is returned.
                if (data.Count > 0)
                {
                    return data.FirstOrDefault();
                }
                return null;

            }
        }
        /// <summary>
        /// 设置专家编号
        /// </summary>
        /// <param name="bidID"></param>
        /// <returns></returns>
        public bool SortExpertRecord(string bidID)
        {
            bool result = false;

            // Numbers the section's experts in CreateTime order using the MySQL user variable
            // @rownum: it is reset to 0, then each updated row increments it, so the
            // earliest-created expert gets HideName 专家[1], the next 专家[2], and so on.
            string strSql = @"  set @rownum=0;
                                update  tb_experterrecord set HideName= CONCAT('专家[',@rownum:=@rownum+1,']')
                                where bidSectionID=@bidID
                                order by CreateTime";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Reset and numbering run in one Execute under a transaction so the numbering of a
                // section is written as a whole or not at all.
                using (IDbTransaction tran = conn.BeginTransaction())
                {
                    try
                    {
                        // True only when at least one record was renumbered; a section with no
                        // expert records returns false even though the commit succeeds.
                        result = conn.Execute(strSql, new { bidID }, transaction: tran) > 0;
                        tran.Commit();
                    }
                    catch (Exception ex)
                    {
                        // On any database error the exception is logged and the transaction rolled
                        // back; result keeps its initial false.
                        LogHelper.WriteException(ex);
                        tran.Rollback();
                    }
                }

                return result;
            }
        }
        /// <summary>
        /// 导入专家投标记录
        /// </summary>
        /// <param name="list">专家投标记录列表</param>
        /// <returns>true or false</returns>
        public bool BatchInsertRecord(List<BridaLin.ViewModel.ExperterRecordVM> list)
        {

            bool result = false;
            // Plain insert of every expert record, with no existence check; a duplicate ID will
            // make its insert throw and end the loop in the catch block.
            string strSql = "INSERT INTO tb_ExperterRecord (ID,ExperterID,BidSectionID,IsSign,IsLeader,IsCustomer,EvaluationDate,Creator,CreateTime,EvalNodeStepID,EvalState,IsSignture,RecommendID) " +
                "VALUES (@ID,@ExperterID,@BidSectionID,@IsSign,@IsLeader,@IsCustomer,@EvaluationDate,@Creator,@CreateTime,@EvalNodeStepID,@EvalState,@IsSignture,@RecommendID)";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction tran = conn.BeginTransaction())
                {

                    try
                    {
                        int count = 0;
                        // Dapper maps each record's properties to the same-named @ parameters, one
                        // Execute per record, all inside the shared transaction.
                        foreach (var record in list)
                        {
                            count += conn.Execute(strSql, record, transaction: tran);
                        }
                        // All-or-nothing: commit only when every record inserted exactly one row.
                        // For 3 records that yield 1 + 1 + 0 = 2 rows, 2 != 3, so the whole batch
                        // rolls back. An empty list gives 0 == 0 and returns true.
                        result = (count == list.Count);
                        if (result)
                        {
                            tran.Commit();
                        }
                        else
                        {
                            tran.Rollback();
                        }
                    }
                    catch (Exception e)
                    {
                        // An exception is logged and false is returned; no commit has been made,
                        // so the inserts already run are not kept.
                        LogHelper.WriteException(e);
                    }
                }
                return result;
            }

        }

        public List<ExperterRecordVM> GetExperterBySectionId(string sectionId)
        {
            // Returns every expert record of the section with the expert's Name from tb_experter;
            // the inner join drops records whose ExperterID has no matching expert row.
            string sql = @"SELECT t1.*,t2.Name from tb_experterrecord t1
                              inner join tb_experter t2 on t1.ExperterID=t2.ID
                              WHERE t1.BidSectionID=@ID";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                var data = conn.Query<ExperterRecordVM>(sql.ToString(), new { ID = sectionId }).ToList();
                return data;
            }
        }
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sectionId"></param>
        /// <returns></returns>
        public List<BidderRecordVM> GetPassBidderBySectionId(string sectionId)
        {
            // Bidders of the section that have signed in (IsSign=1), whose IsImportSuccess is null
            // or any value but 2, and that have no PassedStepId yet (null or empty string), sorted
            // by SortNumber.
            string sql = @"SELECT a.*,b.Name as BidderName,SynchronousID,ContactPhone,ContactPerson,Company from tb_bidderrecord a inner JOIN tb_bidder b
                            on a.BidderID = b.ID    
                              WHERE a.BidSectionID=@ID  and a.IsSign=1 and (a.IsImportSuccess is null or a.IsImportSuccess!=2)
                             and (a.PassedStepId is null or a.PassedStepId='')
                              Order by a.SortNumber";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                var data = conn.Query<BidderRecordVM>(sql.ToString(), new { ID = sectionId }).ToList();
                return data;
            }
        }
        /// <summary>
        /// 根据标件id 和阶段id 查询未通过此阶段的已签到的投标商
        /// </summary>
        /// <param name="sectionID"></param>
        /// <param name="stepID"></param>
        /// <returns></returns>
        public List<BidderRecordVM> GetPassBidderByStepID(string sectionID, string stepID)
        {
            StringBuilder strBuilder = new StringBuilder();
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // The two branches differ only in the null-substitute function (IFNULL for MySQL,
                // ISNULL for SQL Server) and in the select list.
                if (dbHelper.dbType == DBType.MySql)
                {
                    // t4 is the node of the requested step and t3 the node of the bidder's
                    // PassedStepId. A bidder is kept when the requested step's SortNum is at most
                    // t3's, with no passed step counting as 100. Example: requested SortNum 3; a
                    // bidder with passed SortNum 2 is dropped (3 > 2), one with 5 is kept, one
                    // with none is kept (3 <= 100). DISTINCT collapses duplicates the node joins
                    // can produce.
                    strBuilder.Append(@"select DISTINCT t2.*,t1.Name BidderName from tb_Bidder t1
                    INNER JOIN tb_bidderrecord t2 on t1.ID=t2.BidderID
                    LEFT JOIN tb_evalnode t3 on t3.EvalStepID=t2.PassedStepId 
                    INNER JOIN tb_evalnode t4 on t4.EvalStepID=@stepID
                    where t4.SortNum<=IFNULL(t3.SortNum,100) and t2.BidSectionID=@bidsection and t2.IsSign=1 and (t2.IsImportSuccess is null or t2.IsImportSuccess!=2)
                    order by t2.SortNumber ");
                }
                else if (dbHelper.dbType == DBType.SQLServer)
                {
                    // Same filter as the MySQL branch, written with ISNULL; t2.SortNumber is named
                    // in the select list next to t2.* and is also the ORDER BY column.
                    strBuilder.Append(@"select DISTINCT t2.*,t1.Name BidderName, t2.SortNumber from tb_Bidder t1
                    INNER JOIN tb_bidderrecord t2 on t1.ID=t2.BidderID
                    LEFT JOIN tb_evalnode t3 on t3.EvalStepID=t2.PassedStepId 
                    INNER JOIN tb_evalnode t4 on t4.EvalStepID=@stepID
                    where t4.SortNum<=ISNULL(t3.SortNum,100) and t2.BidSectionID=@bidsection and t2.IsSign=1 and (t2.IsImportSuccess is null or t2.IsImportSuccess!=2)
                    order by t2.SortNumber ");
                }
                // The section ID is passed as @bidsection and the step ID as @stepID to match the
                // names in both SQL texts.
                return conn.Query<BidderRecordVM>(strBuilder.ToString(), new { bidsection = sectionID, stepID = stepID }).ToList();
            }
        }
        /// <summary>
        /// 获取专家签到情况查询表
        /// </summary>
        /// <param name="sectionID"></param>
        /// <returns></returns>
        public List<ExperterRecordVM> GetSignInRecord(string sectionID)
        {
            // Like GetExperterBySectionId but with an explicit column list, and it leaves out
            // records whose EvalState is 2.
            string sql = @"SELECT t1.IsSubmit,t1.EvalState,t1.IsSignture,t1.ID,t1.ExperterID,t1.BidSectionID,t1.IsSign,t1.IsLeader,t1.IsCustomer,
                                     t1.EvaluationDate,t1.Creator,t1.CreateTime,t1.Updator,t1.UpdateTime,t1.EvalNodeStepID,t1.RecommendID,t1.IsSignture,
                                     t2.Name from tb_experterrecord t1
                              inner join tb_experter t2 on t1.ExperterID=t2.ID
                              WHERE t1.BidSectionID=@ID and t1.EvalState!=2";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                var data = conn.Query<ExperterRecordVM>(sql.ToString(), new { ID = sectionID }).ToList();
                return data;
            }
        }

        /// <summary>
        /// 根据标件ID删除专家投标记录
        /// </summary>
        /// <param name="sectionId">标件ID</param>
        /// <returns></returns>
        public bool DeleteBySectionId(string sectionId)
        {
            // Removes every expert record of the section in one statement.
            string sql = @"DELETE from tb_experterrecord where BidSectionID=@Section;";
            bool result = false;
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction tran = conn.BeginTransaction())
                {
                    result = conn.Execute(sql, new
                    {
                        Section = sectionId
                    }, transaction: tran) > 0 ? true : false;

                    // Commits only when at least one row was deleted; a section with no expert
                    // records rolls back and returns false.
                    if (result)
                    {
                        tran.Commit();
                    }
                    else
                    {
                        tran.Rollback();
                    }
                }
                conn.Close();
            }
            return result;
        }

        /// <summary>
        /// 批量删除专家评标记录
        /// </summary>
        /// <param name="ids">数组ID</param>
        /// <returns>true or false</returns>
        public bool MultiDelete(string[] ids, string sectionId)
        {
            bool result = false;
            // Deletes the record of each given expert in the given section; the same statement
            // runs once per ID inside one transaction.
            string strSql = @"delete from tb_experterrecord where ExperterID=@expertID and BidSectionID=@bidID;";

            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction tran = conn.BeginTransaction())
                {
                    int num = 0;
                    foreach (string id in ids)
                        num += conn.Execute(strSql, new { expertID = id, bidID = sectionId }, transaction: tran);
                    // Each ID must remove at least one row on average: true when the deleted total
                    // is at least ids.Length. Deleting 2 IDs with 1 + 0 rows gives 1 < 2 and rolls
                    // back; an empty array gives 0 < 0 false, so it returns true.
                    result = num < ids.Length ? false : true;

                    if (result)
                    {
                        tran.Commit();
                        // The connection is closed explicitly here and closed again when the using
                        // block disposes it.
                        conn.Close();
                    }
                    else
                    {
                        tran.Rollback();
                        conn.Close();
                    }
                }
                return result;
            }
        }
        /// <summary>
        /// 标记专家投标记录提交数据
        /// </summary>
        /// <param name="sectionId">标件ID</param>
        /// <returns></returns>
        public bool SubmitDataBySectionId(string sectionId)
        {
            // Two statements in one batch mark both the section's supervision rows and its expert
            // records as submitted (IsSubmit=1); both share @sectionId.
            string sql = "update tb_supervision set IsSubmit=1 where BidSectionID=@sectionId ;" + "  update tb_experterrecord set IsSubmit=1 where BidSectionID=@sectionId ; ";
            bool result = false;
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction tran = conn.BeginTransaction())
                {
                    result = conn.Execute(sql, new
                    {
                        sectionId = sectionId
                    }, transaction: tran) > 0 ? true : false;

                    // Commits when the batch reports any affected row, so an update that hits only
                    // one of the two tables still commits.
                    if (result)
                    {
                        tran.Commit();
                    }
                    else
                    {
                        tran.Rollback();
                    }
                }
                conn.Close();
            }
            return result;
        }
        /// <summary>
        /// 查询投标商编号
        /// </summary>
        /// <param name="bidderId"></param>
        /// <param name="bidsectionId"></param>
        /// <returns></returns>
        public int GetBidderRecordNum(string bidderId, string bidsectionId)
        {
            // Counts the section's bidder records that belong to other bidders. Example: 5 records
            // in the section, one of them for bidderId, gives 4.
            string sql = @"SELECT BidderID,RecordID from tb_bidderrecord where BidderID<>@bidderId and BidSectionID=@sectionId ";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                var data = conn.Query<BidderRecordModel>(sql.ToString(), new { bidderId = bidderId, sectionId = bidsectionId }).ToList();
                // Count is taken on a fully materialized list; only BidderID and RecordID are
                // selected, since just the number of rows is used.
                return data.Count();
            }
        }
        /// <summary>
        /// 批量增加/导入投标商投标记录
        /// </summary>
        /// <param name="list">投标商投标记录列表</param>
        /// <returns>true or false</returns>
        public bool BatchInsertRecord(List<BidderRecordVM> list)
        {
            bool result = false;
            // Insert text used when a record's RecordID is not yet in the table; records with an
            // existing RecordID take the UPDATE path inside the loop instead.
            string sql = "INSERT INTO tb_BidderRecord (RecordID,BidderID,BidSectionID,SortNumber,HideName,BidderDate,IsSign,SignTime,BidderAmount,IsWinner,Score,IsSubmit,State,Remark,Creator,CreateTime,Updator,UpdateTime,IsPass,PassedStepId,Ranking,OperatorAuditStatus,IsDecrypt,BidderOfferPrice,IsUpload,BidderNagotiation,IsImportSuccess) \r\n" +
                "VALUES (@RecordID,@BidderID,@BidSectionID,@SortNumber,@HideName,@BidderDate,@IsSign,@SignTime,@BidderAmount,@IsWinner,@Score,@IsSubmit,@State,@Remark,@Creator,@CreateTime,@Updator,@UpdateTime,@IsPass,@PassedStepId,@Ranking,@OperatorAuditStatus,@IsDecrypt,@BidderOfferPrice,@IsUpload,@BidderNagotiation,@IsImportSuccess)";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction tran = conn.BeginTransaction())
                {
                    try
                    {
                        // count totals the affected rows so far; it also feeds the default
                        // SortNumber below.
                        int count = 0;
                        foreach (var record in list)
                        {
                            // A missing SortNumber becomes the number of rows written so far plus
                            // one. When every earlier write hit one row, the third record gets 3,
                            // the same as its list position. The record object in the caller's
                            // list is changed in place.
                            if (record.SortNumber == null)
                            {
                                record.SortNumber = count + 1;
                            }
                            // Null BidderDate, SignTime, UpdateTime and CreateTime are filled with
                            // the local time before writing; these values also stay on the
                            // caller's objects.
                            if (record.BidderDate == null)
                            {
                                record.BidderDate = DateTime.Now;
                            }

                            if (record.SignTime == null)
                            {
                                record.SignTime = DateTime.Now;
                            }
                            if (record.UpdateTime == null)
                            {
                                record.UpdateTime = DateTime.Now;
                            }
                            if (record.CreateTime == null)
                            {
                                record.CreateTime = DateTime.Now;
                            }
                            // Existence is checked by RecordID alone, within the transaction, so
                            // records inserted earlier in the same loop are seen.
                            string selsql = "select RecordID,BidSectionID,BidderID from tb_BidderRecord where RecordID=@RecordID ;";

                            // Arguments are the parameters, the transaction and buffered=true;
                            // only the row count is used.
                            var bidderlist = conn.Query<BidderRecordVM>(selsql, new { RecordID = record.RecordID }, tran, true).Count();
                            if (bidderlist > 0)
                            {
                                {
                                    // Overwrites all listed columns of the existing row with the
                                    // record's values and sets DecryptDate to null.
                                    selsql = $"UPDATE tb_BidderRecord SET RecordID=@RecordID,BidderID=@BidderID,BidSectionID=@BidSectionID,SortNumber=@SortNumber,HideName=@HideName,BidderDate=@BidderDate,IsSign=@IsSign,SignTime=@SignTime,BidderAmount=@BidderAmount,IsWinner=@IsWinner,Score=@Score,IsSubmit=@IsSubmit,State=@State,Remark=@Remark,Creator=@Creator,CreateTime=@CreateTime,Updator=@Updator,UpdateTime=@UpdateTime,IsPass=@IsPass,PassedStepId=@PassedStepId,Ranking=@Ranking,BidderNagotiation=@BidderNagotiation,IsImportSuccess=@IsImportSuccess,\r\n" +
                                    $"  OperatorAuditStatus=@OperatorAuditStatus,IsDecrypt=@IsDecrypt,DecryptDate=null,IsUpload=@IsUpload Where RecordID=@RecordID;";
                                    count += conn.Execute(selsql, record, transaction: tran);
                                }
                            }
                            else
                            {
                                // New RecordID: insert the full record.
                                count += conn.Execute(sql, record, transaction: tran);
                            }
                        }



                        // All-or-nothing as in the expert batch: commit only when the total
                        // affected rows equal the list length; an empty list returns true.
                        result = count == list.Count;
                        if (result)
                        {
                            tran.Commit();
                        }
                        else
                        {
                            tran.Rollback();
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure is logged and false returned without a commit, so nothing
                        // written in this call is kept.
                        LogHelper.WriteException(ex);
                    }
                }
                return result;
            }
        }
        /// <summary>
        /// 批量更新投标商投标记录
        /// </summary>
        /// <param name="lstForUpdate">投标商投标记录列表</param>
        /// <returns>true or false</returns>
        public bool UpdateListBidderRecord(List<BidderRecordVM> lstForUpdate)
        {
            bool result = false;
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                string sql = string.Empty;
                // Picks the UPDATE text for the configured database; the two texts differ only in
                // the function that stamps DecryptDate with the server's current time (now() or
                // getdate()).
                if (dbHelper.dbType == DBType.MySql)
                {
                    // CreateTime=CreateTime assigns the column to itself, so the stored creation
                    // time stays unchanged whatever the record holds; rows are matched by
                    // RecordID.
                    sql = @"UPDATE tb_BidderRecord SET RecordID=@RecordID,BidderID=@BidderID,BidSectionID=@BidSectionID,SortNumber=@SortNumber,HideName=@HideName,BidderDate=@BidderDate,IsSign=@IsSign,SignTime=@SignTime,BidderAmount=@BidderAmount,IsWinner=@IsWinner,Score=@Score,IsSubmit=@IsSubmit,State=@State,Remark=@Remark,Creator=@Creator,CreateTime=CreateTime,Updator=@Updator,UpdateTime=@UpdateTime,IsPass=@IsPass,PassedStepId=@PassedStepId,Ranking=@Ranking,BidderNagotiation=@BidderNagotiation,IsImportSuccess=@IsImportSuccess,
                     OperatorAuditStatus=@OperatorAuditStatus,IsDecrypt=@IsDecrypt,DecryptDate=now(),IsUpload=@IsUpload Where RecordID=@RecordID";
                }
                else if (dbHelper.dbType == DBType.SQLServer)
                {
                    sql = @"UPDATE tb_BidderRecord SET RecordID=@RecordID,BidderID=@BidderID,BidSectionID=@BidSectionID,SortNumber=@SortNumber,HideName=@HideName,BidderDate=@BidderDate,IsSign=@IsSign,SignTime=@SignTime,BidderAmount=@BidderAmount,IsWinner=@IsWinner,Score=@Score,IsSubmit=@IsSubmit,State=@State,Remark=@Remark,Creator=@Creator,CreateTime=CreateTime,Updator=@Updator,UpdateTime=@UpdateTime,IsPass=@IsPass,PassedStepId=@PassedStepId,Ranking=@Ranking,BidderNagotiation=@BidderNagotiation,IsImportSuccess=@IsImportSuccess,
                        OperatorAuditStatus=@OperatorAuditStatus,IsDecrypt=@IsDecrypt,DecryptDate=getdate(),IsUpload=@IsUpload Where RecordID=@RecordID";
                }

                using (IDbTransaction tran = conn.BeginTransaction())
                {
                    // Every record is updated inside one transaction; a record whose RecordID
                    // matches no row adds 0.
                    int count = 0;
                    foreach (var bidder in lstForUpdate)
                    {
                        count += conn.Execute(sql, bidder, transaction: tran);
                    }
                    // Commit only if each record updated exactly one row in total; for example 4
                    // records where one RecordID is missing give 3 != 4 and nothing is kept. An
                    // empty list returns true.
                    result = count == lstForUpdate.Count;
                    if (result)
                    {
                        tran.Commit();
                    }
                    else
                    {
                        tran.Rollback();
                    }
                }
                return result;
            }
        }
        /// <summary>
        /// 根据标件ID获取所有投标商的投标信息
        /// </summary>
        /// <param name="sectionId">标件ID</param>
        /// <returns>投标商投标记录列表</returns>
        public List<BidderRecordVM> GetBidderBySectionId(string sectionId)
        {
            // All bidder records of the section, joined with the bidder's name and contact fields
            // from tb_bidder, sorted by SortNumber.
            string sql = @"SELECT a.*,b.Name as BidderName,SynchronousID,ContactPhone,ContactPerson,Company from tb_bidderrecord a inner JOIN tb_bidder b
                            on a.BidderID = b.ID   WHERE a.BidSectionID=@ID order by a.SortNumber";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                List<BidderRecordVM> record = conn.Query<BidderRecordVM>(sql.ToString(), new { ID = sectionId }).ToList();
                return record;
            }
        }
        /// <summary>
        /// 根据招标设计ID 查询对应的投标商投标信息
        /// </summary>
        /// <param name="bidderId"></param>
        /// <param name="sectionId"></param>
        /// <returns></returns>
        public BidderRecordVM GetBidderRecordByBidderIdAndSectionId(string bidderId, string sectionId)
        {
            // Same join as GetBidderBySectionId, narrowed to one bidder in the section.
            string sql = @"SELECT a.*,b.Name as BidderName,SynchronousID,ContactPhone,ContactPerson,Company from tb_bidderrecord a inner JOIN tb_bidder b
                            on a.BidderID = b.ID   WHERE a.BidSectionID=@SectionID And a.BidderID = @BidderID order by a.SortNumber";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                var record = conn.Query<BidderRecordVM>(sql.ToString(), new { SectionID = sectionId, BidderID = bidderId });
                // Query buffers by default, so Count and First read the same list; no match
                // returns null, several return the lowest SortNumber.
                if (record.Count() > 0)
                {
                    return record.First();
                }
                return null;
            }
        }
        /// <summary>
        /// 插入投标商记录
        /// </summary>
        /// <param name="record"></param>
        /// <returns></returns>
        public bool InsertBidder(BidderRecordVM record)
        {
            string sql = string.Empty;
            bool result = false;
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Existence is checked by bidder plus section before the transaction starts, so a
                // bidder can hold only one record per section through this method.
                sql = "SELECT BidderID from tb_BidderRecord where BidderID=@BidderID AND BidSectionID =@BidSectionID ";
                // Existing record: nothing is written and false is returned at once.
                if (conn.Query(sql, new { BidderID = record.BidderID, BidSectionID = record.BidSectionID }).Count() <= 0)
                {
                    using (IDbTransaction tran = conn.BeginTransaction())
                    {
                        // Inserts a subset of the columns; columns not listed, such as IsSubmit
                        // and Updator, get the table's defaults.
                        sql = "INSERT INTO tb_BidderRecord(RecordID,BidderID,BidSectionID,SortNumber,HideName,BidderDate,IsSign,SignTime,IsDecrypt,BidderAmount,IsWinner,Score,State,Remark,Creator,CreateTime) " +
                            "VALUES( @RecordID,@BidderID,@BidSectionID,@SortNumber,@HideName,@BidderDate,@IsSign,@SignTime,@IsDecrypt,@BidderAmount,@IsWinner,@Score,@State,@Remark,@Creator,@CreateTime )";
                        if (conn.Execute(sql, record, transaction: tran) > 0)
                        {
                            tran.Commit();
                            result = true;
                        }
                        else
                        {
                            tran.Rollback();
                            result = false;
                        }
                    }
                }
                else
                {
                    // Returns before the connection's Close call; the using block still disposes
                    // the connection.
                    return false;
                }
                conn.Close();

            }
            return result;
        }
        /// <summary>
        /// 删除投标商投标记录
        /// </summary>
        /// <param name="sectionId"></param>
        /// <returns></returns>
        public bool DeleteBidderRecord(string sectionId)
        {
            // Removes every bidder record of the section in one statement.
            string sql = "DELETE  from tb_bidderrecord where BidSectionID=@sectionId ;";
            bool result = false;
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction tran = conn.BeginTransaction())
                {
                    // Commits only when at least one row was deleted; an empty section rolls back
                    // and returns false.
                    result = conn.Execute(sql, new { sectionId = sectionId }, transaction: tran) > 0 ? true : false;

                    if (result)
                    {
                        tran.Commit();
                    }
                    else
                    {
                        tran.Rollback();
                    }
                }
                conn.Close();

            }
            return result;
        }
        /// <summary>
        /// 批量删除投标商投标记录
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public bool MultiDeleteBidderRecord(string[] ids, string sectionId)
        {
            bool result = false;
            // For each bidder ID, deletes its record in the section and then the tb_login rows
            // whose LoginId belongs to that bidder in tb_bidder; the login rows are removed
            // whatever section the bidder is in.
            string strSql = @"delete  from tb_BidderRecord where BidderID=@bidderID and BidSectionID=@bidID;
                                         DELETE FROM tb_login WHERE LoginId IN (SELECT LoginId from tb_bidder WHERE ID=@bidderID)";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction tran = conn.BeginTransaction())
                {
                    int num = 0;
                    foreach (string id in ids)
                        num += conn.Execute(strSql, new { bidderID = id, bidID = sectionId }, transaction: tran);
                    // num sums what each Execute reports for both statements, and true needs num
                    // to be at least the number of IDs. Example: 2 IDs where the first removes a
                    // record and a login (2 rows) and the second removes nothing: 2 < 2 is false,
                    // so it commits.
                    result = num < ids.Count() ? false : true;

                    if (result)
                        tran.Commit();
                    else
                        tran.Rollback();
                }
                return result;
            }
        }
        /// <summary>
        /// 标记投标记录提交数据
        /// </summary>
        /// <param name="sectionId">标件ID</param>
        /// <returns></returns>
        public bool SubmitBidderRecord(string sectionId)
        {
            // Marks every bidder record of the section as submitted (IsSubmit=1).
            string sql = @"update tb_bidderrecord set IsSubmit=1 where BidSectionID=@sectionId ;";
            bool result = false;
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction tran = conn.BeginTransaction())
                {
                    result = conn.Execute(sql, new
                    {
                        sectionId = sectionId
                    }, transaction: tran) > 0 ? true : false;

                    // Commits when any row changed; a section with no bidder records rolls back
                    // and returns false.
                    if (result)
                    {
                        tran.Commit();
                    }
                    else
                    {
                        tran.Rollback();
                    }
                }
                conn.Close();

            }
            return result;
        }

        public BridaLin.ViewModel.BidderRecordVM GetBidderRecordById(string BidSectionId, string BidderID)
        {
            StringBuilder strSql = new StringBuilder();
            // The section ID is the first parameter and the bidder ID the second; both map to
            // named SQL parameters, so only the call order matters to callers.
            strSql.Append("select IsSubmit, RecordID,BidderID,BidSectionID,SortNumber,HideName,BidderDate,IsSign,SignTime,BidderAmount,IsWinner,Score,State,Remark,Creator,CreateTime,Updator,UpdateTime,IsDecrypt from tb_BidderRecord  where BidderID=@BidderID and BidSectionID=@BidSectionId");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Returns null when the bidder has no record in the section.
                var data = conn.Query<BidderRecordVM>(strSql.ToString(), new { BidderID = BidderID, BidSectionId = BidSectionId }).FirstOrDefault();
                return data;
            }
        }

        /// <summary>
        /// 更新投标时间
        /// </summary>
        /// <param name="sectionId"></param>
        /// <returns></returns>
        public bool UpdateBidderBySectionId(string sectionId)
        {
            // Returns false for any section ID without touching the database.
            return false;
        }

        #endregion



        #region 负责人记录包含的方法
        /// <summary>
        /// 根据投标ID删除负责人投标记录
        /// </summary>
        /// <param name="ProjectID">标件ID</param>
        /// <returns></returns>
        public bool DeleteByBidSectionId(string ProjectID)
        {
            StringBuilder strSql = new StringBuilder();
            // Deletes manager records by ProjectID without a transaction; true when at least one
            // row was removed.
            strSql.Append("delete from tb_ManagerRecord where ProjectID=@ProjectID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Execute(strSql.ToString(), new { ProjectID = ProjectID }) > 0 ? true : false;
            }
        }
        /// <summary>
        /// 2.	根据标件编号获取负责人投标情况
        /// </summary>
        /// <param name="ProjectID"></param>
        /// <returns></returns>
        public List<ManagerRecordVM> GetManageListByBidSectionID(string ProjectID)
        {
            StringBuilder strSql = new StringBuilder();
            // Left join keeps manager records whose ManagerID has no tb_manager row; their Name is
            // null.
            strSql.Append(" SELECT b.Name,a.* FROM tb_ManagerRecord a LEFT JOIN tb_manager b ON a.ManagerID=b.ID WHERE a.ProjectID=@ProjectID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                var vm = conn.Query<ManagerRecordVM>(strSql.ToString(), new { ProjectID = ProjectID });
                return vm.ToList();
            }
        }
        /// <summary>
        /// 3.	批量插入数据
        /// </summary>
        /// <param name="lstForInsert"></param>
        /// <returns></returns>
        public bool BatchInsertManagerRecord(List<ManagerRecordVM> lstForInsert)
        {
            StringBuilder strSql = new StringBuilder();
            // Only six columns are written per manager record; Dapper reads them from each
            // ManagerRecordVM's same-named properties.
            strSql.Append("INSERT INTO tb_ManagerRecord (ID,ProjectID,ManagerID,Remark,Creater,CreateTime)"
                      + " VALUES (@ID,@ProjectID,@ManagerID,@Remark,@Creater,@CreateTime)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Each insert commits by itself, as no transaction is opened; if one fails
                // partway, the rows before it remain in the table.
                int count = 0;
                foreach (ManagerRecordVM vm in lstForInsert)
                {
                    count += conn.Execute(strSql.ToString(), vm);
                }
                // True when every record inserted one row; an empty list returns true.
                return count == lstForInsert.Count;
            }
        }
        #endregion
        /// <summary>
        /// 获取数据（GetBidderEvalDataByNORRINIX）
        /// </summary>
        public List<BidderEvalResultNORRINIX> GetBidderEvalDataByNORRINIX(string sectionID)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns every result row of the section from tb_BidderEvalResultNORRINIX, in
            // database order.
            strSql.Append("SELECT * FROM tb_BidderEvalResultNORRINIX WHERE SectionID=@sectionID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<BidderEvalResultNORRINIX>(strSql.ToString(), new { sectionID }).ToList();
            }
        }

        /// <summary>
        /// 获取数据（GetBidderRemoteBidInfo）
        /// </summary>
        public BidderRecordVM GetBidderRemoteBidInfo(BidderRemoteBidDto model)
        {
            StringBuilder strSql = new StringBuilder();
            // When the model's BidSectionID is null the filter matches every row; LIMIT 1 (MySQL
            // syntax) then returns just one arbitrary row, or null if the table is empty.
            strSql.Append("SELECT * FROM tb_bidderrecord WHERE (@BidSectionID IS NULL OR BidSectionID=@BidSectionID) LIMIT 1");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<BidderRecordVM>(strSql.ToString(), model).FirstOrDefault();
            }
        }

        /// <summary>
        /// 获取数据（GetPassBidderBySectionIdBeforeStepID）
        /// </summary>
        public List<BidderRecordVM> GetPassBidderBySectionIdBeforeStepID(string bidID, string stepID)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns every bidder record of the section, with no step filter and no ordering.
            strSql.Append("SELECT * FROM tb_bidderrecord WHERE BidSectionID=@bidID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<BidderRecordVM>(strSql.ToString(), new { bidID }).ToList();
            }
        }

        /// <summary>
        /// 获取数据（GetSignInRecordByGovPur）
        /// </summary>
        public List<ExperterRecordVM> GetSignInRecordByGovPur(string bidSectionID, int committeeType)
        {
            StringBuilder strSql = new StringBuilder();
            // Expert records of the section whose CommitteeType equals the given value.
            strSql.Append("SELECT * FROM tb_ExperterRecord WHERE BidSectionID=@bidSectionID AND CommitteeType=@committeeType");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<ExperterRecordVM>(strSql.ToString(), new { bidSectionID, committeeType }).ToList();
            }
        }

        /// <summary>
        /// 获取数据（GetVMByExperterIDByCommitteeType）
        /// </summary>
        public ExperterRecordVM GetVMByExperterIDByCommitteeType(string experterID, string bidSectionID, int committeeType)
        {
            StringBuilder strSql = new StringBuilder();
            // Like GetVMByExperterID with a CommitteeType filter added; LIMIT 1 caps the result,
            // and FirstOrDefault gives null when nothing matches.
            strSql.Append("SELECT * FROM tb_ExperterRecord WHERE ExperterID=@experterID AND BidSectionID=@bidSectionID AND CommitteeType=@committeeType LIMIT 1");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<ExperterRecordVM>(strSql.ToString(), new { experterID, bidSectionID, committeeType }).FirstOrDefault();
            }
        }

        /// <summary>
        /// 同步数据（SynchorOther）
        /// </summary>
        public bool SynchorOther(List<BidSectionVM> list, string bidsectionID)
        {
            StringBuilder strSql = new StringBuilder();
            // Inserts one tb_bidsection row per element of list, every value read from the
            // element's same-named property; the column names are quoted with MySQL backticks.
            strSql.Append("INSERT INTO tb_bidsection (`BidSectionID`,`ProjectID`,`BidSectionNum`,`BidSectionName`,`ProjectType`,`BidRange`,`DepositAmount`,`SectionContent`,`WinnerBindder`,`SupervisionID`,`QuoteType`,`Unit`,`WinnerAmount`,`IsTwoStage`,`PackageOrder`,`OpenDate`,`OpenAddress`,`EvalDate`,`EvalState`,`EvalBidStopTime`,`EvalAddress`,`OpenEvalState`,`IsHaveControlPrice`,`IsHideExperter`,`IsHideBid`,`IsNeedOpen`,`AuditType`,`Remark`,`ControlPrice`,`OpenPerson`,`EvalPerson`,`PreStatus`,`Creator`,`CreateTime`,`Updator`,`UpdateTime`,`SectionSourceID`,`PreResult`,`ReferencePrice`,`PreEvalRole`,`BulletinContent`,`YuLiuJin`,`ZanDingJia`,`FailReason`,`FinishReason`,`IsOnline`,`IsUseCA`,`IsBiddingByLaw`,`IsNegotiation`,`BidTimeInterval`,`VersionNum`,`ConnectMode`,`FileTransferInfo`,`IsOpenBusinessBid`,`IsPublishAllBidderList`,`ProjectProperty`,`IsConsultation`,`TenderWayType`,`IsRunHSTTool`,`IsRemoteBid`,`IsESign`,`IsAllOffline`,`IsManualRanking`,`IsManualJZJ`,`JZJValue`,`EvalBidEndTime`,`IsSummaryAllResults`,`IsFreeEvalBid`,`IsHideLogoReport`,`IsNeedTwoRoundQuote`,`DeadLine`,`QuoteContent`,`EncryptType`,`PriceFormula`,`IsAudit`,`IsItemSynToOther`,`TechnologyValueDiff`,`NOTICE_NAME`,`Inspector`,`YeZhuRep`,`JiBiaoRen`,`ChangBiaoRen`,`IsShowOpenResult`,`IsHFSZProject`,`IsExpertRecord`,`ExpertRecordStatus`) VALUES (@BidSectionID,@ProjectID,@BidSectionNum,@BidSectionName,@ProjectType,@BidRange,@DepositAmount,@SectionContent,@WinnerBindder,@SupervisionID,@QuoteType,@Unit,@WinnerAmount,@IsTwoStage,@PackageOrder,@OpenDate,@OpenAddress,@EvalDate,@EvalState,@EvalBidStopTime,@EvalAddress,@OpenEvalState,@IsHaveControlPrice,@IsHideExperter,@IsHideBid,@IsNeedOpen,@AuditType,@Remark,@ControlPrice,@OpenPerson,@EvalPerson,@PreStatus,@Creator,@CreateTime,@Updator,@UpdateTime,@SectionSourceID,@PreResult,@ReferencePrice,@PreEvalRole,@BulletinContent,@YuLiuJin,@ZanDingJia,@FailReason,@FinishReason,@IsOnline,@IsUseCA,@IsBiddingByLaw,@IsNegotiation,@BidTimeInterval,@VersionNum,@ConnectMode,@FileTransferInfo,@IsOpenBusinessBid,@IsPublishAllBidderList,@ProjectProperty,@IsConsultation,@TenderWayType,@IsRunHSTTool,@IsRemoteBid,@IsESign,@IsAllOffline,@IsManualRanking,@IsManualJZJ,@JZJValue,@EvalBidEndTime,@IsSummaryAllResults,@IsFreeEvalBid,@IsHideLogoReport,@IsNeedTwoRoundQuote,@DeadLine,@QuoteContent,@EncryptType,@PriceFormula,@IsAudit,@IsItemSynToOther,@TechnologyValueDiff,@NOTICE_NAME,@Inspector,@YeZhuRep,@JiBiaoRen,@ChangBiaoRen,@IsShowOpenResult,@IsHFSZProject,@IsExpertRecord,@ExpertRecordStatus)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Given a list, Dapper runs the insert once per element and returns the summed row
                // count, so any single inserted row makes the method return true; no transaction
                // wraps the rows.
                int iResult = conn.Execute(strSql.ToString(), list);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 更新数据（UpdateManagerHSTNameByMgrId）
        /// </summary>
        public bool UpdateManagerHSTNameByMgrId(ManagerRecordVM model)
        {
            StringBuilder strSql = new StringBuilder();
            // Changes only ManagerID of the manager record whose ID matches the model.
            strSql.Append("UPDATE tb_ManagerRecord SET `ManagerID`=@ManagerID WHERE `ID`=@ID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 更新数据（UpdateRecordESignInfo）：参数类型没有可写入的列，不写库
        /// </summary>
        public bool UpdateRecordESignInfo(List<ESignRecordSignInfo> list)
        {
            // Returns false for any list, including an empty one, and opens no connection.
            return false;
        }

        /// <summary>
        /// 更新数据（UpdateRemoteBidBidderRecord）
        /// </summary>
        public bool UpdateRemoteBidBidderRecord(List<BidderRecordVM> list)
        {
            StringBuilder strSql = new StringBuilder();
            // Overwrites the listed columns of the bidder record matched by RecordID, including
            // DecryptDate and the discount and quotation-attachment fields, with the values of
            // each element.
            strSql.Append("UPDATE tb_bidderrecord SET `BidderID`=@BidderID,`BidSectionID`=@BidSectionID,`SortNumber`=@SortNumber,`HideName`=@HideName,`BidderDate`=@BidderDate,`IsSign`=@IsSign,`SignTime`=@SignTime,`BidderAmount`=@BidderAmount,`BidderOfferPrice`=@BidderOfferPrice,`IsWinner`=@IsWinner,`Score`=@Score,`IsSubmit`=@IsSubmit,`State`=@State,`Remark`=@Remark,`Creator`=@Creator,`CreateTime`=@CreateTime,`Updator`=@Updator,`UpdateTime`=@UpdateTime,`IsPass`=@IsPass,`PassedStepId`=@PassedStepId,`Ranking`=@Ranking,`OperatorAuditStatus`=@OperatorAuditStatus,`IsDecrypt`=@IsDecrypt,`IsImportSuccess`=@IsImportSuccess,`IsUpload`=@IsUpload,`DecryptDate`=@DecryptDate,`IsReturnFile`=@IsReturnFile,`IsEnterPrice`=@IsEnterPrice,`SignNumber`=@SignNumber,`Series`=@Series,`CandidateRanking`=@CandidateRanking,`DiscountRatio`=@DiscountRatio,`DiscountBidderAmount`=@DiscountBidderAmount,`ItemQuoteAttRelaId_First`=@ItemQuoteAttRelaId_First,`ItemQuoteAttRelaName_First`=@ItemQuoteAttRelaName_First WHERE `RecordID`=@RecordID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Runs the update once per element with no transaction; true as soon as any one
                // row changed, so a partly applied list still reports success.
                int iResult = conn.Execute(strSql.ToString(), list);
                return iResult > 0;
            }
        }
    }
}
