/*
 * Stores tb_BidderAttach rows, which link a bidder and a bid section to a tb_attachment row, and
 * reads them back singly, by page, or joined with tb_attachment. Each call opens and disposes its
 * own connection through the shared DBHelper, with Dapper binding each @name to a model property.
 * The two batch deletes run one statement per id in a single transaction. They keep the changes
 * only when the summed affected-row count equals the number of ids. Paging is delegated to
 * DBHelper using the table name and ID order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BridaLin.Model;
using System.Data;
using Dapper;
using Maticsoft.DBUtility;
using BridaLin.IDAL;
using BridaLin.DB.Utility;
using BridaLin.ViewModel;

namespace BridaLin.DAL
{		
	public class BidderAttachDAL :  IBidderAttachDAL
	{	
	    private readonly DBHelper dbHelper = new DBHelper();
        public bool Insert(BidderAttachModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // IP, MAC, HDNumber, FileCreateTime, NoResReason and AttFileName are set here, and
            // Update does not touch them afterwards.
            strSql.Append("INSERT INTO tb_BidderAttach (ID,RecordID,BidSectionID,BidderID,AttachMentID,Remark,IP,MAC,HDNumber,FileCreateTime,NoResReason,Creator,CreateTime,FileType,AttFileName,IsRevert,RevertTime) VALUES (@ID,@RecordID,@BidSectionID,@BidderID,@AttachMentID,@Remark,@IP,@MAC,@HDNumber,@FileCreateTime,@NoResReason,@Creator,@CreateTime,@FileType,@AttFileName,@IsRevert,@RevertTime)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Execute(strSql.ToString(),model) > 0;
            } 
        }

        public bool Update(BidderAttachModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // Overwrites the row with the matching ID from model, including Updator and
            // UpdateTime. Returns false when nothing is affected.
            strSql.Append("UPDATE tb_BidderAttach SET ID=@ID,RecordID=@RecordID,BidSectionID=@BidSectionID,FileType=@FileType,BidderID=@BidderID,AttachMentID=@AttachMentID,Remark=@Remark,Creator=@Creator,CreateTime=@CreateTime,IsRevert=@IsRevert,RevertTime=@RevertTime,Updator=@Updator,UpdateTime=@UpdateTime,IsRevert=@IsRevert,RevertTime=@RevertTime Where ID=@ID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Execute(strSql.ToString(),model) > 0;
            } 
        }

        public bool Delete(Guid id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from tb_BidderAttach where ID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {

                // The Guid is bound as its hyphenated text form.
                return conn.Execute(strSql.ToString(),new {id=id.ToString()})>0;
            } 

        }

        /// <summary>
        /// 批量删除标书
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public bool MultiDelete(string[] ids)
        {
            bool tag = false;
            List<string> strlist = new List<string>();
            foreach (string item in ids)
            {
                strlist.Add(item);
            }
            using (var conn = dbHelper.OpenConnection())
            {
                // One transaction covers every delete, so a failed count undoes the ones already
                // run.
                using (var tran = conn.BeginTransaction())
                {
                    int tempCount = 0;
                    foreach (var id in strlist)
                    {
                        // A missing or repeated id deletes 0 rows, so the count falls short and
                        // the whole batch is rolled back. An empty array commits and returns true.
                        tempCount += conn.Execute(@"delete from tb_BidderAttach where ID=@id", new { id = id }, tran);
                    }

                    tag = tempCount == strlist.Count ? true : false;
                    if (tag)
                        tran.Commit();
                    else
                        tran.Rollback();
                    conn.Close();
                }

                return tag;
            }
        }
        /// <summary>
        /// 批量删除标书
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public bool MultiDeleteByAttachmentID(string[] ids)
        {
            bool tag = false;
            List<string> strlist = new List<string>();
            foreach (string item in ids)
            {
                strlist.Add(item);
            }
            using (var conn = dbHelper.OpenConnection())
            {
                using (var tran = conn.BeginTransaction())
                {
                    int tempCount = 0;
                    foreach (var id in strlist)
                    {
                        // This deletes every link row of that attachment, so one id can remove
                        // several rows.
                        tempCount += conn.Execute(@"delete from tb_BidderAttach where AttachMentID=@id", new { id = id }, tran);
                    }

                    // The test is on the sum. With ids {x, y}, x linked twice and y once gives 3,
                    // not 2, and rolls back. x linked twice and y not at all gives 2 and commits.
                    tag = tempCount == strlist.Count ? true : false;
                    if (tag)
                        tran.Commit();
                    else
                        tran.Rollback();
                    conn.Close();
                }

                return tag;
            }
        }

		public BidderAttachModel GetModel(Guid id)
		{
			StringBuilder strSql=new StringBuilder();
            // IP, MAC, IsRevert and RevertTime are not selected, so those properties keep their
            // defaults on the result. Returns null when the ID is absent.
            strSql.Append("select ID,RecordID,BidSectionID,BidderID,FileType,AttFileName,AttachMentID,Remark,Creator,CreateTime,Updator,UpdateTime from tb_BidderAttach  where ID=@id");
			using (IDbConnection conn = dbHelper.OpenConnection())
			{
				return conn.Query<BidderAttachModel>(strSql.ToString(),new { id = id }).FirstOrDefault();
			}
	
		}


		public IEnumerable<BidderAttachModel> PageList(BidderAttachVM vm, ref int total)
		{
			// Only paging settings reach DBHelper, and filling total is left to it through the ref
			// parameter.
			PPModel pp = new PPModel
			{
				PageIndex = vm.PageIndex,
				PageSize = vm.PageSize,
				Order = " ID ASC",
                TableName = "tb_BidderAttach"
			};
			return dbHelper.PageList<BidderAttachModel>(pp, ref total);
		}

        /// <summary>
        /// 分页
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public IEnumerable<BidderAttachVM> PageList(BidderAttachVM vm)
        {
            PPModel pp = new PPModel
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                TotalNum=vm.TotalNum,
                Order = " ID ASC",
                TableName = "tb_BidderAttach"
            };
            var list = dbHelper.PageList<BidderAttachVM>(pp);
            vm.TotalNum = pp.TotalNum;
            return list;
        }

        /// <summary>
        /// 根据标段、供应商和附件类型查询投标附件
        /// </summary>
        /// <param name="sectionsourceID"></param>
        /// <param name="bidderid"></param>
        /// <param name="AttFileType"></param>
        /// <returns></returns>
        public IEnumerable<BidderAttachVM> GetBidderAttachList(string sectionsourceID, string bidderid, int AttFileType)
        {
            StringBuilder strSql = new StringBuilder();
            // FileType, Creater and CreateTime come from the tb_attachment row, not the link row.
            // The LEFT JOIN to tb_bidfilekeys selects no columns, but an attachment with several
            // key rows is returned once per key row.
            strSql.Append(@"select b.ID, b.RecordID, b.BidSectionID, b.BidderID, b.AttachMentID, b.AttFileName, a.AttFileType as FileType, a.Creater as Creater, a.CreateTime as CreateTime, b.TendProjectId, 
                                b.AttPath, b.IsRevert, b.RevertTime from tb_attachment a INNER JOIN tb_bidderattach b
                                on a.ID = b.AttachMentID left join tb_bidfilekeys t on t.AttachID=a.ID where b.BidderID=@BidderID and a.SectionSourceID=@SectionSourceID 
                                and a.AttFileType=@AttFileType;");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // ToList runs the query while the connection is still open, before the using block
                // disposes it.
                return conn.Query<BidderAttachVM>(strSql.ToString(), new { SectionSourceID = sectionsourceID, BidderID = bidderid, AttFileType = AttFileType }).ToList();
            }
        }
	}
}
