/*
 * Handles several tables used during evaluation. It manages per-expert records in tb_noevalresult
 * and rows in tb_NoevalStep. It lists attachments linked to bidders or to templates. It also
 * stores method responses and bidder tender files. Each method opens its own connection from an
 * instance-owned DBHelper. The multi-row or multi-table writes run in one transaction, and
 * affected-row counts decide whether they commit or roll back. InsertTemplateAttachment and
 * AddBidderAtt also catch exceptions, log them and roll back, returning false.
 */
using Dapper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.DB.Utility;
using BridaLin.Log.Utility;
using BridaLin.ViewModel;

namespace BridaLin.DAL
{
    public class NoEvalDAL : INoEvalDAL
    {
        /// <summary>
        /// Instance-owned helper; each method below opens and disposes its own connection from it.
        /// </summary>
        private readonly Maticsoft.DBUtility.DBHelper dbHelper = new Maticsoft.DBUtility.DBHelper();

        /// <summary>
        /// Deletes every tb_noevalresult row of the expert across all steps and bidders; false when
        /// the expert had none.
        /// </summary>
        public bool ClearByExperter(string experter)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"delete from tb_noevalresult where ExpertID=@experter");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int row = conn.Execute(strSql.ToString(), new { experter = experter });
                return row > 0 ? true : false;
            }

        }

        /// <summary>
        /// Same pattern as the step version below: per-ID deletes in one transaction, true only
        /// when deleted rows equal the ID count, commit either way.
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
                    int num = 0;
                    foreach (var id in lstID)
                    {
                        num += conn.Execute("delete from tb_noevalresult where ID=@id", new { id = id }, tran);
                    }
                    flag = num == lstID.Count ? true : false;
                    tran.Commit();
                }
                return flag;
            }
        }


        /// <summary>
        /// 获得数据实体
        /// </summary>
        public BridaLin.Model.NoevalresultModel Get(Guid id)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,BidderId,EvalNodeStepId,ExpertId,StepType,Remark,Creator,CreateTime,Updator,UpdateTime from tb_noevalresult");
            strSql.Append(" where ID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // FirstOrDefault yields null when no row has this ID.
                return conn.Query<NoevalresultModel>(strSql.ToString(), new { id = id }).FirstOrDefault();
            }
        }

        /// <summary>
        /// The argument is appended verbatim after the SELECT, so the caller supplies the whole
        /// tail including the WHERE keyword, for example "where ExpertID='x'". A null or empty
        /// argument returns every row of the table.
        /// </summary>
        public List<NoevalresultModel> GetNoevalresult(string sql)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select * from tb_noevalresult ");
            if (!string.IsNullOrEmpty(sql))
            {
                sb.Append(sql);
            }
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<NoevalresultModel>(sb.ToString()).ToList();
            }
        }
        /// <summary>
        /// The inner joins drop any result whose expert, node step or bidder row is missing; the
        /// aliases BidderName, ExperterName and NodeName are what fill those view-model properties.
        /// </summary>
        public List<NoevalresultVM> GetNoevalresultList(string nodeId)
        {
            string sql = @"SELECT a.ID,a.EvalNodeStepId ,a.ExpertId,a.BidderId,a.StepType,a.Remark, d.Name as BidderName,
                            b.Name as ExperterName,c.NodeName  from tb_noevalresult a  INNER JOIN tb_experter b 
                            on a.ExpertID = b.ID INNER JOIN tb_evalnodestep c 
                            on a.EvalNodeStepId = c.ID  INNER JOIN  tb_bidder d
                            on a.BidderId = d.ID where a.EvalNodeStepId=@nodeId";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<NoevalresultVM>(sql, new { nodeId = nodeId }).ToList();
            }
        }
        /// <summary>
        /// Deletes tb_NoevalStep rows by ID in one transaction and leaves tb_noevalresult
        /// untouched. It returns true only when every ID removed a row, for example 2 of 3 gives
        /// false, and it still commits the rows that were deleted.
        /// </summary>
        public bool MultiStepDelete(string[] ids)
        {
            bool flag = false;

            List<string> lstID = new List<string>();
           
            foreach (string entity in ids)
            {
                lstID.Add(entity);
            }
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction tran = conn.BeginTransaction())
                {
                    int num = 0;
                    foreach (var id in lstID)
                    {
                        num += conn.Execute("delete from tb_NoevalStep where ID=@id", new { id = id }, tran);
                    }
                    flag = num == lstID.Count ? true : false;
                    tran.Commit();
                }
                return flag;
            }
        }


        /// <summary>
        /// 获得数据实体
        /// </summary>
        public BridaLin.Model.NoevalStepModel GetModel(Guid id)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,Name,ReviewTeam,PreImagePath,OldImagePath,Creator,CreateTime,Updator,UpdateTime,StepType,RecordID,EnterpriseID from tb_NoevalStep ");
            strSql.Append(" where ID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // FirstOrDefault yields null when no row has this ID.
                return conn.Query<NoevalStepModel>(strSql.ToString(), new { id = id }).FirstOrDefault();
            }
        }

        /// <summary>
        /// The argument is matched against EnterpriseID, not the step's own ID, so this lists every
        /// step of one enterprise.
        /// </summary>
        public List<NoevalStepVM> GetList(string id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from tb_NoevalStep where EnterpriseID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<NoevalStepVM>(strSql.ToString(), new { id = id }).ToList();
            }
        }

        /// <summary>
        /// The text is placed after "where 1=1 and ", so it must be a complete boolean SQL
        /// expression; an empty string leaves a dangling "and" and the query fails. Only
        /// attachments linked to a bidder through tb_bidderattach are returned.
        /// </summary>
        public List<AttachmentVM> GetAttachmentList(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@" select t.*,b.Name  as BidderName,a.BidderID from tb_attachment t ");
            strSql.Append(" inner join tb_bidderattach a on t.ID = a.AttachMentID");
            strSql.Append(" inner join tb_bidder b on a.BidderID =b.ID");
            strSql.Append(" where 1=1 and "+ condition);
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<AttachmentVM>(strSql.ToString()).ToList();
            }
        }

        /// <summary>
        /// Rows whose link has IsDel null or 0 count as live, so soft-deleted ones from
        /// DelTemplateAttach are left out; newest CreateTime comes first.
        /// </summary>
        public List<AttachmentVM> GetTemplateAttachmentList(string SectionSourceID, int attFileType)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@" select t.*,a.id as TemplateID,a.Directory from tb_attachment t ");
            strSql.Append(" inner join tb_templateattach a on t.ID = a.AttachMentID");
            strSql.Append(" where t.SectionSourceID =@SectionSourceID and t.AttFileType =@attType and (a.IsDel is null or a.IsDel = 0) order by CreateTime desc");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<AttachmentVM>(strSql.ToString(), new { SectionSourceID = SectionSourceID, attType = attFileType}).ToList();
            }
        }
        /// <summary>
        /// 新增招标工程文件到数据库
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool InsertTemplateAttachment(TendFileAttachDto dto)
        {
            bool flag = false;
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    try
                    {
                        var row = 0;
                        //文件信息插入到tb_attachment中
                        string strSql = "INSERT INTO tb_Attachment (ID,EnterpriseID,AttRelaID,AttPath,AttFileName,AttViewName,Creater,CreateTime,TendProjectid,AttFileType,SectionSourceID,FileTitle, FileVersion, FileSize, FileMD5) \r\n                        VALUES (@ID,@EnterpriseID,@AttRelaID,@AttPath,@AttFileName,@AttViewName,@Creater,@CreateTime,@TendProjectid,@AttFileType,@SectionSourceID,@FileTitle,@FileVersion,@FileSize, @FileMD5);";
                        row +=conn.Execute(strSql, dto.attachment, trans);
                        //数据信息插入到tb_TemplateAttach中
                        strSql = "INSERT INTO tb_TemplateAttach (ID,Type,Attachmentid,Remark,Directory, IsDel, ProjectCode, ProjectName, TendProjectID, TendProjectCode, TendProjectName, BidSectionCode, BidSectionID, BidSectionName) \r\n                        VALUES (@ID,@Type,@Attachmentid,@Remark,@Directory, @IsDel, @ProjectCode, @ProjectName, @TendProjectID, @TendProjectCode, @TendProjectName, @BidSectionCode, @BidSectionID, @BidSectionName)";
                        row += conn.Execute(strSql, dto.tempAttach, trans);
                      
                        // One row from each insert is expected; any other total means a partial
                        // write, so nothing is kept.
                        if (row == 2)
                        {
                            trans.Commit();
                            flag = true;
                        }
                        else
                            trans.Rollback();
                    }
                    catch (Exception ex)
                    {
                        // Exceptions are logged, the transaction is rolled back and false is
                        // returned rather than rethrown.
                        Trace.Error("InsertTemplateAttachment", ex);
                        trans.Rollback();
                    }
                }
                return flag;
            }
        }

        /// <summary>
        /// Soft delete: only the link is flagged, and the tb_attachment row stays. The result is
        /// true only when exactly one link row was updated.
        /// </summary>
        public bool DelTemplateAttach(string id)
        {
            var strSql = new StringBuilder();
            strSql.Append(" update tb_templateattach set IsDel =1 where ID=@ID ");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                var row = conn.Execute(strSql.ToString(), new { ID = id });
                return row == 1 ? true : false;
            }
        }
        /// <summary>
        /// 获取列表
        /// </summary>
        /// <returns></returns>
        public List<AttachmentVM> GetAttachmentListByDto(string tenderprojectID, string sectionsourceid, int attFileType, string bidderID)
        {
            StringBuilder strSql = new StringBuilder();
            if (attFileType == 1)
            {
                strSql.Append(" select t.*,a.id as TemplateID,a.Directory from tb_attachment t inner join tb_templateattach a on t.ID = a.AttachMentID " +
                              " left join tb_bidfilekeys t2 ON t.ID=t2.AttachID" +
                              " where 1=1 and t.SectionSourceID=@SectionSourceID and t.AttFileType=@AttFileType and t2.IsRevert = 0");
            }
            else if (attFileType == 3 || attFileType == 4)
            {
                // Here the key table is joined on the bidder-attach ID (b.id), whereas the type 1
                // query joins it on the attachment ID.
                strSql.Append(@"select a.ID as AttachmentID,b.ID as BidderAttachMentID,t2.ID as bidFileKeysID from tb_attachment  a INNER JOIN tb_bidderattach b
                                on a.ID = b.AttachMentID left join tb_bidfilekeys t2 on b.id=t2.AttachID  where b.BidderID=@BidderID and a.SectionSourceID=@SectionSourceID
                                and a.AttFileType=@AttFileType and t2.IsRevert = 0;");
            }
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<AttachmentVM>(strSql.ToString(), new { SectionSourceID = sectionsourceid, 
                    AttFileType = attFileType, BidderID=bidderID}).ToList();
            }
        }

        /// <summary>
        /// Replaces a bidder's method responses for a section. Old rows are deleted first, then
        /// each model is inserted, all in one transaction committed only when inserts reach the
        /// list count. A null or empty list does nothing and returns false.
        /// </summary>
        public bool BatchInsertResponse(List<MethodResponseVM> lst)
        {
            bool flag = false;

            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction transaction = conn.BeginTransaction())
                {
                    #region 批量插入方法响应

                    if (lst != null && lst.Count > 0)
                    {
                        string strSql = @"delete from tb_methodresponse where BidderID = @BidderID and BidSectionID=@BidSectionID  ;";
                        // The delete takes BidderID and BidSectionID from the first element only,
                        // so the list is expected to hold one bidder and section.
                        conn.Execute(strSql.ToString(), lst[0], transaction);
                        strSql =
                            "INSERT INTO tb_MethodResponse (ID,ItemID,StepID,BidSectionID, BidderID,bResponse,Reason,Page,FileName) VALUES (@ID,@ItemID,@StepID,@BidSectionID, @BidderID,@bResponse,@Reason,@Page,@FileName)";
                        int row = 0;
                        lst.ForEach(model => row += conn.Execute(strSql.ToString(), model, transaction));
                        // Each insert adds one row, so n models give row = n and the transaction
                        // commits.
                        flag = (row >= lst.Count ? 1 : 0) == 1;

                        if (flag)
                        {
                            transaction.Commit();
                        }
                        else
                            transaction.Rollback();
                    }

                    #endregion
                }
                return flag;
            }
        }
        /// <summary>
        ///  入围存档  投标人标书入库
        /// </summary>
        /// <param name="bidderAtt"></param>
        /// <returns></returns>
        public bool AddBidderAtt(BidderAttachVM bidderAtt)
        {
            bool flag = false;

            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction transaction = conn.BeginTransaction())
                {
                    try
                    {
                        AttachmentVM attVM = new AttachmentVM();
                        attVM.ID = System.Guid.NewGuid().ToString();
                        // This copies the caller's AttachMentID before it is overwritten two steps
                        // below, so the order of these assignments matters.
                        attVM.AttachmentID = bidderAtt.AttachMentID;
                        attVM.AttFileName = bidderAtt.AttFileName;
                        attVM.AttPath = bidderAtt.AttPath;
                        attVM.AttFileType = bidderAtt.FileType;
                        attVM.AttRelaID = bidderAtt.AttRelaID;
                        attVM.TendProjectid = bidderAtt.TendProjectId;
                        attVM.SectionSourceID = bidderAtt.BidSectionID;
                        attVM.EnterpriseID = bidderAtt.EnterpriseID;
                        attVM.AttViewName = bidderAtt.AttFileName;
                        // The caller's object is changed here so that the link row inserted next
                        // points at the new attachment ID.
                        bidderAtt.AttachMentID = attVM.ID;//保证BidderAttID=AttachID
                        #region "增加附件信息到数据库"
                        string strSql = "INSERT INTO tb_Attachment (ID,EnterpriseID,AttRelaID,AttPath,AttFileName,AttViewName,TendProjectid,AttFileType,SectionSourceID,FileTitle)\r\n                                 VALUES (@ID,@EnterpriseID,@AttRelaID,@AttPath,@AttFileName,@AttViewName,@TendProjectid,@AttFileType,@SectionSourceID,@FileTitle)";
                        conn.Execute(strSql.ToString(), attVM, transaction);
                        #endregion

                        #region "增加投标人标书信息到数据库"
                        strSql = @"delete from tb_bidderattach where BidderID = @BidderID and BidSectionID=@BidSectionID and FileType=@FileType ;
INSERT INTO tb_BidderAttach (ID,RecordID,BidSectionID,BidderID,AttachMentID,Remark,IP,MAC,HDNumber,FileCreateTime,NoResReason,Creator,CreateTime,FileType,AttFileName,TendProjectId,AttPath)
VALUES (@ID,@RecordID,@BidSectionID,@BidderID,@AttachMentID,@Remark,@IP,@MAC,@HDNumber,@FileCreateTime,@NoResReason,@Creator,@CreateTime,@FileType,@AttFileName,@TendProjectId,@AttPath);";
                        // The delete and the insert run as one batch; any reported row count above
                        // zero counts as success.
                        flag = conn.Execute(strSql.ToString(), bidderAtt, transaction) > 0 ? true : false;
                        #endregion
                        #region "事务处理"

                        if (flag)
                        {
                            transaction.Commit();
                        }
                        else
                            transaction.Rollback();
                        #endregion
                    }
                    catch (Exception err)
                    {
                        // Failures are logged and rolled back, and flag stays false unless the
                        // failure came after it was set.
                        LogHelper.WriteException(err);
                        transaction.Rollback();
                    }
                }
                return flag;
            }

        }

    }
}
