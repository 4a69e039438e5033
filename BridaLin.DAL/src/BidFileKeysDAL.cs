/*
 * Stores and reads the per-bidder, per-section key rows in tb_bidfilekeys, and the attachment,
 * bidder-attachment and attachment-relation rows linked to them, by running parameterized SQL
 * through Dapper. Uploads insert an attachment, a relation and, when needed, a key row. The
 * decrypt methods then write bidder and tenderer keys and flags. Listing and lookup queries join
 * key rows to relations and attachments, mostly skipping revoked rows (IsRevert=0). Withdrawal
 * either sets IsRevert=1 or deletes rows. Multi-row writes share one transaction and commit only
 * when affected-row counts match. Some statements branch on dbHelper.dbType to choose MySQL
 * now()/UUID() or SQL Server getdate()/newid().
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BridaLin.Model;
using BridaLin.IDAL;
using BridaLin.DB.Utility;
using Maticsoft.DBUtility;
using System.Data;
using Dapper;
using BridaLin.ViewModel;
using BridaLin.QueryDTO;
using BridaLin.Log.Utility;

namespace BridaLin.DAL
{
    /// <summary>
    /// tb_BidFileKeys数据访问
    /// </summary>
    public class BidFileKeysDAL : IBidFileKeysDAL
    {
        /// <summary>
        /// Shared helper for the whole class: methods call OpenConnection on it for a fresh
        /// connection, usually disposed by a using block, and read its dbType to pick a SQL dialect
        /// where date or id functions differ.
        /// </summary>
        Maticsoft.DBUtility.DBHelper dbHelper = new Maticsoft.DBUtility.DBHelper();

        /// <summary>
        /// 新增实体类
        /// </summary>
        /// <param name="model">实体类</param>
        /// <returns></returns>
        public bool Insert(Model.BidFileKeysModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // Dapper binds each @name to the model property of the same name, so the model must
            // expose all sixteen columns, including ID, which the caller supplies rather than the
            // database.
            strSql.Append(@"INSERT INTO tb_bidfilekeys (ID,BidderID,SectionSourceID,UploadTime,DecryptTime,TenderEncrypKey,BidderEncrypKey,
    TenderDecryptKey,BidderDecryptKey,DecrypIP,Memo,IsDecrypt,IsManagerDecrypt,AttachID, IsRevert,ManagerDecryptTime) VALUES (@ID,@BidderID,@SectionSourceID,@UploadTime,
    @DecryptTime,@TenderEncrypKey,@BidderEncrypKey,@TenderDecryptKey,@BidderDecryptKey,@DecrypIP,@Memo,@IsDecrypt,@IsManagerDecrypt,@AttachID, @IsRevert,@ManagerDecryptTime);");

            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Execute returns the affected row count; any positive count becomes true, so a
                // statement that inserts nothing yields false instead of throwing.
                return conn.Execute(strSql.ToString(), model) > 0 ? true : false;
            }
        }


        /// <summary>
        /// 根据ID删除实体类
        /// </summary>
        /// <param name="BidFileKeysID">删除条件</param>
        /// <returns></returns>
        public bool Delete(string BidFileKeysID)
        {
            // Removes only the key row; tb_attachment and relation rows that point at this ID are
            // left in place. Returns false when no row has the given ID.
            string strSql = "DELETE  from tb_bidfilekeys where ID=@BidFileKeysID ;";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Execute(strSql.ToString(), new { BidFileKeysID = BidFileKeysID }) > 0 ? true : false;
            }
        }


        /// <summary>
        /// 更新一个实体
        /// </summary>
        /// <param name="model">实体类</param>
        /// <returns></returns>
        public bool UpdateVM(Model.BidFileKeysModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // Rewrites every column except Memo and AttachID, which keep their stored values; the
            // row is chosen by model.ID and false means no row had that ID.
            strSql.Append("Update tb_bidfilekeys set BidderID=@BidderID,SectionSourceID=@SectionSourceID,UploadTime=@UploadTime,DecryptTime=@DecryptTime,TenderEncrypKey=@TenderEncrypKey,BidderEncrypKey=@BidderEncrypKey,TenderDecryptKey=@TenderDecryptKey,BidderDecryptKey=@BidderDecryptKey,DecrypIP=@DecrypIP,IsDecrypt=@IsDecrypt,IsManagerDecrypt=@IsManagerDecrypt, IsRevert=@IsRevert,ManagerDecryptTime=@ManagerDecryptTime where ID=@ID");

            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Execute(strSql.ToString(), model) > 0 ? true : false;
            }
        }

        /// <summary>
        /// Updates many key rows as one unit; unlike UpdateVM this statement also writes Memo.
        /// </summary>
        public bool BatchUpdateVM(List<BidFileKeysModel> _lstvm)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("Update tb_bidfilekeys set BidderID=@BidderID,SectionSourceID=@SectionSourceID,UploadTime=@UploadTime,DecryptTime=@DecryptTime,ManagerDecryptTime=@ManagerDecryptTime,TenderEncrypKey=@TenderEncrypKey,BidderEncrypKey=@BidderEncrypKey,TenderDecryptKey=@TenderDecryptKey,BidderDecryptKey=@BidderDecryptKey,DecrypIP=@DecrypIP,Memo=@Memo,IsDecrypt=@IsDecrypt,IsManagerDecrypt=@IsManagerDecrypt, IsRevert=@IsRevert,ManagerDecryptTime=@ManagerDecryptTime where ID=@ID");
            bool nResult = false;
            int excuteCount = 0;
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Every Execute below is given this transaction, so either all updates persist or
                // none do.
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    foreach (BidFileKeysModel model in _lstvm)
                    {
                        excuteCount += conn.Execute(strSql.ToString(), model, trans);
                    }
                    // Commits only when the summed affected counts equal the list size, e.g. 3
                    // models with one unknown ID give 2, which is not 3, so all are rolled back
                    // and false returned; an empty list gives 0 == 0 and commits as true.
                    nResult = (excuteCount == _lstvm.Count) ? true : false;
                    if (nResult)
                    {
                        trans.Commit();
                    }
                    else
                    {
                        trans.Rollback();
                    }
                }
                return nResult;
            }
        }



        /// <summary>
        /// 获取tb_BidFileKeys实体类
        /// </summary>
        /// <param name="sectionSourceID">查询条件</param>
        /// <returns>tb_BidFileKeys实体类</returns>
        public List<BidFileKeysVM> GetVM(string sectionSourceID)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns every non-revoked key row of the section; an unknown section yields an empty
            // list rather than null.
            strSql.Append("select * from tb_bidfilekeys where SectionSourceID=@sectionSourceID and IsRevert = 0");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // The positional arguments are transaction null, buffered true, no command timeout
                // and no command type; ToList materializes the rows before the connection is
                // disposed.
                return conn.Query<BidFileKeysVM>(strSql.ToString(), new { sectionSourceID = sectionSourceID }, null, true, null, null).ToList();
            }
        }


        /// <summary>
        /// 按照bidSection中的sourceID抽取其他表的必要信息（投标文件）
        /// </summary>
        /// <param name="sectionSourceID"></param>
        /// <returns></returns>
        public List<BidFileKeysDto> GetBidFileKeysDtoByBidID(string sectionSourceID, string FileType)
        {
            // Reaches the file through the key row's own AttachID, and the inner join also
            // requires the attachment to carry the same SectionSourceID, so key rows with no
            // matching attachment of the requested AttFileType are dropped.
            string strSql = @"select t1.ID, t1.BidderID,t1.SectionSourceID,t1.UploadTime,t1.DecryptTime,t1.TenderEncrypKey,t1.BidderEncrypKey,t1.TenderDecryptKey,
                            t1.BidderDecryptKey,t1.IsDecrypt,t1.IsManagerDecrypt, t1.IsRevert, t2.attpath as FilePath,t2.IsImportSuccess ,t1.AttachID,t1.ManagerDecryptTime,
                            t2.AttRelaID from tb_bidfilekeys t1 inner JOIN tb_attachment t2 on t2.ID=t1.AttachID and t1.SectionSourceID=t2.SectionSourceID
                            where t1.SectionSourceID=@SectionSourceID and t2.AttFileType=@FileType and t1.IsRevert = 0; ";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<BidFileKeysDto>(strSql, new { sectionSourceID = sectionSourceID, FileType = FileType }, null, true, null, null).ToList();
            }
        }

        /// <summary>
        /// 根据标段ID获取投标商文件对象
        /// </summary>
        /// <param name="bidsetionid"></param>
        /// <returns></returns>
        public List<BidFileKeysDto> GetBidFileKeysDto(string bidsetionid)
        {
            // Starts from the signed (IsSign=1) bidder records of one bid section, maps
            // BidSectionID to SectionSourceID through tb_bidsection, then joins the bidder's key
            // row and its attachment; IsDecrypt and DecryptTime are also exposed as
            // IsBidderDecrypt and BidderDecryptTime.
            string strSql = @" SELECT t1.*,t1.IsDecrypt as IsBidderDecrypt,t3.SortNumber,t2.Name as BidderName,t5.attpath as FilePath,t5.IsImportSuccess,t5.AttRelaID,
                                t1.DecryptTime as BidderDecryptTime
                                FROM   tb_bidderrecord t3 inner JOIN 
                              tb_bidder t2 on t2.ID=t3.BidderID  INNER JOIN tb_bidsection t4 on t4.bidsectionid=t3.bidsectionid 
                              inner JOIN tb_bidfilekeys t1 on t1.BidderID=t2.ID and t1.sectionsourceid=t4.sectionsourceid
                              inner JOIN tb_attachment t5 on t5.ID=t1.AttachID
                              WHERE t3.BidSectionID=@bidsetionid and t3.IsSign=1 and t1.IsRevert = 0";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<BidFileKeysDto>(strSql, new { bidsetionid = bidsetionid }, null, true, null, null).ToList();
            }
        }

        /// <summary>
        /// 根据BidFileKeysDto查询BidFileKeysVM
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public BidFileKeysVM GetBidFileKeyByDto(BidFileKeysDto dto)
        {
            // Unlike the queries above, this one reaches attachments through
            // tb_bidderattachmentrelation rather than the key row's AttachID. It keeps only
            // relations not marked revoked (IsRevert != 1) and attachments of AttFileType 3.
            string strSql = @"select t1.BidderEncrypKey, t1.TenderEncrypKey, t1.TendererBidderEncrypt,t1.SectionSourceID, t1.BidderID, t3.AttPath as FilePath,
                            t3.AttRelaID as AttRealID, t3.FileTitle, t1.IsTwoStage
                            from tb_bidfilekeys t1 inner join tb_bidderattachmentrelation t2 on t1.ID = t2.BidFileID
                            inner join tb_attachment t3 on t2.AttID = t3.ID
                            where t1.BidderID = @BidderID and
                            t1.SectionSourceID = @SectionSourceID and t2.IsRevert != 1 and t3.AttFileType = 3;";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // With no ORDER BY, when several relations match, which one FirstOrDefault returns
                // is not fixed; no match returns null.
                return conn.Query<BidFileKeysVM>(strSql, new { dto.BidderID, dto.SectionSourceID }, null, true, null, null).FirstOrDefault();
            }
        }

        /// <summary>
        /// 添加投标商解密密钥
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool AddBidderDecryptKey(BidFileKeysVM dto)
        {
            // Stores the bidder's decrypt key, IP and time and sets IsDecrypt=1 on every
            // non-revoked key row of this bidder in the section; true if at least one row changed.
            string strSql = @"Update tb_bidfilekeys set BidderDecryptKey=@key,DecrypIP=@IP,DecryptTime=@time,IsDecrypt=1
                               where  BidderID=@biderId and SectionSourceID=@ID and IsRevert = 0;";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Execute(strSql, new { key = dto.BidderDecryptKey, time = dto.DecryptTime, biderId = dto.BidderID, ID = dto.SectionSourceID, IP = dto.DecrypIP }) > 0 ? true : false;
            }
        }

        /// <summary>
        /// 添加招标人解密密钥
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool AddTendderDecryptKey(BidFileKeysVM dto)
        {
            // Has no bidder filter, so the tenderer key and ManagerDecryptTime go onto every
            // non-revoked key row of the section whose bidder has already decrypted; rows still at
            // IsDecrypt=0 are skipped.
            string strSql = @"Update tb_bidfilekeys set TenderDecryptKey=@key, IsManagerDecrypt=1,ManagerDecryptTime=@ManagerDecryptTime
                               where  IsDecrypt=1 and SectionSourceID=@ID and IsRevert = 0;";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Example: a section with bidders A and B where only A has run AddBidderDecryptKey
                // updates just A's row and returns true; with neither it updates nothing and
                // returns false.
                return conn.Execute(strSql, new { key = dto.TenderDecryptKey, ID = dto.SectionSourceID, ManagerDecryptTime = dto.ManagerDecryptTime }) > 0 ? true : false;
            }
        }

        /// <summary>
        /// 根据dto对象查询解密对象
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public BidFileKeysVM GetDecrytFileKey(BidFileKeysDto dto)
        {
            // Returns a row only after both the bidder (IsDecrypt=1) and the tenderer
            // (IsManagerDecrypt=1) have decrypted; AttRelaID is placed in AttachID, and the left
            // join keeps the row with a null BidderName when the bidder record is missing.
            string strSql = @"SELECT a.BidderDecryptKey,a.TenderDecryptKey,b.AttPath as FilePath,b.AttRelaID as AttachID,a.SectionSourceID,a.BidderID, a.IsRevert, t.Name as BidderName from tb_bidfilekeys a 
                            INNER JOIN tb_attachment b on a.AttachID = b.ID 
                            LEFT JOIN tb_bidder t on t.ID = a.BidderID
                            WHERE a.BidderID=@bidderId and a.SectionSourceID=@sourceID and b.AttFileType=@type and IsDecrypt=1 and IsManagerDecrypt=1 and a.IsRevert = 0";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // dto.AttFileType selects which kind of attachment is fetched; null is returned
                // when no fully decrypted, non-revoked row matches.
                return conn.Query<BidFileKeysVM>(strSql, new { bidderId = dto.BidderID, sourceID = dto.SectionSourceID, type = dto.AttFileType }, null, true, null, null).FirstOrDefault();
            }
        }

        /// <summary>
        /// 根据标段Id获取解密文件列表
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public List<BidFileKeysVM> GetDecrytFileByBidSectionID(BidFileKeysDto dto)
        {
            // Section-wide form of GetDecrytFileKey: one row per fully decrypted, non-revoked key
            // row whose attachment has the requested type.
            string strSql = @"SELECT a.BidderDecryptKey,a.TenderDecryptKey,b.AttPath as FilePath,b.AttRelaID as AttachID,a.SectionSourceID,a.BidderID,a.IsRevert,t.`Name` as BidderName from tb_bidfilekeys a 
                            INNER JOIN tb_attachment b on a.AttachID = b.ID 
                            LEFT JOIN tb_bidder t on t.ID = a.BidderID
                            WHERE a.SectionSourceID=@sourceID and b.AttFileType=@type and IsDecrypt=1 and IsManagerDecrypt=1 and IsRevert = 0";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<BidFileKeysVM>(strSql, new { sourceID = dto.SectionSourceID, type = dto.AttFileType }, null, true, null, null).ToList();
            }
        }

        /// <summary>
        /// 【文件管理界面】判断是否只有商务标或者技术标，如果有就删除对应的投标文件，如果没有就不删除
        /// </summary>
        /// <param name="lstDto"></param>
        /// <returns></returns>
        public bool DeleteBidderAttach(List<AttachmentDto> lstDto)
        {
            // Always true unless a deletion reports false or an exception is raised, so an empty
            // list or one whose items match nothing returns true.
            bool bResult = true;
            StringBuilder querySql = new StringBuilder();
            StringBuilder deletestrSql = new StringBuilder();
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Collects, per bidder, section and file type, the three IDs that
                // DeleteBidderAttachByAttList expects; the aliases AttachmentID,
                // BidderAttachMentID and bidFileKeysID must match its @ parameter names.
                querySql.Append(@"select a.ID as AttachmentID,b.ID as BidderAttachMentID,t.ID as bidFileKeysID from tb_attachment a INNER JOIN tb_bidderattach b
                                on a.ID = b.AttachMentID left join tb_bidfilekeys t on t.AttachID=a.ID where b.BidderID=@BidderID and a.SectionSourceID=@SectionSourceID 
                                and a.AttFileType=@FileType and t.IsRevert = 0;");
                try
                {
                    foreach (var dto in lstDto)
                    {
                        // The AttachmentDto itself is the parameter object, so it must carry
                        // BidderID, SectionSourceID and FileType properties.
                        List<AttachmentVM> lst = conn.Query<AttachmentVM>(querySql.ToString(), dto).ToList();
                        if (lst.Count == 0)
                        {
                            continue;
                        }
                        // No connection is passed, so each call opens and commits its own
                        // transaction; when a later item fails, the deletions already made for
                        // earlier items stay committed.
                        if (!DeleteBidderAttachByAttList(lst))
                        {
                            return false;
                        }
                    }
                    bResult = true;
                }
                catch (Exception ex)
                {
                    // Any query or delete exception is logged and turned into false rather than
                    // rethrown.
                    LogHelper.WriteException(ex);
                    return false;
                }
            }
            return bResult;
        }

        /// <summary>
        /// 单一CA导入投标文件
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool ImportBidderAttach(BidOpenImportDto dto)
        {
            bool bResult = false;
            StringBuilder querySql = new StringBuilder();
            // Both rows are required; a missing one returns false before any connection is opened.
            if (dto.attmentVM == null || dto.bidderattach == null)
            {
                return false;
            }
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    try
                    {
                        querySql.Append(@"INSERT INTO tb_Attachment (ID,EnterpriseID,AttRelaID,AttPath,AttFileName,AttViewName,Creater,CreateTime,TendProjectid,AttFileType,SectionSourceID,FileTitle)
                                    VALUES (@ID,@EnterpriseID,@AttRelaID,@AttPath,@AttFileName,@AttViewName,@Creater,@CreateTime,@TendProjectid,@AttFileType,@SectionSourceID,@FileTitle)");
                        // The insert into tb_Attachment runs first. Its affected count is not
                        // checked, so success here only means no exception was raised.
                        conn.Execute(querySql.ToString(), dto.attmentVM, trans);
                        // The builder is cleared and reused for the second statement; without
                        // Clear the two INSERTs would be concatenated.
                        querySql.Clear();
                        querySql.Append(@"INSERT INTO tb_BidderAttach (ID,RecordID,BidSectionID,BidderID,AttachMentID,Remark,IP,MAC,HDNumber,FileCreateTime,NoResReason,Creator,
                                    CreateTime,FileType,AttFileName,TendProjectId,AttPath)
                                    VALUES (@ID,@RecordID,@BidSectionID,@BidderID,@AttachMentID,@Remark,@IP,@MAC,@HDNumber,@FileCreateTime,
                                    @NoResReason,@Creator,@CreateTime,@FileType,@AttFileName,@TendProjectId,@AttPath);");

                        conn.Execute(querySql.ToString(), dto.bidderattach, trans);
                        // Commit is reached only if both inserts ran without exception; any error
                        // rolls both back and leaves bResult false.
                        trans.Commit();
                        bResult = true;
                    }
                    catch (Exception ex)
                    {
                        trans.Rollback();
                        LogHelper.WriteException(ex);
                    }
                }
                return bResult;
            }
        }

        /// <summary>
        /// 获取【投标文件文件导入】投标商列表
        /// </summary>
        /// <param name="sectionsourceID"></param>
        /// <param name="bidderid"></param>
        /// <param name="AttFileType"></param>
        /// <returns></returns>
        public List<AttachmentVM> GetBidderAttachList(string sectionsourceID, string bidderid, int AttFileType)
        {
            StringBuilder querySql = new StringBuilder();
            // Lists the attachments a bidder has in a section for one file type, with the three
            // IDs needed to delete them through DeleteBidderAttachByAttList.
            querySql.Append(@"select a.ID as AttachmentID,b.ID as BidderAttachMentID,t.ID as bidFileKeysID,a.AttFileName,a.AttFileType,a.AttPath, a.AttRelaID, a.CreateTime,t.IsRevert,a.FileTitle from tb_attachment a INNER JOIN tb_bidderattach b
                                on a.ID = b.AttachMentID left join tb_bidfilekeys t on t.AttachID=a.ID where b.BidderID=@BidderID and a.SectionSourceID=@SectionSourceID 
                                and a.AttFileType=@AttFileType and t.IsRevert = 0 ;");

            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // The anonymous object supplies AttFileType under the same name as the SQL
                // parameter; the result is empty, not null, when nothing matches.
                return conn.Query<AttachmentVM>(querySql.ToString(), new { sectionsourceID = sectionsourceID, bidderid = bidderid, AttFileType = AttFileType }, null, true, null, null).ToList();
            }
        }

        /// <summary>
        /// 根据标段ID和投标商ID查询文件
        /// </summary>
        /// <param name="sectionsourceID"></param>
        /// <param name="bidderid"></param>
        /// <param name="AttFileType"></param>
        /// <returns></returns>
        public List<AttachmentVM> GetAttachByBidderid(string sectionsourceID, string bidderid, int AttFileType)
        {
            StringBuilder querySql = new StringBuilder();
            // Returns every attachment column (a.*), plus the bidder-attachment and key-row IDs,
            // and requires a linked non-revoked key row through the inner join.
            querySql.Append(@"select a.*,b.ID as BidderAttachMentID,t.ID as bidFileKeysID from tb_attachment a INNER JOIN tb_bidderattach b
                                on a.ID = b.AttachMentID inner join tb_bidfilekeys t on t.AttachID=a.ID where b.BidderID=@BidderID and a.SectionSourceID=@SectionSourceID 
                                and a.AttFileType=@AttFileType and t.IsRevert = 0 ;");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<AttachmentVM>(querySql.ToString(), new { sectionsourceID = sectionsourceID, bidderid = bidderid, AttFileType = AttFileType }, null, true, null, null).ToList();
            }
        }

        /// <summary>
        /// 根据列表删除tb_attachment,tb_bidderattach,tb_bidfilekeys
        /// </summary>
        /// <param name="lst"></param>
        /// <returns></returns>
        public bool DeleteBidderAttachByAttList(List<AttachmentVM> lst, IDbConnection conn = null)
        {
            // Works on a caller's connection when one is given, otherwise opens its own; the
            // connection is not in a using block and is closed explicitly on each path below,
            // including a caller-supplied one.
            bool bResult = false;
            if (conn == null)
            {
                conn = dbHelper.OpenConnection();
            }
            try
            {
                StringBuilder deletestrSql = new StringBuilder();
                // All deletions for the list share one transaction, so a failure on any item
                // restores every row.
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    try
                    {
                        foreach (var vm in lst)
                        {
                            // Deletes the child rows in order bidder-attachment, key row, then
                            // attachment, each chosen by the ID the item carries.
                            deletestrSql.Append("Delete from tb_bidderattach where ID=@BidderAttachMentID; ");
                            deletestrSql.Append("Delete from tb_bidfilekeys where ID=@bidFileKeysID; ");
                            deletestrSql.Append("Delete from tb_attachment where ID=@AttachmentID; ");
                            conn.Execute(deletestrSql.ToString(), vm, trans);
                        }
                        // Commit follows the loop without checking affected counts, so IDs that
                        // match no row still lead to true.
                        trans.Commit();
                        bResult = true;
                        conn.Close();
                    }
                    catch (Exception ex)
                    {
                        bResult = false;
                        trans.Rollback();
                        conn.Close();
                        LogHelper.WriteException(ex);
                    }
                }

            }
            catch (Exception ex)
            {
                conn.Close();
                LogHelper.WriteException(ex);
                return bResult;
            }

            return bResult;
        }

        /// <summary>
        /// 添加投标人文件附件表及导入文件表
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool InsertBidderAttach(BidderAttachDto dto)
        {
            // Creates the attachment, bidder-attachment and key row for one upload together in one
            // transaction.
            bool bResult = false;
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    try
                    {
                        string sqlstr = @"INSERT INTO tb_Attachment (ID,EnterpriseID,AttRelaID,AttPath,AttFileName,AttViewName,Creater,CreateTime,TendProjectid,AttFileType,SectionSourceID,FileVersion,FileTitle)
                                    VALUES (@ID,@EnterpriseID,@AttRelaID,@AttPath,@AttFileName,@AttViewName,@Creater,@CreateTime,@TendProjectid,@AttFileType,@SectionSourceID,@FileVersion,@FileTitle)";
                        // Each insert's affected count is kept so the three can be checked
                        // together before committing.
                        int n = conn.Execute(sqlstr, dto.attachmentVM, trans);
                        sqlstr = @"INSERT INTO tb_BidderAttach (ID,RecordID,BidSectionID,BidderID,AttachMentID,Remark,IP,MAC,HDNumber,FileCreateTime,NoResReason,Creator,CreateTime,FileType,AttFileName,IsRevert,RevertTime) VALUES
                            (@ID,@RecordID,@BidSectionID,@BidderID,@AttachMentID,@Remark,@IP,@MAC,@HDNumber,@FileCreateTime,@NoResReason,@Creator,@CreateTime,@FileType,@AttFileName,@IsRevert,@RevertTime)";
                        int nDto = conn.Execute(sqlstr, dto.bidderAttachVM, trans);
                        sqlstr = @"INSERT INTO tb_bidfilekeys (ID,BidderID,SectionSourceID,UploadTime,DecryptTime,TenderEncrypKey,BidderEncrypKey,
                        TenderDecryptKey,BidderDecryptKey,DecrypIP,Memo,IsDecrypt,IsManagerDecrypt,AttachID, IsRevert,ManagerDecryptTime) VALUES (@ID,@BidderID,@SectionSourceID,@UploadTime,
                        @DecryptTime,@TenderEncrypKey,@BidderEncrypKey,@TenderDecryptKey,@BidderDecryptKey,@DecrypIP,@Memo,@IsDecrypt,@IsManagerDecrypt,@AttachID, @IsRevert,@ManagerDecryptTime);";
                        int m = conn.Execute(sqlstr, dto.bidFileKeysVM, trans);
                        // Commits only when all three inserts added a row; otherwise everything is
                        // rolled back and false returned, and an exception is logged and also
                        // yields false.
                        if (n > 0 && nDto > 0 && m > 0)
                        {
                            trans.Commit();
                            bResult = true;
                        }
                        else
                        {
                            trans.Rollback();
                        }

                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteException(ex);
                        trans.Rollback();
                        bResult = false;
                    }
                }
                return bResult;
            }
        }

        /// <summary>
        /// 根据条件获取投标商列表
        /// </summary>
        /// <param name="sectionsourceid"></param>
        /// <param name="attfileType"></param>
        /// <param name="auditType"></param>
        /// <returns></returns>
        public List<PublishBidder> PublishBidderListBySectinID(string sectionsourceid, int attfileType, int auditType)
        {
            // Builds the bidder list in two steps: bidder records for the section and audit type
            // first, then each bidder's submission status merged in from a second query in memory.
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                //返回模型中包含： 投标商名称，投标商是否提交了投标文件，投标商是否上传了解密文件，解密状态等信息
                string strSql = @" SELECT t2.Name as BidderName,t1.SortNumber,t2.ContactPerson,t2.ContactPhone,t1.BidderID,t1.RecordID,t1.IsSign,t3.AuditType,
                            t1.IsRejection, t1.RejectionTime
                            from tb_bidderrecord t1 INNER JOIN tb_bidder t2 on t1.BidderID=t2.ID 
		                    INNER JOIN tb_bidsection t3 on t3.BidSectionID=t1.BidSectionID WHERE t3.SectionSourceID=@SectionSourceID and t3.AuditType=@AuditType ; ";
                // The result is each bidder record of the section's bid sections with the given
                // AuditType, with name and contacts from tb_bidder.
                List<PublishBidder> lstBidders = conn.Query<PublishBidder>(strSql.ToString(), new { sectionsourceid = sectionsourceid, auditType = auditType }, null, true, null, null).ToList();
                if (lstBidders != null && lstBidders.Count > 0)
                {
                    // Reads non-revoked relation rows of the given file type; any joined relation
                    // with a non-empty ID reports IsSubmitFile=1, and the key row supplies
                    // BidderID for matching.
                    strSql = @"SELECT b.BidderID, CASE WHEN a.ID<>'' THEN 1 else  0 end as IsSubmitFile,a.IsBidderDecrypt,a.UploadTime,a.IsRevert,a.BidderDecryptTime from tb_bidderattachmentrelation a 
                            INNER JOIN tb_bidfilekeys b on a.BidFileID = b.ID
                            INNER JOIN tb_attachment c on a.AttID=c.ID where b.SectionSourceID=@SectionSourceID  and a.IsRevert=0 and c.AttFileType =@attFileType ;";
                    List<PublishBidder> lstTEMP = conn.Query<PublishBidder>(strSql, new { sectionsourceid = sectionsourceid, attFileType = attfileType }, null, true, null, null).ToList();
                    if (lstTEMP != null && lstTEMP.Count > 0)
                    {
                        // For each bidder, the first status row with the same BidderID supplies
                        // IsSubmitFile, IsBidderDecrypt and the upload time; bidders without a
                        // status row keep their default values. IsRevert and BidderDecryptTime
                        // from the second query are not copied.
                        lstBidders.ForEach(a =>
                        {
                            // A linear search per bidder, so the merge is proportional to bidders
                            // times status rows.
                            PublishBidder _vm = lstTEMP.Where(b => b.BidderID == a.BidderID).FirstOrDefault();
                            if (_vm != null)
                            {
                                if (a.BidderID == _vm.BidderID)
                                {
                                    a.IsSubmitFile = _vm.IsSubmitFile;
                                    a.IsBidderDecrypt = _vm.IsBidderDecrypt;
                                    a.UpLoadTime = _vm.UpLoadTime;
                                }
                            }
                        });
                    }
                }


                // Returned even when the second query finds nothing, in which case no bidder is
                // marked as submitted.
                return lstBidders;
            }
        }


        /// <summary>
        /// 废标
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool ManageRejectBidFile(BidFileRejectDto dto)
        {
            // Applies rejection flags for several bidders of a section in one transaction,
            // matching each request to a bidder record read inside the same transaction.
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    string strSql = @" SELECT t2.Name as BidderName,t1.SortNumber,t2.ContactPerson,t2.ContactPhone,t1.BidderID,t1.RecordID,t1.IsSign,t3.AuditType,
                            t1.IsRejection, t1.RejectionTime
                            from tb_bidderrecord t1 INNER JOIN tb_bidder t2 on t1.BidderID=t2.ID 
		                    INNER JOIN tb_bidsection t3 on t3.BidSectionID=t1.BidSectionID WHERE t3.SectionSourceID=@SectionSourceID and t3.AuditType=@AuditType ; ";
                    List<PublishBidder> lstBidders = conn.Query<PublishBidder>(strSql.ToString(), new { SectionSourceID = dto.SectionSourceID, AuditType = dto.AuditType }, trans, true, null, null).ToList();
                    // Returning here leaves the transaction uncommitted; nothing has been written
                    // yet.
                    if (lstBidders == null || lstBidders.Count == 0)
                    {
                        return false;
                    }
                    int excuteCount = 0;
                    foreach (var item in lstBidders)
                    {
                        // RejectionTime comes from the database's getdate(), and the row is
                        // targeted by both RecordID and BidderID.
                        strSql = @"update tb_bidderrecord set IsRejection = @IsRejection, RejectionTime = getdate() where RecordID = @RecordID and
                            BidderID = @BidderID";
                        // Only the first rejection entry per bidder is used; bidders without an
                        // entry are skipped.
                        RejectionList model = dto.lstRejectionList.Where(r => r.BidderID == item.BidderID).FirstOrDefault();
                        if (model == null)
                        {
                            continue;
                        }
                        excuteCount += conn.Execute(strSql, new { IsRejection = model.IsRejection, RecordID = item.RecordID, BidderID = model.BidderID }, trans);
                    }
                    // Commits only when updated rows equal the number of requested entries, e.g. 2
                    // entries where one BidderID is not a bidder of this section update 1 row, 1
                    // is not 2, so all are rolled back and false returned.
                    if (excuteCount == dto.lstRejectionList.Count)
                    {
                        trans.Commit();
                    }
                    else
                    {
                        trans.Rollback();
                        return false;
                    }
                    return true;
                }
            }
        }

        /// <summary>
        /// 根据标段ID获取对应文件
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public List<AttachmentVM> GetFileListBySectinID(AttachmentDto dto)
        {
            // Default query: attachments of the section and file type, through non-revoked
            // relations, for every signed bidder of the given bid section; rows with a null
            // FileTitle match any requested title.
            string strSql = @"SELECT t1.*,t3.BidderID FROM tb_attachment t1 INNER JOIN tb_bidderattachmentrelation t2 on t1.ID=t2.AttID AND t2.IsRevert=0 
                               INNER JOIN tb_bidfilekeys t3 on t3.ID=t2.BidFileID
                               INNER JOIN tb_bidderrecord t4 on (t3.BidderID = t4.BidderID and t4.BidSectionID=@BidSectionID) WHERE t4.IsSign=1  and t1.SectionSourceID=@sectionsectionid and t1.AttFileType=@fileType 
                               and (t1.FileTitle=@FileTitle or t1.FileTitle is null) and t2.IsRevert=0 ; ";

            // With a BidderID, the query is replaced by one limited to that bidder, which also
            // returns the key-row ID as bidFileKeysID and the relation's IsImportSuccess.
            if (!string.IsNullOrEmpty(dto.BidderID))
            {
                strSql = @"SELECT t1.*,t3.BidderID,t2.BidFileID as bidFileKeysID, t2.IsImportSuccess as IsImportSuccess FROM tb_attachment t1 INNER JOIN tb_bidderattachmentrelation t2 on (t1.ID=t2.AttID AND t2.IsRevert=0)
                            INNER JOIN tb_bidfilekeys t3 on t3.ID=t2.BidFileID
                            INNER JOIN tb_bidderrecord t4 on (t3.BidderID = t4.BidderID and t4.BidSectionID=@BidSectionID) WHERE t4.IsSign=1  and t1.SectionSourceID=@sectionsectionid and t1.AttFileType=@fileType
                            and t3.BidderID=@BidderID and (t1.FileTitle=@FileTitle or t1.FileTitle is null ) and t2.IsRevert=0 ;";
            }

            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // BidderID is passed in both cases; the default query just does not reference it.
                List<AttachmentVM> model = conn.Query<AttachmentVM>(strSql, new { fileType = dto.FileType, sectionsectionid = dto.SectionSourceID, BidderID = dto.BidderID,
                    FileTitle = dto.FileTitle, BidSectionID = dto.BidSectionID}, null, true, null, null).ToList();
                return model;
            }
        }

        /// <summary>
        /// 获取解密文件列表
        /// </summary>
        /// <param name="sectionSourceID"></param>
        /// <param name="FileType"></param>
        /// <returns></returns>
        public List<BidFileKeysDto> GetDecryptBidFileList(string sectionSourceID, string FileType, string fileTitle, int auditType)
        {
            // Returns one decrypt row per signed bidder of the section and audit type, in
            // SortNumber order, omitting bidders with no matching file.
            using (IDbConnection conn = dbHelper.OpenConnection())
            { 
                List<BidFileKeysDto> allBidderList = new List<BidFileKeysDto>();
                string strSql = @"SELECT a.BidderID,b.Name as BidderName,a.SortNumber,a.IsSign from tb_bidderrecord a INNER JOIN tb_bidder b
                        on a.BidderID = b.ID INNER JOIN tb_bidsection c on c.BidSectionID = a.BidSectionID
                        WHERE c.SectionSourceID =@SectionSourceID and c.AuditType = @AuditType and a.IsSign=1 ORDER BY a.SortNumber; ";
                // Bidder names and sort numbers come from this query because the file query below
                // reads only key, relation and attachment tables.
                List<BidFileKeysDto> lstBidders = conn.Query<BidFileKeysDto>(strSql.ToString(), new { SectionSourceID = sectionSourceID, AuditType = auditType }, null, true, null, null).ToList();
                if (lstBidders != null && lstBidders.Count > 0)
                {
                    //投标商解密文件列表
                    List<BidFileKeysDto> bidFileKeysDtoList = new List<BidFileKeysDto>();
                    // Reads keys from the key row but upload, decrypt, import and revocation state
                    // from the non-revoked relation, together with the attachment path and title.
                    strSql = @"select t1.ID, c.ID as RelationID, t1.BidderID,t1.SectionSourceID ,t1.TenderEncrypKey,t1.BidderEncrypKey,t1.TenderDecryptKey, t1.BidderDecryptKey,
            c.UploadTime, c.BidderDecryptTime,c.IsBidderDecrypt,c.IsManagerDecrypt, c.IsRevert,c.IsImportSuccess ,c.AttID as AttachID,c.ManagerDecryptTime,c.FileCreateTime,c.RevertTime,t1.Memo,
            t2.AttRelaID,t2.FileTitle, t2.attpath as FilePath,t2.AttFileType from tb_bidfilekeys t1 inner JOIN tb_bidderattachmentrelation  c on c.BidFileID=t1.ID
            INNER JOIN tb_attachment t2 on (t2.SectionSourceID=t1.SectionSourceID and c.AttID=t2.ID)
            WHERE t1.SectionSourceID=@SectionSourceID and c.IsRevert = 0 and t2.AttFileType=@FileType ";
                    //投标文件
                    if (FileType.ToString() != "5")
                    {
                        strSql += " and (t2.FileTitle =@FileTitle or t2.FileTitle is null );";
                        bidFileKeysDtoList = conn.Query<BidFileKeysDto>(strSql.ToString(), new { SectionSourceID = sectionSourceID, FileType = FileType, FileTitle = fileTitle }, null, true, null, null).ToList();
                    }
                    else
                    {
                        strSql += " and t2.FileTitle =@FileTitle; ";
                        bidFileKeysDtoList = conn.Query<BidFileKeysDto>(strSql.ToString(), new { SectionSourceID = sectionSourceID, FileType = FileType, FileTitle = fileTitle }, null, true, null, null).ToList();
                    }
                    //找出投标人
                    foreach (var item in lstBidders)
                    {
                        //如果投标文件不包含该投标人则跳过
                        BidFileKeysDto tempModel = bidFileKeysDtoList.Where(a => a.BidderID == item.BidderID).FirstOrDefault();
                        if (tempModel == null)
                        {
                            continue;
                        }
                        tempModel.BidderName = item.BidderName;
                        tempModel.SortNumber = item.SortNumber;
                        allBidderList.Add(tempModel);
                    }
                }
                // Empty, not null, when the section has no signed bidders or no matching files.
                return allBidderList;
            } 

        }
        /// <summary>
        /// 根据某个bidderid获取解密文件
        /// </summary>
        /// <param name="sectionSourceID"></param>
        /// <param name="FileType"></param>
        /// <param name="fileTitle"></param>
        /// <returns></returns>
        public BidFileKeysDto GetDecryptBidFileByBidder(string sectionSourceID, string FileType, string fileTitle, string bidderid)
        {
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Unlike GetDecryptBidFileList this bidder query has no AuditType filter; it is
                // used only to supply name and sort number.
                string strSql = @"SELECT a.BidderID,b.Name as BidderName,a.SortNumber,a.IsSign from tb_bidderrecord a INNER JOIN tb_bidder b
                        on a.BidderID = b.ID INNER JOIN tb_bidsection c on c.BidSectionID = a.BidSectionID
                        WHERE c.SectionSourceID =@SectionSourceID and a.IsSign=1 ORDER BY a.SortNumber; ";
                List<BidFileKeysDto> lstBidders = conn.Query<BidFileKeysDto>(strSql.ToString(), new { SectionSourceID = sectionSourceID }, null, true, null, null).ToList();
                BidFileKeysDto bidFileKeysDto = null;
                if (lstBidders != null && lstBidders.Count > 0)
                {
                    //投标商解密文件列表
                    strSql = @"select t1.ID, c.ID as RelationID, t1.BidderID,t1.SectionSourceID ,t1.TenderEncrypKey,t1.BidderEncrypKey,t1.TenderDecryptKey, t1.BidderDecryptKey,
            c.UploadTime, c.BidderDecryptTime,c.IsBidderDecrypt,c.IsManagerDecrypt, c.IsRevert,c.IsImportSuccess ,c.AttID as AttachID,c.ManagerDecryptTime,c.FileCreateTime,c.RevertTime,t1.Memo,
            t2.AttRelaID,t2.FileTitle, t2.attpath as FilePath,t2.AttFileType from tb_bidfilekeys t1 inner JOIN tb_bidderattachmentrelation  c on c.BidFileID=t1.ID
            INNER JOIN tb_attachment t2 on (t2.SectionSourceID=t1.SectionSourceID and c.AttID=t2.ID)
            WHERE t1.SectionSourceID=@SectionSourceID and c.IsRevert = 0 and t2.AttFileType=@FileType and t1.BidderID=@Bidderid ";
                    //投标文件
                    if (FileType.ToString() != "5")
                    {
                        strSql += "and (t2.FileTitle =@FileTitle or t2.FileTitle is null );";
                        bidFileKeysDto = conn.Query<BidFileKeysDto>(strSql.ToString(), new { SectionSourceID = sectionSourceID, FileType = FileType, FileTitle = fileTitle, Bidderid = bidderid }, null, true, null, null).FirstOrDefault();
                    }
                    else
                    {
                        strSql += " and t2.FileTitle =@FileTitle; ";
                        bidFileKeysDto = conn.Query<BidFileKeysDto>(strSql.ToString(), new { SectionSourceID = sectionSourceID, FileType = FileType, FileTitle = fileTitle, Bidderid = bidderid }, null, true, null, null).FirstOrDefault();
                    }
                    // null when the section has no signed bidders (the branch is skipped) or when
                    // the bidder has no matching non-revoked file.
                    if (bidFileKeysDto == null)
                    {
                        return null;
                    }
                    // Name and sort number are filled only when the file's bidder is among the
                    // signed bidders; otherwise the row is returned without them.
                    var lst = lstBidders.Where(a => a.BidderID == bidFileKeysDto.BidderID).FirstOrDefault();
                    if (lst != null)
                    {
                        bidFileKeysDto.BidderName = lst.BidderName;
                        bidFileKeysDto.SortNumber = lst.SortNumber;
                    }
                }
                return bidFileKeysDto;
            }
        }


        /// <summary>
        /// 添加投标文件关系
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool InsertAttachmentRelation(BidderAttachmentRelationVM model)
        {
            StringBuilder querySql = new StringBuilder();
            // Single insert outside any transaction; UploadTime and RevertTime are not among its
            // columns, so they keep their database defaults.
            querySql.Append(@"INSERT INTO tb_BidderAttachmentRelation (ID,AttID,BidFileID,DecrypIP,IsBidderDecrypt,BidderDecryptTime,IsManagerDecrypt,ManagerDecryptTime,IsRevert,IsImportSuccess,MAC,HDNumber,FileCreateTime,Memo,FileCreateIP) 
            VALUES (@ID,@AttID,@BidFileID,@DecrypIP,@IsBidderDecrypt,@BidderDecryptTime,@IsManagerDecrypt,@ManagerDecryptTime,@IsRevert,@IsImportSuccess,@MAC,@HDNumber,@FileCreateTime,@Memo,@FileCreateIP) ;");

            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Execute(querySql.ToString(), model) > 0 ? true : false;
            }
        }

        /// <summary>
        /// 在事务中添加投标文件附件表、投标附件关系表
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool InsertAttachmentAndRelation(BidderAttachDto dto)
        {
            // Inserts the attachment and its relation row together; there is no catch, so an
            // exception propagates and the undisposed commit never happens.
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    string sqlstr = @"INSERT INTO tb_attachment (ID,EnterpriseID,AttRelaID,AttPath,AttFileName,AttViewName,FileTitle,TendProjectid,Creater,CreateTime,AttFileType
                                    ,Updator,SectionSourceID,IsImportSuccess,FileVersion) VALUES (@ID,@EnterpriseID,@AttRelaID,@AttPath,@AttFileName,@AttViewName,
                                    @FileTitle,@TendProjectid,@Creater,@CreateTime,@AttFileType,@Updator,@SectionSourceID,@IsImportSuccess,@FileVersion)";
                    int n = conn.Execute(sqlstr.ToString(), dto.attachmentVM, trans);

                    sqlstr = @"INSERT INTO tb_bidderattachmentrelation (ID,AttID,BidFileID,DecrypIP,IsBidderDecrypt,BidderDecryptTime,IsManagerDecrypt,ManagerDecryptTime,
                                    IsRevert,RevertTime,IsImportSuccess,MAC,HDNumber,UploadTime,Memo,FileCreateIP) VALUES (@ID,@AttID,@BidFileID,@DecrypIP,@IsBidderDecrypt,
                                    @BidderDecryptTime,@IsManagerDecrypt,@ManagerDecryptTime,@IsRevert,@RevertTime,@IsImportSuccess,@MAC,@HDNumber,@UploadTime,
                                    @Memo,@FileCreateIP)";
                    int m = conn.Execute(sqlstr, dto.AttachmentRelation, trans);
                    // Commits only when both inserts added a row; otherwise rolls back and returns
                    // false.
                    if (n > 0 && m > 0)
                    {
                        trans.Commit();
                        return true;
                    }
                    else
                    {
                        trans.Rollback();
                        return false;
                    }
                }
            }

        }

        /// <summary>
        /// 修改投标文件关系
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool UpdateAttachmentRelation(BidderAttachmentRelationVM model)
        {
            StringBuilder strSql = new StringBuilder();
            // Updates links, decrypt and revocation state by ID; MAC, HDNumber, FileCreateTime,
            // Memo and UploadTime keep their stored values.
            strSql.Append(@"UPDATE tb_BidderAttachmentRelation SET AttID=@AttID,BidFileID=@BidFileID,DecrypIP=@DecrypIP,IsBidderDecrypt=@IsBidderDecrypt,
            BidderDecryptTime=@BidderDecryptTime,IsManagerDecrypt=@IsManagerDecrypt,ManagerDecryptTime=@ManagerDecryptTime,IsRevert=@IsRevert,IsImportSuccess=@IsImportSuccess Where ID=@ID");

            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Execute(strSql.ToString(), model) > 0 ? true : false;
            }
        }

        /// <summary>
        /// 修改投标文件导入状态
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool UpdateAttRelationImportState(BidderAttachmentRelationVM model)
        {
            StringBuilder strSql = new StringBuilder();
            // Keyed by AttID rather than ID, so every relation of that attachment, revoked or not,
            // receives the new import state.
            strSql.Append(@"UPDATE tb_BidderAttachmentRelation SET IsImportSuccess=@IsImportSuccess Where AttID=@AttID");

            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Execute(strSql.ToString(), model) > 0 ? true : false;
            }
        }

        /// <summary>
        /// 添加投标人文件附件表及导入文件表
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool InsertBidderAttachment(BidderAttachDto dto)
        {
            // Creates the attachment and relation for one upload, and the key row only when one is
            // supplied, all in one transaction.
            bool bResult = false;
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    try
                    {
                        string sqlstr = string.Empty;
                        // CreateTime is taken from the database clock, now() on MySQL and
                        // getdate() on SQL Server, so the model's CreateTime is not stored.
                        if (dbHelper.dbType == DBType.MySql)
                        {
                            sqlstr = @"INSERT INTO tb_Attachment (ID,EnterpriseID,AttRelaID,AttPath,AttFileName,AttViewName,Creater,CreateTime,TendProjectid,AttFileType,SectionSourceID,FileVersion,FileTitle,FileSize,FileMd5)
                                    VALUES (@ID,@EnterpriseID,@AttRelaID,@AttPath,@AttFileName,@AttViewName,@Creater,now(),@TendProjectid,@AttFileType,@SectionSourceID,@FileVersion,@FileTitle,@FileSize,@FileMd5);";
                        }
                        else if (dbHelper.dbType == DBType.SqlServer)
                        {
                            sqlstr = @"INSERT INTO tb_Attachment (ID,EnterpriseID,AttRelaID,AttPath,AttFileName,AttViewName,Creater,CreateTime,TendProjectid,AttFileType,SectionSourceID,FileVersion,FileTitle,FileSize,FileMd5)
                                    VALUES (@ID,@EnterpriseID,@AttRelaID,@AttPath,@AttFileName,@AttViewName,@Creater,getdate(),@TendProjectid,@AttFileType,@SectionSourceID,@FileVersion,@FileTitle,@FileSize,@FileMd5);";
                        }
                        int n = conn.Execute(sqlstr, dto.attachmentVM, trans);
                        sqlstr = @"INSERT INTO tb_BidderAttachmentRelation (ID,AttID,BidFileID,DecrypIP,IsBidderDecrypt,BidderDecryptTime,IsManagerDecrypt,ManagerDecryptTime,IsRevert,IsImportSuccess,MAC,HDNumber,FileCreateTime,UploadTime,Memo,FileCreateIP) 
                            VALUES (@ID,@AttID,@BidFileID,@DecrypIP,@IsBidderDecrypt,@BidderDecryptTime,@IsManagerDecrypt,@ManagerDecryptTime,@IsRevert,@IsImportSuccess,@MAC,@HDNumber,@FileCreateTime,@UploadTime,@Memo,@FileCreateIP) ;";
                        int m = conn.Execute(sqlstr, dto.AttachmentRelation, trans);
                        //文件关系不存在时新增
                        if (dto.bidFileKeysVM != null)
                        {
                            sqlstr = @"INSERT INTO tb_bidfilekeys (ID,BidderID,SectionSourceID,TenderEncrypKey,BidderEncrypKey,
                        TenderDecryptKey,BidderDecryptKey,Memo, TendererBidderEncrypt,IsTwoStage) VALUES (@ID,@BidderID,@SectionSourceID,@TenderEncrypKey,@BidderEncrypKey,@TenderDecryptKey,@BidderDecryptKey,@Memo, @TendererBidderEncrypt, @IsTwoStage);";
                            int n3 = conn.Execute(sqlstr, dto.bidFileKeysVM, trans);
                        }
                        // Success requires the attachment and relation inserts to each add a row;
                        // otherwise all three are rolled back.
                        if (n > 0 && m > 0)
                        {
                            bResult = true;
                            trans.Commit();
                        }
                        else
                        {
                            bResult = false;
                            trans.Rollback();
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteException(ex);
                        trans.Rollback();
                        bResult = false;
                    }
                }
                return bResult;
            }
        }

        /// <summary>
        /// 在一个事务中添加投标人文件附件表及导入文件表
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool InsertBidderAttachmentEx(BidderAttachExDto dto)
        {
            // Inserts a batch of attachments, their relations and one key row in a single
            // transaction, committing only when every insert added a row.
            bool bResult = false;
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    try
                    {
                        string sqlstr = string.Empty;

                        int n = 0;
                        int n2 = 0;
                        foreach (var item in dto.lstAttachmentVM)
                        {
                            // The dialect check runs per item, choosing now() or getdate() for
                            // CreateTime as in InsertBidderAttachment.
                            if (dbHelper.dbType == DBType.MySql)
                            {
                                sqlstr = @"INSERT INTO tb_Attachment (ID,EnterpriseID,AttRelaID,AttPath,AttFileName,AttViewName,Creater,CreateTime,TendProjectid,AttFileType,SectionSourceID,FileVersion,FileTitle, FileSize, FileMd5)
                                    VALUES (@ID,@EnterpriseID,@AttRelaID,@AttPath,@AttFileName,@AttViewName,@Creater,now(),@TendProjectid,@AttFileType,@SectionSourceID,@FileVersion,@FileTitle,@FileSize, @FileMd5)";
                            }
                            else if (dbHelper.dbType == DBType.SqlServer)
                            {
                                sqlstr = @"INSERT INTO tb_Attachment (ID,EnterpriseID,AttRelaID,AttPath,AttFileName,AttViewName,Creater,CreateTime,TendProjectid,AttFileType,SectionSourceID,FileVersion,FileTitle, FileSize, FileMd5)
                                    VALUES (@ID,@EnterpriseID,@AttRelaID,@AttPath,@AttFileName,@AttViewName,@Creater,getdate(),@TendProjectid,@AttFileType,@SectionSourceID,@FileVersion,@FileTitle,@FileSize, @FileMd5)";
                            }

                            int nResult = conn.Execute(sqlstr, item, trans);
                            n += nResult;
                        }
                        foreach (var item in dto.lstAttachmentRelationVM)
                        {
                            sqlstr = @"INSERT INTO tb_BidderAttachmentRelation (ID,AttID,BidFileID,DecrypIP,IsBidderDecrypt,BidderDecryptTime,IsManagerDecrypt,ManagerDecryptTime,IsRevert,IsImportSuccess,MAC,HDNumber,FileCreateTime,UploadTime,Memo,FileCreateIP) 
                            VALUES (@ID,@AttID,@BidFileID,@DecrypIP,@IsBidderDecrypt,@BidderDecryptTime,@IsManagerDecrypt,@ManagerDecryptTime,@IsRevert,@IsImportSuccess,@MAC,@HDNumber,@FileCreateTime,@UploadTime,@Memo,@FileCreateIP) ;";
                            int n3 = conn.Execute(sqlstr, item, trans);
                            n += n3;
                        }

                        sqlstr = @"INSERT INTO tb_bidfilekeys (ID,BidderID,SectionSourceID,TenderEncrypKey,BidderEncrypKey,
                        TenderDecryptKey,BidderDecryptKey,Memo, TendererBidderEncrypt, IsTwoStage) VALUES (@ID,@BidderID,@SectionSourceID,@TenderEncrypKey,@BidderEncrypKey,@TenderDecryptKey,@BidderDecryptKey,@Memo, @TendererBidderEncrypt,@IsTwoStage);";
                        // Unlike InsertBidderAttachment, the key row is always inserted here, so
                        // bidFileKeysVM is required; a null list or model causes an exception that
                        // is caught and logged, rolls back, and returns false.
                        int n4 = conn.Execute(sqlstr, dto.bidFileKeysVM, trans);
                        n += n4;

                        // Expected count is every attachment plus every relation plus the key row,
                        // e.g. 2 attachments and 2 relations give 5; a total of 4 means one insert
                        // added nothing and the whole batch is rolled back.
                        n2 = dto.lstAttachmentVM.Count() + dto.lstAttachmentRelationVM.Count() + 1;

                        if (n >= n2)
                        {
                            trans.Commit();
                            bResult = true;
                        }
                        else
                        {
                            trans.Rollback();
                            bResult = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteException(ex);
                        trans.Rollback();
                        bResult = false;
                    }
                }
                return bResult;
            }
        }


        /// <summary>
        /// 删除投标文件关系
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public bool DeleteBidderAttach(BidderAttachmentRelationVM vm)
        {
            // Withdraws one relation by marking it revoked rather than deleting it; returns true
            // for a null vm and when no row matches, and false only on an exception.
            bool bResult = true;
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    try
                    {
                        if (vm != null)
                        {
                            // RevertTime comes from the database's SYSDATE() function.
                            string revokeStr = @"update tb_BidderAttachmentRelation set IsRevert=1,RevertTime=SYSDATE() where ID=@ID; ";
                            conn.Execute(revokeStr, vm, trans);
                            trans.Commit();
                        }
                    }
                    catch (Exception ex)
                    {
                        trans.Rollback();
                        LogHelper.WriteException(ex);
                        return false;
                    }
                }
                return bResult;
            }
        }

        /// <summary>
        /// 获取投标文件关系文件列表
        /// </summary>
        /// <param name="sectionsourceID"></param>
        /// <param name="bidderid"></param>
        /// <param name="AttFileType"></param>
        /// <returns></returns>
        public IEnumerable<BidderAttachmentRelationVM> GetBidderFileList(string sectionsourceID, string bidderid, int AttFileType)
        {
            StringBuilder querySql = new StringBuilder();
            // Includes revoked relations, since there is no IsRevert filter; the file name comes
            // from the attachment and the bidder is matched through the key row.
            querySql.Append(@"select a.AttFileName as AttFileName, b.* from tb_attachment a INNER JOIN tb_BidderAttachmentRelation b
                                on a.ID = b.AttID INNER join tb_bidfilekeys t on (t.SectionSourceID=a.SectionSourceID and t.ID= b.BidFileID)
															where t.BidderID=@BidderID and a.SectionSourceID=@SectionSourceID and a.AttFileType=@AttFileType;");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<BidderAttachmentRelationVM>(querySql.ToString(), new { sectionsourceID = sectionsourceID, bidderid = bidderid, AttFileType = AttFileType }, null, true, null, null).ToList();
            }
        }

        /// <summary>
        /// 根据投标文件密钥ID作废投标文件关系
        /// </summary>
        /// <param name="BidFileKeyID"></param>
        /// <returns></returns>
        public bool RevertBidAttRelationByBidFileKeyID(string BidFileKeyID)
        {
            // Revokes every relation of one key row within one transaction.
            bool bResult = false;
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    try
                    {
                        StringBuilder querySql = new StringBuilder();
                        querySql.Append(@"select * from tb_bidderattachmentrelation where  BidFileId  = @BidFileId;");
                        // The relations are read inside the transaction so the update loop works
                        // on the same set.
                        List<BidderAttachmentRelationVM> lstVM = conn.Query<BidderAttachmentRelationVM>(querySql.ToString(), new { BidFileId = BidFileKeyID }, trans, true, null, null).ToList();
                        int valicount = lstVM.Count();
                        int excutecount = 0;
                        foreach (BidderAttachmentRelationVM vm in lstVM)
                        {
                            querySql = new StringBuilder();
                            if (dbHelper.dbType == DBType.MySql)
                            {
                                // Each relation is revoked by ID with a database timestamp, now()
                                // on MySQL and getdate() on SQL Server; already revoked rows are
                                // updated again and get a new RevertTime.
                                querySql.Append(@"UPDATE tb_BidderAttachmentRelation SET IsRevert=1, RevertTime=now() Where ID=@ID;");
                            }
                            else if (dbHelper.dbType == DBType.SqlServer)
                            {
                                querySql.Append(@"UPDATE tb_BidderAttachmentRelation SET IsRevert=1, RevertTime=getdate() Where ID=@ID;");
                            }
                            int excutevaluecount = conn.Execute(querySql.ToString(), vm, trans);
                            excutecount += excutevaluecount;
                        }
                        // Commits only when every read relation was updated; a key row with no
                        // relations gives 0 == 0 and returns true.
                        bResult = (excutecount == valicount) ? true : false;
                        if (bResult)
                        {
                            trans.Commit();
                        }
                        else
                        {
                            trans.Rollback();
                        }
                    }
                    catch (Exception ex)
                    {
                        trans.Rollback();
                        bResult = false;
                        LogHelper.WriteException(ex);
                    }
                }
            }
            return bResult;
        }

        /// <summary>
        ///  按照wsBidMessage-GetBidderFileByBidderID的文档说明【定制如下Service返回信息获取标段下最新的投标商投标文件关系】
        /// </summary>
        /// <param name="Dto"></param>
        /// <returns></returns>
        public BidderAttachmentRelationVM GetAttachmentRelationList(AttachmentDto Dto)
        {
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Ordering by IsRevert puts non-revoked relations (0) before revoked ones (1), so
                // FirstOrDefault prefers a live relation and falls back to a revoked one; null
                // when none exist. A null FileTitle matches any requested title.
                string querySql = @"SELECT a.* from tb_BidderAttachmentRelation a INNER JOIN tb_attachment b on a.AttID = b.ID INNER JOIN 
                            tb_bidfilekeys c on (a.BidFileID=c.ID and c.SectionSourceID=b.SectionSourceID)
                            where c.BidderID=@BidderID and c.SectionSourceID=@SectionSourceID and b.AttFileType=@FileType and (b.FileTitle=@FileTitle or b.FileTitle is null) order by a.IsRevert ";
                // The AttachmentDto is the parameter object and must carry BidderID,
                // SectionSourceID, FileType and FileTitle.
                return conn.Query<BidderAttachmentRelationVM>(querySql.ToString(), Dto).FirstOrDefault();
            }
        }

        /// <summary>
        /// 在事务中添加投标文件关系
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool ImportBidderAttachPDF(BidOpenImportDto dto)
        {
            bool bResult = false;
            StringBuilder querySql = new StringBuilder();
            // Both the attachment and the relation are required; a missing one returns false
            // before any connection is opened.
            if (dto.attmentVM == null || dto.AttachmentRelation == null)
            {
                return false;
            }
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    try
                    {
                        querySql.Append(@"INSERT INTO tb_Attachment (ID,EnterpriseID,AttRelaID,AttPath,AttFileName,AttViewName,Creater,CreateTime,TendProjectid,AttFileType,SectionSourceID,FileTitle)
                                    VALUES (@ID,@EnterpriseID,@AttRelaID,@AttPath,@AttFileName,@AttViewName,@Creater,@CreateTime,@TendProjectid,@AttFileType,@SectionSourceID,@FileTitle)");
                        //添加到附件表
                        conn.Execute(querySql.ToString(), dto.attmentVM, trans);
                        querySql.Clear();
                        querySql.Append(@"INSERT INTO tb_BidderAttachmentRelation (ID,AttID,BidFileID,DecrypIP,IsBidderDecrypt,BidderDecryptTime,IsManagerDecrypt,ManagerDecryptTime,IsRevert,IsImportSuccess,MAC,HDNumber,FileCreateTime,Memo,FileCreateIP) 
            VALUES (@ID,@AttID,@BidFileID,@DecrypIP,@IsBidderDecrypt,@BidderDecryptTime,@IsManagerDecrypt,@ManagerDecryptTime,@IsRevert,@IsImportSuccess,@MAC,@HDNumber,@FileCreateTime,@Memo,@FileCreateIP) ;");
                        //添加到投标文件关系表
                        conn.Execute(querySql.ToString(), dto.AttachmentRelation, trans);
                        // Reached only when both inserts ran without exception; their affected
                        // counts are not checked.
                        trans.Commit();
                        bResult = true;
                    }
                    catch (Exception ex)
                    {
                        trans.Rollback();
                        LogHelper.WriteException(ex);
                    }
                }
                return bResult;
            }
        }

        /// <summary>
        /// 批量证书解密
        /// </summary>
        /// <param name="_lstvm"></param>
        /// <returns></returns>
        public bool ManagerBatchDecrypt(List<BidderAttachmentRelationVM> _lstvm)
        {
            // Per item, first the key row gets the tenderer keys and Memo, taken from BidFileMemo
            // and selected by BidFileID, then the relation gets the manager decrypt flag, time and
            // import state, selected by its own ID.
            string sql = @"UPDATE tb_BidderAttachmentRelation SET AttID=@AttID,BidFileID=@BidFileID,IsManagerDecrypt=@IsManagerDecrypt,ManagerDecryptTime=@ManagerDecryptTime,IsImportSuccess=@IsImportSuccess Where ID=@ID;";
            string sql2 = @" Update tb_bidfilekeys set TenderEncrypKey=@TenderEncrypKey,TenderDecryptKey=@TenderDecryptKey,Memo=@Memo where ID=@ID;";
            bool bResult = false;
            int count = 0;
            try
            {
                using (IDbConnection conn = dbHelper.OpenConnection())
                {
                    using (IDbTransaction trans = conn.BeginTransaction())
                    {
                        try
                        {
                            foreach (BidderAttachmentRelationVM _vm in _lstvm)
                            {
                                // The key-row update count nResult is not part of the success
                                // test; only the relation updates are counted.
                                int nResult = conn.Execute(sql2.ToString(), new { BidderID = _vm.BidderID, SectionSourceID = _vm.SectionSourceID, TenderEncrypKey = _vm.TenderEncrypKey, BidderEncrypKey = _vm.BidderEncrypKey, BidderDecryptKey = _vm.BidderDecryptKey, TenderDecryptKey = _vm.TenderDecryptKey, Memo = _vm.BidFileMemo, ID = _vm.BidFileID }, trans);
                                count += conn.Execute(sql.ToString(), _vm, trans);
                            }
                            // Commits when every relation update hit one row, e.g. 3 items with
                            // one unknown relation ID give 2, which is not 3, so the key-row
                            // updates are rolled back as well.
                            bResult = (count == _lstvm.Count) ? true : false;
                            if (bResult)
                            {
                                trans.Commit();
                            }
                            else
                            {
                                trans.Rollback();
                            }
                        }
                        catch (Exception ex)
                        {
                            trans.Rollback();
                            LogHelper.WriteException(ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
            return bResult;
        }

        /// <summary>
        /// 证书解密
        /// </summary>
        /// <param name="RelationVM"></param>
        /// <returns></returns>
        public bool BidderDecrypt(BidderAttachmentRelationVM RelationVM)
        {
            // Records one bidder decryption: bidder keys and Memo onto the key row, then IP, flag,
            // time and import state onto the relation, in one transaction.
            bool bResult = false;
            try
            {
                using (IDbConnection conn = dbHelper.OpenConnection())
                {
                    using (IDbTransaction trans = conn.BeginTransaction())
                    {
                        try
                        {
                            string sqlstr = @"UPDATE tb_BidderAttachmentRelation SET DecrypIP=@DecrypIP,IsBidderDecrypt=@IsBidderDecrypt,
                    BidderDecryptTime=@BidderDecryptTime,IsImportSuccess=@IsImportSuccess Where ID=@ID;";
                            string sqlstr2 = @" Update tb_bidfilekeys set BidderEncrypKey=@BidderEncrypKey,BidderDecryptKey=@BidderDecryptKey,Memo=@Memo where ID=@ID;";

                            // The anonymous object's ID is BidFileID, so the key row is chosen by
                            // the relation's BidFileID rather than its own ID.
                            int n2 = conn.Execute(sqlstr2.ToString(), new { TenderEncrypKey = RelationVM.TenderEncrypKey, BidderEncrypKey = RelationVM.BidderEncrypKey, BidderDecryptKey = RelationVM.BidderDecryptKey, Memo = RelationVM.BidFileMemo, ID = RelationVM.BidFileID }, trans);

                            // Success requires the relation update to hit exactly one row; the
                            // key-row count n2 is not checked, and a failure rolls back both
                            // updates.
                            bResult = conn.Execute(sqlstr.ToString(), RelationVM, trans) == 1 ? true : false;
                            if (bResult)
                            {
                                trans.Commit();
                            }
                            else
                            {
                                trans.Rollback();
                            }
                        }
                        catch (Exception ex)
                        {
                            trans.Rollback();
                            LogHelper.WriteException(ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
            return bResult;
        }


        /// <summary>
        /// 更新投标附件文件信息
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool UpdateAttachment(AttachmentVM model)
        {
            StringBuilder strSql = new StringBuilder();
            // Changes file location, names and CreateTime of one attachment by ID.
            strSql.Append("UPDATE tb_Attachment SET AttPath=@AttPath,AttFileName=@AttFileName,AttViewName=@AttViewName, CreateTime=@CreateTime  Where ID=@ID");

            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Execute(strSql.ToString(), model) > 0 ? true : false;
            }
        }

        /// <summary>
        /// 更新投标附件入库状态
        /// </summary>
        /// <param name="attachmentVM"></param>
        /// <returns></returns>
        public bool UpdateImportState(BidderAttachmentRelationVM attachmentVM)
        {
            StringBuilder strSql = new StringBuilder();
            // Three cases: a state other than 1 updates only IsImportSuccess; state 1 with a
            // FileCreateIP also stores the machine details; state 1 without an IP leaves strSql
            // empty and falls through to the plain update below.
            if (attachmentVM.IsImportSuccess != 1)
            {
                strSql.Append(@"UPDATE tb_BidderAttachmentRelation SET IsImportSuccess=@IsImportSuccess WHERE ID=@ID");
            }
            else
            {
                if (!string.IsNullOrEmpty(attachmentVM.FileCreateIP))
                {
                    strSql.Append(@"UPDATE tb_BidderAttachmentRelation SET IsImportSuccess=@IsImportSuccess,
                    FileCreateIP = @FileCreateIP, MAC = @MAC, HDNumber = @HDNumber, FileCreateTime = @FileCreateTime WHERE ID=@ID");
                }
            }

            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                if (strSql.Length > 0)
                {
                    // When BidderID and SectionSourceID are both set, the state and machine
                    // details are first copied onto every non-revoked relation of that bidder's
                    // AttFileType 3 attachments in the section; this runs in any case where strSql
                    // was built.
                    if (!string.IsNullOrEmpty(attachmentVM.BidderID) && !string.IsNullOrEmpty(attachmentVM.SectionSourceID))
                    {
                        string strSql2 = @" update tb_bidderattachmentrelation set IsImportSuccess=@IsImportSuccess,
                    FileCreateIP = @FileCreateIP, MAC = @MAC, HDNumber = @HDNumber, FileCreateTime = @FileCreateTime
 where IsRevert=0 and BidFileID in (select ID from tb_bidfilekeys where SectionSourceID=@SectionSourceID and BidderID=@BidderID)
 and AttID in (select ID from tb_attachment where SectionSourceID=@SectionSourceID and AttFileType=3) ;";
                        conn.Execute(strSql2.ToString(), attachmentVM);
                    }
                    // The result reflects only the ID-specific update; the two statements run
                    // separately, not in one transaction.
                    return conn.Execute(strSql.ToString(), attachmentVM) > 0 ? true : false;
                }

                // Reached only in the state-1-without-IP case.
                strSql.Append("UPDATE tb_BidderAttachmentRelation SET IsImportSuccess=@IsImportSuccess WHERE ID=@ID");
                return conn.Execute(strSql.ToString(), attachmentVM) > 0 ? true : false;
            }
        }


        /// <summary>
        /// 批量修改入库状态
        /// </summary>
        /// <param name="lstattachmentVM"></param>
        /// <returns></returns>
        public bool BatchUpdateImportState(List<BidderAttachmentRelationVM> lstattachmentVM)
        {
            // Batch form of UpdateImportState, run in one transaction so every item's updates
            // persist together or not at all.
            bool bResult = false;
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    try
                    {
                        int nCount = 0;
                        foreach (var attachmentVM in lstattachmentVM)
                        {
                            string strSql = string.Empty;
                            // Without a FileCreateIP only the state is written; with one, the
                            // machine details are written too.
                            if (string.IsNullOrEmpty(attachmentVM.FileCreateIP))
                            {
                                strSql = @"UPDATE tb_BidderAttachmentRelation SET IsImportSuccess=@IsImportSuccess WHERE ID=@ID";
                            }
                            else
                            {
                                strSql = @"UPDATE tb_BidderAttachmentRelation SET IsImportSuccess=@IsImportSuccess,
                                    FileCreateIP = @FileCreateIP, MAC = @MAC, HDNumber = @HDNumber, FileCreateTime = @FileCreateTime WHERE ID=@ID";
                                if (!string.IsNullOrEmpty(attachmentVM.BidderID) && !string.IsNullOrEmpty(attachmentVM.SectionSourceID))
                                {
                                    string strSql2 = @" update tb_bidderattachmentrelation set IsImportSuccess=@IsImportSuccess,
                    FileCreateIP = @FileCreateIP, MAC = @MAC, HDNumber = @HDNumber, FileCreateTime = @FileCreateTime
 where IsRevert=0 and BidFileID in (select ID from tb_bidfilekeys where SectionSourceID=@SectionSourceID and BidderID=@BidderID)
 and AttID in (select ID from tb_attachment where SectionSourceID=@SectionSourceID and AttFileType=3) ;";
                                    // With bidder and section known, the state and machine details
                                    // are first spread to all non-revoked type-3 relations of that
                                    // bidder in the section; these counts are not tallied.
                                    conn.Execute(strSql2, attachmentVM, trans);
                                }

                                

                            }
                            nCount += conn.Execute(strSql, attachmentVM, trans);
                        }
                       

                        // Only the per-ID updates are counted, e.g. 3 items with one unknown ID
                        // give 2, so everything, including the spread updates, is rolled back; an
                        // empty list commits and returns true.
                        bResult = (nCount == lstattachmentVM.Count) ? true : false;
                        if (bResult) trans.Commit();
                        else trans.Rollback();
                    }
                    catch (Exception ex)
                    {

                        trans.Rollback();
                        LogHelper.WriteException(ex);
                    }
                }
                return bResult;
            }
        }


        /// <summary>
        /// 【投标文件文件导入】删除单条投标文件文件
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public bool DeleteAttachPDF(BidderAttachmentRelationVM vm)
        {
            // Deletes the attachment row (by AttID) and then the relation row (by ID) in one
            // transaction; the key row stays, and true only means no exception was raised.
            bool bResult = false;
            StringBuilder deletestrSql = new StringBuilder();
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    try
                    {
                        deletestrSql.Append("delete from tb_Attachment where ID = @AttID; ");
                        conn.Execute(deletestrSql.ToString(), vm, trans);
                        deletestrSql.Clear();
                        deletestrSql.Append("delete from tb_BidderAttachmentRelation where ID = @ID;");
                        conn.Execute(deletestrSql.ToString(), vm, trans);
                        trans.Commit();
                        bResult = true;
                    }
                    catch (Exception ex)
                    {
                        trans.Rollback();
                        LogHelper.WriteException(ex);
                    }
                }

            }
            return bResult;
        }

        /// <summary>
        /// 投标文件下载获取附件信息
        /// </summary>
        /// <param name="sectionSourceID"></param>
        /// <returns></returns>
        public List<BidderAttachmentRelationVM> GetAttachmentRelations(string sectionSourceID)
        {
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Returns every relation of the section, including revoked ones, with
                // SectionSourceID from the attachment and BidderID from the key row.
                string querySql = @"SELECT b.*,c.SectionSourceID,a.BidderID
                                from tb_bidfilekeys a INNER JOIN tb_bidderattachmentrelation b on a.ID=b.BidFileID
                                INNER JOIN tb_attachment c on (a.SectionSourceID=c.SectionSourceID and b.AttID = c.ID)
                                where a.SectionSourceID=@SectionSourceID; ";
                return conn.Query<BidderAttachmentRelationVM>(querySql.ToString(), new { sectionSourceID = sectionSourceID }, null, true, null, null).ToList();
            }
        }

        /// <summary>
        /// 文件重传删除投标文件旧关系
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public bool DeleteAttachmentRelation(List<BidderAttachmentRelationVM> list)
        {
            // Deletes relation rows for good in one transaction, committing only when each ID
            // removed a row.
            bool bResult = false;
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    try
                    {
                        int excuteCount = 0;
                        StringBuilder querySql = new StringBuilder();
                        querySql.Append("delete from tb_BidderAttachmentRelation where ID = @ID;");
                        foreach (var vm in list)
                        {
                            int nResult = conn.Execute(querySql.ToString(), vm, trans);
                            excuteCount += nResult;
                        }
                        // Example: a list that holds one ID twice deletes it once, totals one less
                        // than the list size, and rolls the whole batch back.
                        if (excuteCount == list.Count)
                        {
                            trans.Commit();
                            bResult = true;
                        }
                        else
                        {
                            trans.Rollback();
                            bResult = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        trans.Rollback();
                        LogHelper.WriteException((ex));
                    }
                }
            }

            return bResult;
        }


        /// <summary>
        /// 按照投标文件下载的正确逻辑根据BIDSECTIONID添加投标文件关系，附件，和投标文件数据
        /// </summary>
        /// <param name="sectionSourceID">标段来源ID</param>
        public bool InsertAttachmentRelationByID(string sectionSourceID)
        {
            // Builds relation rows for a section from key rows that still point at their file
            // through AttachID, then inserts those not yet present, all in one transaction.
            bool bResult = false;
            StringBuilder querySql = new StringBuilder();
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    try
                    {
                        if (dbHelper.dbType == DBType.MySql)
                        {
                            // The key row must match a bidder-attachment row on bidder, on
                            // SectionSourceID against its BidSectionID, and on AttachID; only
                            // attachment types 3, 4 and 5 are taken. The database generates each
                            // row's new ID, with UUID() on MySQL and newid() on SQL Server.
                            querySql.Append(@"SELECT DISTINCT UUID() as ID, a.AttachID as AttID ,a.ID as BidFileID,a.DecrypIP,a.IsDecrypt as IsBidderDecrypt,a.DecryptTime as BidderDecryptTime,
                                   a.IsManagerDecrypt as IsManagerDecrypt,a.ManagerDecryptTime ,a.IsRevert,b.RevertTime,
                                   c.IsImportSuccess,a.UploadTime,a.Memo from tb_bidfilekeys a INNER JOIN tb_bidderattach b
                                   on (a.BidderID=b.BidderID and a.SectionSourceID=b.BidSectionID and a.AttachID=b.AttachMentID)
                                   INNER JOIN tb_attachment c on (a.AttachID = c.ID and c.SectionSourceID=a.SectionSourceID and c.SectionSourceID=b.BidSectionID )
                                   where a.SectionSourceID=@SectionSourceID and (c.AttFileType = 3 or c.AttFileType = 4 or c.AttFileType = 5) ; ");
                        }
                        else if (dbHelper.dbType == DBType.SqlServer)
                        {
                            querySql.Append(@"SELECT newid() as ID, a.AttachID as AttID ,a.ID as BidFileID,a.DecrypIP,a.IsDecrypt as IsBidderDecrypt,a.DecryptTime as BidderDecryptTime,
                                   a.IsManagerDecrypt as IsManagerDecrypt,a.ManagerDecryptTime ,a.IsRevert,b.RevertTime,
                                   c.IsImportSuccess,a.UploadTime,a.Memo from tb_bidfilekeys a INNER JOIN tb_bidderattach b
                                   on (a.BidderID=b.BidderID and a.SectionSourceID=b.BidSectionID and a.AttachID=b.AttachMentID)
                                   INNER JOIN tb_attachment c on (a.AttachID = c.ID and c.SectionSourceID=a.SectionSourceID and c.SectionSourceID=b.BidSectionID )
                                   where a.SectionSourceID=@SectionSourceID and (c.AttFileType = 3 or c.AttFileType = 4 or c.AttFileType = 5) ; ");
                        }

                        // The select runs inside the transaction so that the existence checks and
                        // inserts below see one consistent state.
                        List<BidderAttachmentRelationVM> attachRelationList = conn.Query<BidderAttachmentRelationVM>(querySql.ToString(), new { SectionSourceID = sectionSourceID }, trans, true, null, null).ToList();

                        if (attachRelationList != null && attachRelationList.Count > 0)
                        {
                            querySql.Clear();
                            if (dbHelper.dbType == DBType.MySql)
                            {
                                querySql.Append(@"INSERT INTO tb_bidderattachmentrelation (ID,AttID,BidFileID,DecrypIP,IsBidderDecrypt,BidderDecryptTime,IsManagerDecrypt,ManagerDecryptTime,IsRevert,RevertTime,IsImportSuccess,UploadTime,Memo)
                                       values(@ID,@AttID,@BidFileID,@DecrypIP,@IsBidderDecrypt,@BidderDecryptTime,@IsManagerDecrypt,@ManagerDecryptTime,@IsRevert,@RevertTime,@IsImportSuccess,@UploadTime,@Memo) ;");
                            }
                            else if (dbHelper.dbType == DBType.SqlServer)
                            {
                                querySql.Append(@"INSERT INTO tb_bidderattachmentrelation (ID,AttID,BidFileID,DecrypIP,IsBidderDecrypt,BidderDecryptTime,IsManagerDecrypt,ManagerDecryptTime,IsRevert,RevertTime,IsImportSuccess,UploadTime,Memo)
                                       values(@ID,@AttID,@BidFileID,@DecrypIP,@IsBidderDecrypt,@BidderDecryptTime,@IsManagerDecrypt,@ManagerDecryptTime,@IsRevert,@RevertTime,@IsImportSuccess,@UploadTime,@Memo) ;");
                            }
                            
                            // A relation counts as present when one already links the same
                            // attachment to the same key row.
                            string querySql2 = @"SELECT ID from tb_bidderattachmentrelation where AttID = @AttID and BidFileID=@BidFileID ;";
                            //初始化投标人保证金附件，保证金附件，技术标附件
                            foreach (var BidderAttachRelationVM in attachRelationList)
                            {
                                // The untyped Query returns dynamic rows; inserting only when none
                                // exists lets the method run again for a section without
                                // duplicating pairs it already created.
                                if (!conn.Query(querySql2, BidderAttachRelationVM, trans).Any())
                                {
                                    conn.Execute(querySql.ToString(), BidderAttachRelationVM, trans);
                                }
                            }
                        }
                        // Commits even when nothing was found or inserted, so the result is true
                        // unless an exception occurs.
                        trans.Commit();
                        bResult = true;
                    }
                    catch (Exception ex)
                    {
                        bResult = false;
                        trans.Rollback();
                        LogHelper.WriteException(ex);
                    }
                }

            }
            return bResult;
        }

        /// <summary>
        /// 按照投标文件下载的方式获取投标文件、根据BIDSECTIONID获取投标文件
        /// </summary>
        /// <param name="dto"></param>
        public AttachmentVM GetAttachment(AttachmentDto dto)
        {
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Returns the first non-revoked attachment of the given type for the bidder in the
                // section, or null; dto.FileType is bound as @AttFileType.
                string querySql = @"SELECT a.* from tb_attachment a INNER JOIN tb_bidderattachmentrelation b on a.id = b.AttID
                        INNER JOIN tb_bidfilekeys c on (b.BidFileID = c.ID and a.SectionSourceID = c.SectionSourceID)
                        where c.SectionSourceID=@SectionSourceID and c.BidderID=@BidderID and b.IsRevert=0 and a.AttFileType=@AttFileType ;";
                return conn.Query<AttachmentVM>(querySql.ToString(), new { SectionSourceID = dto.SectionSourceID, BidderID = dto.BidderID, AttFileType = dto.FileType }, null, true, null, null).FirstOrDefault();
            }
        }

        /// <summary>
        /// 批量添加图片索引，先删除再添加
        /// </summary>
        /// <param name="lst"></param>
        /// <returns></returns>
        public bool BatchInsertFileChapter(List<FileChapterRecordVM> lst)
        {
            // Replaces the chapter-page index of one file with a new set of rows, in one
            // transaction.
            bool bResult = false;
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    try
                    {
                        if (lst != null && lst.Count > 0)
                        {
                            // The delete uses FileID, SectionSourceID and BidderID from the first
                            // item only, so every item in the list is expected to belong to that
                            // file.
                            string strSql = @" delete from tb_FileChapterRecord where FileID=@FileID and SectionSourceID = @SectionSourceID and BidderID=@BidderID ;";
                            conn.Execute(strSql.ToString(), lst[0], trans);

                            strSql = @"INSERT INTO tb_FileChapterRecord (ID,FileID,BidderID,ChapterID,PageNumber,FileType,SectionSourceID) VALUES (@ID,@FileID,@BidderID,@ChapterID,@PageNumber,@FileType,@SectionSourceID);";
                            int n = 0;
                            foreach (FileChapterRecordVM vm in lst)
                            {
                                n += conn.Execute(strSql.ToString(), vm, trans);
                            }
                            // Commit happens only when at least one row was inserted; a null or
                            // empty list skips all work and returns false.
                            if (n > 0)
                            {
                                trans.Commit();
                            }
                            bResult = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        bResult = false;
                        trans.Rollback();
                        LogHelper.WriteException(ex);
                    }
                }
            }
            return bResult;
        }

        /// <summary>
        /// 根据开标标段ID进行开商务标
        /// </summary>
        /// <param name="bidsectionID"></param>
        /// <returns></returns>
        public bool OpenBusinessBid(string bidsectionID)
        {
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Sets the flag only for online sections (IsOnline=1); false when the section does
                // not exist or is offline.
                string querySql = @"UPDATE tb_bidsection set IsOpenBusinessBid=1 WHERE BidSectionID=@BidSectionID and  IsOnline=1; ";
                return conn.Execute(querySql.ToString(), new
                {
                    BidSectionID = bidsectionID
                }) > 0 ? true : false;
            }
        }

        /// <summary>
        /// 依据标段ID获取标段对象
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public BidSectionVM GetBidSectionBySourceId(BidFileKeysDto dto)
        {
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                string querySql = string.Empty;
                // Without a bidder, only the online section with this SectionSourceID is read; the
                // parameter named BidSectionID carries the SectionSourceID.
                if (string.IsNullOrEmpty(dto.BidderID))
                {
                    querySql = "select a.* from tb_bidsection a WHERE SectionSourceID=@BidSectionID  and  a.IsOnline=1; ";
                    return conn.Query<BidSectionVM>(querySql.ToString(), new { BidSectionID = dto.SectionSourceID }, null, true, null, null).FirstOrDefault();
                }
                // With a bidder, IsPass and PassedStepId come from that bidder's record; because
                // b.BidderID is tested in WHERE, a section without a record for the bidder returns
                // null instead of a section with null fields.
                querySql = @"select a.*,b.IsPass,b.PassedStepId from tb_bidsection a LEFT JOIN tb_bidderrecord b on a.BidSectionID = b.BidSectionID 
                               WHERE SectionSourceID=@BidSectionID  and b.BidderID=@bidderId  and  a.IsOnline=1; ";
                return conn.Query<BidSectionVM>(querySql.ToString(), new { BidSectionID = dto.SectionSourceID, bidderId = dto.BidderID }, null, true, null, null).FirstOrDefault();
            }
        }

        /// <summary>
        /// 获取文件一致性对比信息
        /// </summary>
        /// <param name="sectionSourceID"></param>
        /// <returns></returns>
        public List<BidFileAnalysisVM> GetBidFileAnalysisBySourceId(string sectionSourceID)
        {
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                string querySql = string.Empty;
                // Runs only on SQL Server, reading with nolock; any other database type gets an
                // empty list.
                if (dbHelper.dbType == DBType.SqlServer)
                {
                    // The CTE collects distinct non-revoked, successfully imported type-3
                    // relations of the section; SimilarNum counts the other relations there with
                    // the same MAC. Example: bidders A and B uploading from one MAC and C from
                    // another give A and B 1 each and C 0, while a NULL MAC counts 0.
                    querySql = @"with tb_temp as
(
    select distinct a.ID, a.FileCreateIP,a.MAC,a.HDNumber from tb_bidderattachmentrelation a with(nolock) inner join tb_bidfilekeys b with(nolock)
    on a.BidFileID = b.ID inner join tb_attachment c with(nolock) on a.attID = c.ID and b.SectionSourceID=c.SectionSourceID
    where  a.IsRevert=0 and b.SectionSourceID=@SectionSourceID and a.IsImportSuccess = 1 and c.AttFileType=3
)
select distinct b.BidderID,d.Name,d.ContactPerson,d.ContactPhone,a.FileCreateIP,a.MAC,a.HDNumber,a.UploadTime,
SimilarNum=(select COUNT(1) from tb_temp where MAC=a.MAC and ID<>a.ID )
from tb_bidderattachmentrelation a with(nolock) inner join tb_bidfilekeys b with(nolock)
on a.BidFileID = b.ID inner join tb_attachment c with(nolock) on a.attID = c.ID and b.SectionSourceID=c.SectionSourceID
inner join tb_bidder d with(nolock) on b.BidderID = d.ID
where b.SectionSourceID=@SectionSourceID  and a.IsRevert=0 and a.IsImportSuccess = 1 and c.AttFileType=3;";

                    return conn.Query<BidFileAnalysisVM>(querySql.ToString(), new
                    {
                        SectionSourceID = sectionSourceID
                    }).ToList();
                }
                return new List<BidFileAnalysisVM>();
                
            }
        }
        /// <summary>
        /// 批量保存数据（BatchDecryptAll）
        /// </summary>
        public bool BatchDecryptAll(List<BidderAttachmentRelationVM> list)
        {
            StringBuilder strSql = new StringBuilder();
            // Column names are quoted with backticks, which is MySQL syntax.
            strSql.Append("INSERT INTO tb_bidderattachmentrelation (`ID`,`AttID`,`BidFileID`,`DecrypIP`,`IsBidderDecrypt`,`BidderDecryptTime`,`IsManagerDecrypt`,`ManagerDecryptTime`,`IsRevert`,`RevertTime`,`IsImportSuccess`,`Memo`,`MAC`,`HDNumber`,`FileCreateIP`,`FileCreateTime`,`StartUploadTime`,`UploadTime`,`BidderID`,`TenderEncrypKey`,`TenderDecryptKey`,`BidderEncrypKey`,`BidderDecryptKey`,`SectionSourceID`,`BidFileMemo`,`IsSubmitDescription`,`AttFileName`,`AttFileType`,`AttViewName`,`IsBidderRemoteDecrypt`,`BidderRemoteMachineInfo`,`BidSectionID`,`FileFullPath`) VALUES (@ID,@AttID,@BidFileID,@DecrypIP,@IsBidderDecrypt,@BidderDecryptTime,@IsManagerDecrypt,@ManagerDecryptTime,@IsRevert,@RevertTime,@IsImportSuccess,@Memo,@MAC,@HDNumber,@FileCreateIP,@FileCreateTime,@StartUploadTime,@UploadTime,@BidderID,@TenderEncrypKey,@TenderDecryptKey,@BidderEncrypKey,@BidderDecryptKey,@SectionSourceID,@BidFileMemo,@IsSubmitDescription,@AttFileName,@AttFileType,@AttViewName,@IsBidderRemoteDecrypt,@BidderRemoteMachineInfo,@BidSectionID,@FileFullPath)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Given a list, Dapper runs the INSERT once per element and sums the counts; there
                // is no transaction, so rows added before a failing element remain and the
                // exception propagates.
                int iResult = conn.Execute(strSql.ToString(), list);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 获取数据（GetAttachmentRelationLists）
        /// </summary>
        public List<BidderAttachmentRelationVM> GetAttachmentRelationLists(AttachmentDto model)
        {
            StringBuilder strSql = new StringBuilder();
            // Each (@X IS NULL OR col=@X) pair makes a filter optional, e.g. a null BidderID with
            // a set SectionSourceID returns every bidder's relations in that section.
            strSql.Append("SELECT * FROM tb_bidderattachmentrelation WHERE (@BidderID IS NULL OR BidderID=@BidderID) AND (@BidSectionID IS NULL OR BidSectionID=@BidSectionID) AND (@SectionSourceID IS NULL OR SectionSourceID=@SectionSourceID)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<BidderAttachmentRelationVM>(strSql.ToString(), model).ToList();
            }
        }

        /// <summary>
        /// 获取数据（GetBidFileAnalysisBySourceId）
        /// </summary>
        public List<BidFileAnalysisVM> GetBidFileAnalysisBySourceId(string sectionSourceID, int attFileType)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns the section's key rows mapped onto BidFileAnalysisVM, without the MAC
            // comparison of the other overload.
            strSql.Append("SELECT * FROM tb_bidfilekeys WHERE SectionSourceID=@sectionSourceID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<BidFileAnalysisVM>(strSql.ToString(), new { sectionSourceID }).ToList();
            }
        }

        /// <summary>
        /// 获取数据（GetBidderDecryptStatus）
        /// </summary>
        public List<DecryptStatusByBidderDto> GetBidderDecryptStatus(BidderDecryptDto model)
        {
            StringBuilder strSql = new StringBuilder();
            // A null SectionSourceID or BidderID disables that filter, so both null return every
            // key row.
            strSql.Append("SELECT * FROM tb_bidfilekeys WHERE (@SectionSourceID IS NULL OR SectionSourceID=@SectionSourceID) AND (@BidderID IS NULL OR BidderID=@BidderID)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<DecryptStatusByBidderDto>(strSql.ToString(), model).ToList();
            }
        }

        /// <summary>
        /// 获取数据（GetDecryptBidFileBySupervision）
        /// </summary>
        public List<BidFileKeysDto> GetDecryptBidFileBySupervision(SupervisionVM model)
        {
            StringBuilder strSql = new StringBuilder();
            // A null ID returns every key row; otherwise at most the row with that ID.
            strSql.Append("SELECT * FROM tb_bidfilekeys WHERE (@ID IS NULL OR ID=@ID)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<BidFileKeysDto>(strSql.ToString(), model).ToList();
            }
        }

        /// <summary>
        /// 获取数据（GetFileListBySectinIDEx）
        /// </summary>
        public List<AttachmentVM> GetFileListBySectinIDEx(AttachmentDto model)
        {
            StringBuilder strSql = new StringBuilder();
            // Attachments of one section, or of all sections when SectionSourceID is null.
            strSql.Append("SELECT * FROM tb_attachment WHERE (@SectionSourceID IS NULL OR SectionSourceID=@SectionSourceID)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<AttachmentVM>(strSql.ToString(), model).ToList();
            }
        }

        /// <summary>
        /// 获取数据（GetOssFileListByID）
        /// </summary>
        public List<OssFileEntity> GetOssFileListByID(AttachmentDto model)
        {
            StringBuilder strSql = new StringBuilder();
            // Optional filters on bidder and section, with the key rows mapped onto OssFileEntity.
            strSql.Append("SELECT * FROM tb_bidfilekeys WHERE (@BidderID IS NULL OR BidderID=@BidderID) AND (@SectionSourceID IS NULL OR SectionSourceID=@SectionSourceID)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<OssFileEntity>(strSql.ToString(), model).ToList();
            }
        }

        /// <summary>
        /// 获取数据（GetSubmitFileList）
        /// </summary>
        public List<PublishBidder> GetSubmitFileList(AttachDto model)
        {
            StringBuilder strSql = new StringBuilder();
            // Optional filters on section and bidder; the model must expose properties named
            // SectionSourceID and bidderID for the parameters.
            strSql.Append("SELECT * FROM tb_bidfilekeys WHERE (@SectionSourceID IS NULL OR SectionSourceID=@SectionSourceID) AND (@bidderID IS NULL OR bidderID=@bidderID)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<PublishBidder>(strSql.ToString(), model).ToList();
            }
        }

        /// <summary>
        /// 处理数据（PublishBidderListBySectinSourceIds）
        /// </summary>
        public List<PublishBidder> PublishBidderListBySectinSourceIds(string sectionSourceID, int attFileType, int auditType)
        {
            StringBuilder strSql = new StringBuilder();
            // All three conditions are required; there are no optional filters here.
            strSql.Append("SELECT * FROM tb_bidfilekeys WHERE SectionSourceID=@sectionSourceID AND AttFileType=@attFileType AND AuditType=@auditType");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<PublishBidder>(strSql.ToString(), new { sectionSourceID, attFileType, auditType }).ToList();
            }
        }

        /// <summary>
        /// 处理数据（PublishRemoteBidderListBySectinID）
        /// </summary>
        public List<PublishBidder> PublishRemoteBidderListBySectinID(List<Guid> sectionSourceID)
        {
            StringBuilder strSql = new StringBuilder();
            // Dapper expands IN @sectionSourceID into one parameter per list element; an empty
            // list matches no rows.
            strSql.Append("SELECT * FROM tb_bidfilekeys WHERE SectionSourceID IN @sectionSourceID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<PublishBidder>(strSql.ToString(), new { sectionSourceID }).ToList();
            }
        }

        /// <summary>
        /// 同步数据（SyncAttachmentToAliOss）
        /// </summary>
        public List<MQModel> SyncAttachmentToAliOss(AttachmentDto model)
        {
            StringBuilder strSql = new StringBuilder();
            // Inserts one row built from the model; the affected count is ignored, and the method
            // returns default(List<MQModel>), which is null, so callers only learn of a failure
            // through an exception.
            strSql.Append("INSERT INTO tb_bidfilekeys (`BidderID`,`ItemID`,`StepID`,`BidSectionID`,`SectionSourceID`,`ProjectSourceID`,`FileType`,`IsImportSuccess`,`FileTitle`,`FieldID`,`AuditType`,`IsTwoStage`) VALUES (@BidderID,@ItemID,@StepID,@BidSectionID,@SectionSourceID,@ProjectSourceID,@FileType,@IsImportSuccess,@FileTitle,@FieldID,@AuditType,@IsTwoStage)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return default(List<MQModel>);
            }
        }
    }
}
