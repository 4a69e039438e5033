/*
 * Stores and reads each expert's pass or fail result per bidder and conformity item of an
 * evaluation step in tb_MeetItemResult, using Dapper over connections from a DBHelper owned by
 * each instance. Every method opens its own connection and closes it when its using block ends.
 * MultiDelete is the only method here that runs its statements inside a transaction. AllPass
 * creates passing results in bulk from the section's step, items and bidders. AllDelete and
 * MultiDelete remove results. The read methods return single rows, or lists joined with bidder and
 * item names.
 */
using Dapper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.ViewModel;
using BridaLin.Log.Utility;
using BridaLin.DB.Utility;
using BridaLin.DB.Common.Utility;
namespace BridaLin.DAL
{
    public class MeetItemDAL:IMeetItemDAL
    {
        /// <summary>
        /// Each DAL instance builds its own helper; its dbType decides which SQL dialect AllPass
        /// sends.
        /// </summary>
        private readonly Maticsoft.DBUtility.DBHelper dbHelper = new Maticsoft.DBUtility.DBHelper();    

        /// <summary>
        /// Inserts one passing row (IsPass=1, empty Remark) for every pair of a non-catalog item
        /// (IsCatalog=0) of the step and a bidder of the section whose PassedStepId is null or
        /// empty. For example, 3 items and 4 such bidders give 12 rows and true; no matching pairs
        /// give false. Existing rows for the same expert and step are not removed first, so
        /// AllDelete is the way to clear them.
        /// </summary>
        public bool AllPass(string bidID, string stepID, string experter,string creator)
        {
            StringBuilder strSql = new StringBuilder();            
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // The two statements differ only in the ID and time functions: UUID()/now() for
                // MySQL, newid()/getdate() for SQL Server.
                if (dbHelper.dbType == DBType.mysql)
                {
                    strSql.Append(@"insert into tb_MeetItemResult (ID,StepID,ItemID,Bidder,Experter,IsPass,Remark,Creator,CreateTime,Updator,UpdateTime)
                            select UUID() as ID, t3.StepID,t4.ID ItemID,t5.BidderID as Bidder,@experter,1,'',@creator,now(),null,null
                            from tb_bidsection t1
                            inner join tb_evalmethod t2 on t1.BidSectionID=t2.BidSectionID
                            inner join tb_evalstep t3 on t2.ID=t3.EvalMethodID
                            inner join tb_EvalConformItem t4 on t3.StepID=t4.StepID 
                            inner join tb_bidderrecord t5 on t1.BidSectionID=t5.BidSectionID   and (t5.PassedStepId is null or t5.PassedStepId='')
                            where t1.BidSectionID=@bidID and t3.StepID=@stepID and t4.IsCatalog=0 ");
                  
                }
                else if (dbHelper.dbType == DBType.SQLServer)
                {
                    strSql.Append(@"insert into tb_MeetItemResult (ID,StepID,ItemID,Bidder,Experter,IsPass,Remark,Creator,CreateTime,Updator,UpdateTime)
                            select newid() as ID, t3.StepID,t4.ID ItemID,t5.BidderID as Bidder,@experter,1,'',@creator,getdate(),null,null
                            from tb_bidsection t1
                            inner join tb_evalmethod t2 on t1.BidSectionID=t2.BidSectionID
                            inner join tb_evalstep t3 on t2.ID=t3.EvalMethodID
                            inner join tb_EvalConformItem t4 on t3.StepID=t4.StepID 
                            inner join tb_bidderrecord t5 on t1.BidSectionID=t5.BidSectionID   and (t5.PassedStepId is null or t5.PassedStepId='')
                            where t1.BidSectionID=@bidID and t3.StepID=@stepID and t4.IsCatalog=0 ");
                }

                // Dapper binds the anonymous object's properties to the @bidID, @stepID, @experter
                // and @creator placeholders by name, and Execute returns the number of inserted
                // rows.
                int row = conn.Execute(strSql.ToString(), new {bidID=bidID,stepID=stepID,experter=experter,creator=creator });
                return row > 0 ? true : false;
            }
            
        }


        /// <summary>
        /// Removes every result the expert recorded in the step, for all bidders and items at once;
        /// returns true when at least one row went.
        /// </summary>
        public bool AllDelete(string bidID, string stepID, string experter)
        {
            StringBuilder strSql = new StringBuilder(); 
            strSql.Append(@"delete from tb_MeetItemResult 
                            where StepID=@stepID
                            and Experter=@experter");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int row = conn.Execute(strSql.ToString(), new { bidID = bidID, stepID = stepID, experter = experter });
                return row > 0 ? true : false;
            }

        }

        /// <summary>
        /// Deletes each ID in one transaction and returns true only when the total of deleted rows
        /// equals the number of IDs. For example, with 3 IDs of which one is unknown, 2 ≠ 3 gives
        /// false. A repeated ID also gives false, because its second delete finds nothing. An empty
        /// array gives 0 = 0, which is true.
        /// </summary>
        public bool MultiDelete(string[] ids)
        {
            bool flag = false;

            List<string> lstID = new List<string>(); 

            foreach (string entity in ids)
            {
                //删除评委评审结果
                lstID.Add(entity);
            }
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction tran = conn.BeginTransaction())
                {
                   int num=0;                    
                    foreach (var id in lstID)
                    {
                        num += conn.Execute("delete from tb_MeetItemResult where ID=@id", new { id = id }, tran); 
                     }
                     flag = num == lstID.Count ? true : false;                     
                     // The commit runs whatever flag is, so the deletions that did match stay
                     // deleted even when false is returned.
                     tran.Commit();
                  }
                return flag;
            }
        }

      
        /// <summary>
        /// 获得数据实体
        /// </summary>
        public BridaLin.Model.MeetItemResultModel GetModel(Guid id)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,StepID,ItemID,Bidder,Experter,IsPass,Creator,CreateTime,Updator,UpdateTime,Remark from tb_MeetItemResult ");
            strSql.Append(" where ID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // FirstOrDefault yields null when no row has this ID.
                return conn.Query<MeetItemResultModel>(strSql.ToString(), new { id = id }).FirstOrDefault();
            }
        }

        /// <summary>
        /// Looks up the result for one bidder, item and expert combination, or null when there is
        /// none; the query has no ORDER BY, so if several rows match, which one comes first is not
        /// fixed.
        /// </summary>
        public BridaLin.Model.MeetItemResultModel GetVMOrDefault(String bidderID, string itemID, string experter)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,StepID,ItemID,Bidder,Experter,IsPass,Creator,CreateTime,Updator,UpdateTime,Remark from tb_MeetItemResult ");
            strSql.Append(" where Bidder=@bidderID and ItemID=@itemID and Experter=@experter");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<MeetItemResultModel>(strSql.ToString(), new { bidderID = bidderID, itemID=itemID,experter=experter }).FirstOrDefault();
            }
        }


        /// <summary>
        /// The inner join on tb_bidder drops results whose Bidder has no tb_bidder row, while the
        /// left join keeps results without a matching item, leaving ItemName null; t1.* is mapped
        /// onto MeetItemResultVM by column name.
        /// </summary>
        public List<MeetItemResultVM> GetList(string stepID,string expertID)
        {

			StringBuilder strSql = new StringBuilder();
            strSql.Append(@"SELECT t1.*,t2.Name as BidderName,t3.ItemName from tb_meetitemresult t1
                            inner JOIN tb_bidder t2 ON t1.Bidder=t2.ID
                            LEFT JOIN tb_evalconformitem t3 ON t1.ItemID=t3.ID 
                            WHERE t1.StepID=@stepID AND t1.Experter=@expertID");

          using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<MeetItemResultVM>(strSql.ToString(), new { stepID = stepID,expertID=expertID}).ToList();
            }
        }
        /// <summary>
        /// Same join as the overload above but without the expert filter, so the results of all
        /// experts in the step come back.
        /// </summary>
        public List<MeetItemResultVM> GetList(string stepID)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"SELECT t1.*,t2.Name as BidderName,t3.ItemName from tb_meetitemresult t1
                            inner JOIN tb_bidder t2 ON t1.Bidder=t2.ID
                            LEFT JOIN tb_evalconformitem t3 ON t1.ItemID=t3.ID 
                            WHERE t1.StepID=@stepID ");

            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<MeetItemResultVM>(strSql.ToString(), new { stepID = stepID }).ToList();
            }
        }

        /// <summary>
        /// Collects results from every step of every evaluation method of the section, adding the
        /// step's SortNumber and StepName. The inner joins on step, method, bidder and expert drop
        /// any result lacking one of those rows.
        /// </summary>
        public List<BridaLin.ViewModel.MeetItemResultVM> GetListBySectionid(string Sectionid)
        {
            string strsql = @" select t.* ,e.ItemName,b.Name as BidderName,s.SortNumber,s.StepName from tb_MeetItemResult t left join tb_EvalConformItem e on t.ItemID=e.ID inner join tb_EvalStep s on t.StepID=s.StepID inner join tb_EvalMethod m on m.ID=s.EvalMethodID inner join tb_Bidder b on b.ID=t.Bidder inner join tb_Experter d on d.ID=t.Experter where m.BidSectionID=@BidSectionID";

            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<BridaLin.ViewModel.MeetItemResultVM>(strsql, new { BidSectionID = Sectionid }).ToList();
            }
        }
    }
}
