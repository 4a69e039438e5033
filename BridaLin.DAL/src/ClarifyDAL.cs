/*
 * Reads and writes tb_Clarify rows, each tied to a bid section and a bidder name, using Dapper
 * over connections from a per-instance DBHelper. Each method opens and disposes its own
 * connection, and only MultiDelete wraps its statements in a transaction. GetList and
 * GetClarifyList compute ReplyDate from tb_clarifyattach as the latest CreateTime among
 * attachments that have ReplyContent. GetClarifyData returns clarifies and their attachments as
 * two separate lists. SyncInsertMultRoundQuote copies one clarify into several bid sections by
 * calling Insert once per section.
 */
using System;
using System.Text;
using System.Data;
using Dapper;
using System.Collections.Generic;
using System.Collections;
using Maticsoft.DBUtility;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.ViewModel;
using System.Linq;
using BridaLin.QueryDTO;
namespace BridaLin.DAL
{
    /// <summary>
    /// 数据访问类:Clarify
    /// </summary>
    public class ClarifyDAL : IClarifyDAL
    {
        /// <summary>
        /// Every method opens a new connection through this helper, and none is held between calls.
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();
        public ClarifyDAL()
        { }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Insert(ClarifyModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO tb_Clarify (ID,BidSectionID,ExperterName,BidderName,StepName,ItemName,Title,Content,Creater,CreateTime,InquiryContent) VALUES (@ID,@BidSectionID,@ExperterName,@BidderName,@StepName,@ItemName,@Title,@Content,@Creater,@CreateTime,@InquiryContent)");
            using (IDbConnection conneciton = dbHelper.OpenConnection())
            {
                int effectCount = conneciton.Execute(strSql.ToString(), model);
                return effectCount > 0 ? true : false;
            }
        }
        /// <summary>
        /// Each item is inserted as its own statement with no transaction, so rows added before a
        /// failing item stay in the table. The method returns true only when every item affected a
        /// row, and an empty list returns true.
        /// </summary>
        public bool InsertList(List<ClarifyVM> lstClarify)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO tb_Clarify (ID,BidSectionID,ExperterName,BidderName,StepName,ItemName,Title,Content,Creater,CreateTime,InquiryContent) VALUES (@ID,@BidSectionID,@ExperterName,@BidderName,@StepName,@ItemName,@Title,@Content,@Creater,@CreateTime,@InquiryContent)");
            using (IDbConnection conneciton = dbHelper.OpenConnection())
            {
                int count = 0;
                foreach (var item in lstClarify)
                {
                    count += conneciton.Execute(strSql.ToString(), item);
                }
                return (count == lstClarify.Count) ? true : false;
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(ClarifyModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // Matches the row by ID and overwrites every column from the model, including
            // InquiryContent and CreateTime.
            strSql.Append("UPDATE tb_Clarify SET ID=@ID,BidSectionID=@BidSectionID,ExperterName=@ExperterName,BidderName=@BidderName,Title=@Title,StepName=@StepName,ItemName=@ItemName,Content=@Content,Creater=@Creater,CreateTime=@CreateTime,InquiryContent=@InquiryContent Where ID=@ID");
            using (IDbConnection conneciton = dbHelper.OpenConnection())
            {
                int effectCount = conneciton.Execute(strSql.ToString(), model);
                return effectCount > 0 ? true : false;
            }
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(Guid id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from tb_Clarify where ID=@id");
            using (IDbConnection conneciton = dbHelper.OpenConnection())
            {
                // The Guid is bound as a string here, while GetModel binds the Guid value.
                int effectCount = conneciton.Execute(strSql.ToString(), new { id = id.ToString() });
                return effectCount > 0 ? true : false;
            }
        }



        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool MultiDelete(string[] ids)
        {
            bool result = false;
            using (IDbConnection conneciton = dbHelper.OpenConnection())
            {
                using (IDbTransaction transaction = conneciton.BeginTransaction())
                {
                    int count = 0;
                    foreach (var id in ids)
                    {
                        string strSql = "delete from tb_Clarify where ID=@id";
                        count += conneciton.Execute(strSql, new { id = id}, transaction);
                    }
                    // The batch rolls back unless the rows deleted equal the number of ids, so an
                    // id that matches nothing, or is repeated, undoes all the deletes.
                    result = count == ids.Count() ? true : false;
                    if (result == true)
                    {
                        transaction.Commit();
                    }
                    else
                    {
                        transaction.Rollback();
                    }
                    conneciton.Close();
                }
                return result;
            }
        }
        /// <summary>
        /// 获得数据实体模型
        /// </summary>
        public ClarifyModel GetModel(Guid id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,BidSectionID,ExperterName,BidderName,StepName,ItemName,Title,Content,Creater,CreateTime,InquiryContent from tb_Clarify  where ID=@id");
            using (IDbConnection conneciton = dbHelper.OpenConnection())
            {
                // Returns null when no clarify has this ID.
                return conneciton.Query<ClarifyModel>(strSql.ToString(), new { id = id }).FirstOrDefault();
            }
        }
        /// <summary>
        /// 根据标段流程ID查询问题
        /// </summary>
        public List<ClarifyVM> GetList(string BidSectionID)
        {
            StringBuilder strSql = new StringBuilder();
            // ReplyDate comes from a correlated subquery. With replied attachments created at
            // times T1 < T2 it yields T2, and with no attachment carrying ReplyContent it is NULL.
            strSql.Append("select t1.ID,t1.BidSectionID,t1.ExperterName,t1.BidderName,t1.StepName,t1.ItemName,t1.Title,t1.Content,t1.Creater,t1.CreateTime,t1.InquiryContent,"
            +"(select max(t2.CreateTime) from tb_clarifyattach t2 where t2.ClarifyID=t1.ID and t2.ReplyContent IS NOT NULL) as ReplyDate"
             +" from tb_clarify t1 WHERE t1.BidSectionID=@BidSectionID");
            using (IDbConnection conneciton = dbHelper.OpenConnection())
            {
                return conneciton.Query<ClarifyVM>(strSql.ToString(), new { BidSectionID = BidSectionID }).ToList();
            }
        }
        public ClarifyDto GetClarifyData(string BidSectionID)
        {
            StringBuilder strSql = new StringBuilder();
            // Unlike GetList, this query does not select ReplyDate.
            strSql.Append("select t1.ID,t1.BidSectionID,t1.ExperterName,t1.BidderName,t1.StepName,t1.ItemName,t1.Title,t1.Content,t1.Creater,t1.CreateTime,t1.InquiryContent"
                +" from tb_clarify t1 WHERE t1.BidSectionID=@BidSectionID");
            using (IDbConnection conneciton = dbHelper.OpenConnection())
            {
                ClarifyDto clarifyInfo = new ClarifyDto();
                clarifyInfo.lstClarifyVM = conneciton.Query<ClarifyVM>(strSql.ToString(), new { BidSectionID = BidSectionID }).ToList();
                // Reads every attachment of every clarify in the section on the same connection.
                // The two lists are linked only through ClarifyID.
                string strSqlAttach = "SELECT  t2.* FROM tb_clarify t1 INNER JOIN tb_clarifyattach t2 on t1.ID=t2.ClarifyID WHERE t1.BidSectionID=@BidSectionID";
                clarifyInfo.lstClarifyAttachVM = conneciton.Query<ClarifyAttachVM>(strSqlAttach.ToString(), new { BidSectionID = BidSectionID }).ToList();
                return clarifyInfo;
            }
        }
        public IEnumerable<ClarifyVM> PageList(ClarifyVM vm)
        {
            // Only paging values come from vm, and the table and ID order are fixed.
            PPModel ppModel = new PPModel()
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                TotalNum = vm.TotalNum,
                Order = " ID ASC",
                TableName = "tb_Clarify"
            };
            var lst = dbHelper.PageList<ClarifyVM>(ppModel);
            // The total found after the call is written back onto vm for the caller.
            vm.TotalNum = ppModel.TotalNum;
            return lst;
        }
        /// <summary>
        /// 获取数据（GetClarifyList）；回复时间同 GetList：有 ReplyContent 的附件的最后 CreateTime
        /// </summary>
        public List<ClarifyVM> GetClarifyList(ClarifyVM model, int pageSize, int pageIndex)
        {
            StringBuilder strSql = new StringBuilder();
            // Dapper binds @ID and @BidSectionID from the model's properties. Each filter is
            // skipped when its value is null, so a model with only BidSectionID set returns all
            // clarifies of that section. Setting both values narrows the result to that one ID
            // within that section.
            strSql.Append("SELECT t1.ID,t1.BidSectionID,t1.ExperterName,t1.BidderName,t1.StepName,t1.ItemName,t1.Title,t1.Content,t1.Creater,t1.CreateTime,t1.InquiryContent,t1.ReplyEndTime,t1.InqueryType,t1.OfferSort,t1.OfferUnit,"
            + "(select max(t2.CreateTime) from tb_clarifyattach t2 where t2.ClarifyID=t1.ID and t2.ReplyContent IS NOT NULL) as ReplyDate"
            + " FROM tb_Clarify t1 WHERE (@ID IS NULL OR t1.ID=@ID) AND (@BidSectionID IS NULL OR t1.BidSectionID=@BidSectionID)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<ClarifyVM>(strSql.ToString(), model).ToList();
            }
        }

        /// <summary>
        /// 多轮报价：把当前澄清（报价要求）同步新增到需要同步的各个标段
        /// </summary>
        public bool SyncInsertMultRoundQuote(MultBidSectionOfferVM model)
        {
            bool result = true;
            // A null sync list is treated as empty, in which case nothing is inserted and true is
            // returned.
            foreach (BidSectionVM section in model.NeedSyncBidSectionList ?? new List<BidSectionVM>())
            {
                // The clarify is converted again for each section, so every insert gets its own
                // object, which then receives a new GUID and that section's BidSectionID.
                ClarifyModel clarify = ModelToVMHelpers.ToModel<ClarifyVM, ClarifyModel>(model.Clarify);
                clarify.ID = Guid.NewGuid().ToString();
                clarify.BidSectionID = section.BidSectionID;
                // Because &= does not short-circuit, the remaining sections are still inserted
                // after one returns false. Each Insert uses its own connection, and the result is
                // false if any of them failed.
                result &= Insert(clarify);
            }
            return result;
        }
    }
}
