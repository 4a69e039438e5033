/*
 * Reads and writes rows of tb_ClarifyAttach, which hold a file name, file content and reply text
 * for a clarify record, using Dapper over connections from a per-instance DBHelper. Each method
 * opens its own connection and disposes it when done, so nothing but the helper is shared between
 * calls. Single-row writes count as successful when at least one row is affected. MultiDelete and
 * BatchInsert run inside a transaction and commit only when every statement touched a row.
 * BatchInsert replaces all attachments of each clarify ID it receives, and the reads select by ID,
 * by clarify ID, by bidder within a section source, or by a list of clarify IDs.
 */
using BridaLin.QueryDTO;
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
using BridaLin.Log.Utility;
namespace BridaLin.DAL
{
    /// <summary>
    /// 数据访问类:ClarifyAttach
    /// </summary>
    public class ClarifyAttachDAL : IClarifyAttachDAL
    {
        /// <summary>
        /// Every method uses this helper to open a new connection, and no connection is kept
        /// between calls.
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();
        public ClarifyAttachDAL()
        { }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Insert(ClarifyAttachModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // The parameter names match ClarifyAttachModel properties, so Dapper binds them
            // straight from the model object.
            strSql.Append("INSERT INTO tb_ClarifyAttach (ID,clarifyID,FileName,FileContent,ReplyContent,Creater,CreateTime) VALUES (@ID,@clarifyID,@FileName,@FileContent,@ReplyContent,@Creater,@CreateTime)");
            using (IDbConnection conneciton = dbHelper.OpenConnection())
            {
                int effectCount = conneciton.Execute(strSql.ToString(), model);
                // Returns false when no row is affected. Database errors are not turned into
                // false; they surface as exceptions from Execute.
                return effectCount > 0 ? true : false;
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(ClarifyAttachModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // The row is found by model.ID, and every column is overwritten from the model, so
            // properties left null on it are written as null.
            strSql.Append("UPDATE tb_ClarifyAttach SET ID=@ID,clarifyID=@clarifyID,FileName=@FileName,FileContent=@FileContent,ReplyContent=@ReplyContent,Creater=@Creater,CreateTime=@CreateTime Where ID=@ID");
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
            strSql.Append("delete from tb_ClarifyAttach where ID=@id");
            using (IDbConnection conneciton = dbHelper.OpenConnection())
            {
                // The Guid is sent as its string form, while GetModel binds the Guid value itself.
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
                        string strSql = "delete from tb_ClarifyAttach where ID=@id";                       
                        count += conneciton.Execute(strSql, new { id = id}, transaction);
                    }
                    // Commits only when the total rows deleted equals the number of ids. With ids
                    // {a, a}, the second delete finds nothing, so the count is 1 against 2 and the
                    // whole batch rolls back. An empty array gives 0 == 0 and returns true.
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
        public bool BatchInsert(List<ClarifyAttachModel> lst)
        {
            bool result = false;
            // The clarify IDs are made distinct, so each clarify's old attachments are deleted
            // once even when many new rows share that clarify.
            var lstClarifyIDs = lst.Select(a => a.clarifyID).Distinct().ToList();
            using (IDbConnection connection = dbHelper.OpenConnection())
            {
                using (IDbTransaction transaction = connection.BeginTransaction())
                {
                    try
                    {
                        string strDelete = "delete from tb_clarifyattach WHERE ClarifyID=@ClarifyID";
                        // Clears the existing attachments first, so the call replaces each listed
                        // clarify's attachment set. Delete counts are not checked because a
                        // clarify may have had no attachments.
                        foreach (var clarifyID in lstClarifyIDs)
                        {
                            connection.Execute(strDelete.ToString(), new { ClarifyID = clarifyID}, transaction);
                        }
                       string strInsert="INSERT INTO tb_ClarifyAttach (ID,clarifyID,FileName,FileContent,ReplyContent,Creater,CreateTime) VALUES (@ID,@clarifyID,@FileName,@FileContent,@ReplyContent,@Creater,@CreateTime)";
                        int count = 0;
                        foreach (var item in lst)
                        {
                            count += connection.Execute(strInsert.ToString(), item,transaction);
                        }

                        // Every item must insert one row for the batch to commit. An empty list
                        // gives 0 == 0 and commits with nothing changed.
                        result = (count == lst.Count) ? true : false;
                        if (result == true)
                        {
                            transaction.Commit();
                        }
                        else
                        {
                            transaction.Rollback();
                        }
                        connection.Close();

                        return result;
                    }
                    catch (Exception ex)
                    {
                        // Any exception during the deletes or inserts is logged and rolled back,
                        // so the earlier attachments remain and the caller gets false.
                        LogHelper.WriteException(ex);
                        transaction.Rollback();
                        return false;
                    }
                }
            }
        }
        /// <summary>
        /// 获得数据实体模型
        /// </summary>
        public ClarifyAttachModel GetModel(Guid id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,clarifyID,FileName,FileContent,ReplyContent,Creater,CreateTime from tb_ClarifyAttach  where ID=@id");
            using (IDbConnection conneciton = dbHelper.OpenConnection())
            {
                // Returns null when no row has this ID.
                return conneciton.Query<ClarifyAttachModel>(strSql.ToString(), new { id = id }).FirstOrDefault();
            }
        }
       

        public List<ClarifyAttachVM> GetList(string clarifyID)
        {
            StringBuilder strSql = new StringBuilder();
            // Attachments come back oldest first by CreateTime.
            strSql.Append("select ID,clarifyID,FileName,FileContent,ReplyContent,Creater,CreateTime from tb_ClarifyAttach  where clarifyID=@id order by CreateTime");
            using (IDbConnection conneciton = dbHelper.OpenConnection())
            {
                return conneciton.Query<ClarifyAttachVM>(strSql.ToString(), new { id = clarifyID }).ToList();
            }
        }

      

        public List<ClarifyAttachVM> GetListByBidder(string sectionsourceid, string bidderName)
        {
            // Only attachment columns (t2.*) are returned. A row qualifies when its clarify has
            // this bidder name and the clarify's bid section has the given SectionSourceID.
            string strSql = @"SELECT t2.* from tb_clarify t1 INNER JOIN tb_clarifyattach t2 on t1.id=t2.ClarifyID INNER JOIN tb_bidsection t3 on t1.BidSectionID=t3.BidSectionID
                            WHERE t3.SectionSourceID=@SectionSourceID and t1.BidderName=@BidderName";
            using (IDbConnection conneciton = dbHelper.OpenConnection())
            {
                return conneciton.Query<ClarifyAttachVM>(strSql.ToString(), new { SectionSourceID = sectionsourceid , BidderName= bidderName }).ToList();
            }
        }
        public IEnumerable<ClarifyAttachVM> PageList(ClarifyAttachVM vm)
        {
            // The table and the ID ordering are fixed, and only paging values from vm are passed,
            // so no filter applies.
            PPModel ppModel = new PPModel()
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                TotalNum = vm.TotalNum,
                Order = " ID ASC",
                TableName = "tb_ClarifyAttach"
            };
            var lst = dbHelper.PageList<ClarifyAttachVM>(ppModel);
            // Copies the total left in ppModel after the call back onto vm, which is how the
            // caller receives it.
            vm.TotalNum = ppModel.TotalNum;
            return lst;
        }
        /// <summary>
        /// 获取数据（GetLists）
        /// </summary>
        public List<ClarifyAttachVM> GetLists(List<string> clarifyID)
        {
            StringBuilder strSql = new StringBuilder();
            // Dapper expands the list into one parameter per element, and an empty list matches no
            // rows.
            strSql.Append("SELECT * FROM tb_clarifyattach WHERE ClarifyID IN @clarifyID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<ClarifyAttachVM>(strSql.ToString(), new { clarifyID }).ToList();
            }
        }
    }
}
