/*
 * Reads and writes tb_Attachment rows, and joins them with tb_bidderattach and tb_bidfilekeys to
 * find a bidder's files for a section. Each method opens its own connection from the shared
 * DBHelper instance and disposes it before returning, so no connection or transaction is held
 * between calls. Dapper binds each @name in the SQL to the property of the same name on the model
 * or anonymous object passed in. The batch methods run one statement per item inside a single
 * transaction, and they commit only when the summed affected-row count equals the item count.
 * Paging is handed to DBHelper with the table name and a fixed ID-ascending order.
 */
using BridaLin.QueryDTO;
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
	public class AttachmentDAL :  IAttachmentDAL
	{	
        /// <summary>
        /// There is one helper per DAL instance, and every method asks it for a fresh connection,
        /// so an instance keeps no open connection between calls.
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();
        /// <summary>
        /// 把附件信息插入数据库
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Insert(AttachmentModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // Columns not listed here, such as Updator and IsImportSuccess, get the table's
            // defaults on insert. The method returns true when at least one row was inserted.
            strSql.Append("INSERT INTO tb_Attachment (ID,EnterpriseID,AttRelaID,AttPath,AttFileName,AttViewName,Creater,CreateTime,TendProjectid,AttFileType,SectionSourceID,FileTitle, FileVersion) VALUES (@ID,@EnterpriseID,@AttRelaID,@AttPath,@AttFileName,@AttViewName,@Creater,@CreateTime,@TendProjectid,@AttFileType,@SectionSourceID,@FileTitle,@FileVersion)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Execute(strSql.ToString(), model) > 0;
            }
        }

        public bool Update(AttachmentModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // Writes the listed columns from model to the row with the matching ID. TendProjectid,
            // AttFileType, SectionSourceID and FileVersion are not in the SET list, so they keep
            // their stored values. Returns false when the statement affects no rows, as when no
            // row has that ID.
            strSql.Append("UPDATE tb_Attachment SET ID=@ID,EnterpriseID=@EnterpriseID,AttRelaID=@AttRelaID,AttPath=@AttPath,AttFileName=@AttFileName,AttViewName=@AttViewName,Creater=@Creater,CreateTime=@CreateTime,Updator=@Updator,FileTitle=@FileTitle Where ID=@ID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Execute(strSql.ToString(), model) > 0;
            }
        }


        /// <summary>
        /// 更新附件
        /// </summary>
        /// <param name="attachmentVM"></param>
        /// <returns></returns>
        public bool UpdateAttachment(AttachmentVM attachmentVM)
        {
            StringBuilder sqlstr = new StringBuilder();
            // Only the import flag changes. IsImportSuccess and ID are read from attachmentVM, and
            // its other properties are not written.
            sqlstr.Append("UPDATE tb_Attachment SET IsImportSuccess=@IsImportSuccess WHERE ID=@ID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Execute(sqlstr.ToString(),attachmentVM) > 0;
            }
        }
        /// <summary>
        /// 更新tb_attachment 的 IsImport 状态  true 导入成功 false 导入失败
        /// </summary>
        /// <param name="lstattachmentVM"></param>
        /// <returns></returns>
        public bool BatchUpdateAttachment(List<AttachmentVM> lstattachmentVM)
        {
            //批量更新 判断导入状态 根据状态 前台再进行下一步
            bool tag = false;
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // All updates share one transaction, so the batch is kept as a whole or not at
                // all.
                using (var tran = conn.BeginTransaction())
                {
                    int result = 0;
                    foreach (AttachmentVM item in lstattachmentVM)
                    {
                        // Each update adds its affected-row count, and an ID with no matching row
                        // adds 0.
                        result += conn.Execute("UPDATE tb_Attachment SET IsImportSuccess=@isImport WHERE ID=@attID", new { isImport = item.IsImportSuccess, attID = item.ID }, tran);
                    }

                    // Commits only when the sum equals the item count. With 3 items where one ID
                    // is missing, result is 2, so every update is rolled back and false is
                    // returned. An empty list gives 0 == 0 and returns true.
                    tag = result == lstattachmentVM.Count ? true : false;
                    if (tag) tran.Commit();
                    else tran.Rollback();

                    conn.Close();
                }

                return tag;
            }
        }
        public bool Delete(Guid id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from tb_Attachment where ID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {

                // The Guid is bound as its hyphenated 36-character text, so ID is compared against
                // that string.
                return conn.Execute(strSql.ToString(), new { id = id.ToString() }) > 0;
            }

        }

        /// <summary>
        /// 批量删除标书
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public bool MultiDelete(string[] ids)
        {
            // All given IDs are deleted in one transaction, or none are.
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
                        // A missing ID, or the second occurrence of a repeated ID, deletes 0 rows
                        // and so lowers tempCount.
                        tempCount += conn.Execute(@"delete from tb_Attachment where ID=@id", new { id = id }, tran);
                    }

                    // Example: with ids {a, b, c} where b is absent, tempCount is 2, not 3, so the
                    // rollback restores a and c and false is returned. An empty array commits
                    // nothing and returns true.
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


        public AttachmentModel GetModel(Guid id)
        {
            StringBuilder strSql = new StringBuilder();
            // Only the listed columns are read, so properties such as SectionSourceID, FileVersion
            // or IsImportSuccess keep their defaults on the returned model. Returns null when no
            // row has the ID.
            strSql.Append("select ID,EnterpriseID,AttRelaID,AttPath,AttFileName,AttViewName,Creater,TendProjectid, CreateTime,AttFileType,Updator,FileTitle from tb_Attachment  where ID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<AttachmentModel>(strSql.ToString(), new { id = id }).FirstOrDefault();
            }

        }

        /// <summary>
        /// 根据标段id和供应商id获取附件
        /// </summary>
        /// <param name="sectionsourceID"></param>
        /// <param name="bidderid"></param>
        /// <param name="AttFileType"></param>
        /// <returns></returns>
        public AttachmentVM GetBidderAttach(string sectionsourceID, string bidderid, int AttFileType)
        {
            StringBuilder strSql = new StringBuilder();
            // The inner joins require a tb_bidderattach row for the bidder and a tb_bidfilekeys
            // row with IsRevert = 0, so an attachment missing either is not found. The IDs are
            // aliased to AttachmentID, BidderAttachMentID and bidFileKeysID so Dapper fills those
            // properties of AttachmentVM.
            strSql.Append(@"select a.ID as AttachmentID,b.ID as BidderAttachMentID,t.ID as bidFileKeysID,a.FileTitle from tb_attachment a INNER JOIN tb_bidderattach b
                                on a.ID = b.AttachMentID inner join tb_bidfilekeys t on t.AttachID=a.ID where b.BidderID=@BidderID and t.IsRevert = 0 and a.SectionSourceID=@SectionSourceID 
                                and a.AttFileType=@AttFileType;");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // There is no ORDER BY, so when several rows match, the database decides which one
                // FirstOrDefault takes. Returns null when none match.
                return conn.Query<AttachmentVM>(strSql.ToString(), new { SectionSourceID = sectionsourceID, BidderID = bidderid, AttFileType = AttFileType }).FirstOrDefault();
            }
        }


        /// <summary>
        /// 根据标段\供应商\附件类型 获取附件
        /// </summary>
        /// <param name="sectionsourceID"></param>
        /// <param name="bidderid"></param>
        /// <param name="AttFileType"></param>
        /// <returns></returns>
        public AttachmentVM GetAttachByBidder(string sectionsourceID, string bidderid, int AttFileType)
        {
            StringBuilder strSql = new StringBuilder();
            // The IsRevert test sits in the join condition. A NULL IsRevert fails <>1 in SQL, so
            // such links are excluded along with reverted ones.
            strSql.Append(@"select a.* from tb_attachment a INNER JOIN tb_bidderattach b
                                on a.ID = b.AttachMentID and b.IsRevert<>1 where b.BidderID=@BidderID and a.SectionSourceID=@SectionSourceID 
                                and a.AttFileType=@AttFileType;");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<AttachmentVM>(strSql.ToString(), new { SectionSourceID = sectionsourceID, BidderID = bidderid, AttFileType = AttFileType }).FirstOrDefault();
            }
        }


        /// <summary>
        /// 根据标段ID查询 投标附件关系表中已提交的(除了供应商的响应文件，其他附件都是标段ID)
        /// </summary>
        /// <param name="bidID">标段ID</param>
        /// <returns></returns>
        public List<AttachmentVM> GetList(string bidID)
        {
            // The WHERE tests a column of b, so attachments with no tb_bidderattach row are
            // dropped even though the join is LEFT. An attachment linked by several rows for the
            // section appears once per row.
            string strSql = @"select a.*
            from tb_Attachment a
            left join tb_bidderattach  b on a.ID=b.AttachMentID
            where b.BidSectionID=@bidID";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // ToList materialises the rows while the connection is still open.
                var data = conn.Query<AttachmentVM>(strSql, new { bidID = bidID }).ToList();
                return data;
            }
        }


        /// <summary>
        /// 用于流程图查看politemp阶段 供应商生成的附件
        /// </summary>
        /// <param name="attachmentVM"></param>
        /// <returns></returns>
        public List<AttachmentVM> GetpdfAttachList(AttachmentVM attachmentVM)
        {
            string strSql = string.Empty;
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // A non-empty BidderID limits the result to attachments that bidder is linked to.
                // A null or empty one returns every attachment of the section and type.
                if (!string.IsNullOrEmpty(attachmentVM.BidderID))
                {
                    // The bidder filter is in the join condition, so only link rows for that
                    // bidder pair with an attachment, and each pairing yields one row.
                    strSql = @"SELECT t1.*, t2.*, t1.ID from tb_attachment t1 inner join tb_bidderattach t2 on (t1.ID=t2.AttachMentID and t2.BidderID=@BidderID)
                                       where AttFileType=@AttFileType and SectionSourceID=@SectionSourceID ;";
                    return conn.Query<AttachmentVM>(strSql, new { AttFileType = attachmentVM.AttFileType, SectionSourceID = attachmentVM.SectionSourceID, BidderID = attachmentVM.BidderID }).ToList();
                }
                else
                {
                    strSql = @"SELECT * from tb_attachment where AttFileType=@AttFileType and SectionSourceID=@SectionSourceID;";
                    return conn.Query<AttachmentVM>(strSql, new { AttFileType = attachmentVM.AttFileType, SectionSourceID = attachmentVM.SectionSourceID }).ToList();
                }
            }
        }

        /// <summary>
        /// 获取分页列表
        /// </summary>
        /// <param name="vm"></param>
        /// <param name="total"></param>
        /// <returns></returns>
		public IEnumerable<AttachmentModel> PageList(AttachmentVM vm, ref int total)
		{
			// Only the paging fields, the table name and the order are passed, so other properties
			// of vm do not filter the page. Filling total is left to DBHelper.PageList through the
			// ref parameter.
			PPModel pp = new PPModel
			{
				PageIndex = vm.PageIndex,
				PageSize = vm.PageSize,
				Order = " ID ASC",
				TableName = "tb_Attachment"
			};
			return dbHelper.PageList<AttachmentModel>(pp, ref total);
		}

        /// <summary>
        /// 获取分页列表
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public IEnumerable<AttachmentVM> PageList(AttachmentVM vm)
        {
            // vm.TotalNum is passed in through pp.
            PPModel pp = new PPModel
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                TotalNum=vm.TotalNum,
                Order = " ID ASC",
                TableName = "tb_Attachment"
            };
            var list = dbHelper.PageList<AttachmentVM>(pp);
            // The count DBHelper leaves in pp.TotalNum is copied back, so callers read the total
            // from vm after the call.
            vm.TotalNum = pp.TotalNum;
            return list;
        }
        /// <summary>
        /// 获取数据（GetVMByRelaID）
        /// </summary>
        public AttachmentModel GetVMByRelaID(Guid relaID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_attachment LIMIT 1");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<AttachmentModel>(strSql.ToString(), null).FirstOrDefault();
            }
        }
	}
}
