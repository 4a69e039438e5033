/*
 * Reads and writes template library rows and their attachment links through Dapper, with one
 * DBHelper that opens a fresh connection per method and disposes it when the method returns.
 * Single-row writes bind model properties to named SQL parameters and report success when at least
 * one row changed. Multi-statement writes share one transaction, add up the affected rows and
 * commit only when the total equals the number of statements run. Listing methods either bind
 * parameters through Dapper or build a WHERE string for PPModel, whose PageList call fills
 * TotalNum. That total is then copied onto the view model or onto each returned row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using BridaLin.IDAL;
using BridaLin.DB.Common.Utility;
using BridaLin.Model;
using BridaLin.ViewModel;
using BridaLin.QueryDTO;
using Dapper;
using BridaLin.DB.Utility;
using Maticsoft.DBUtility;
using BridaLin.Log.Utility;

namespace BridaLin.DAL
{
    public class TemplateLibraryDAL : ITemplateLibraryDAL
    {
        /// <summary>
        /// Shared by every method, but only as a connection factory and pager; each call gets its
        /// own connection inside a using block, so no connection outlives a method.
        /// </summary>
        private readonly Maticsoft.DBUtility.DBHelper dbHelper = new Maticsoft.DBUtility.DBHelper();

        public TemplateLibraryDAL()
        {
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Insert(TemplateLibraryModel model)
        {
            // Dapper maps each @name to the TemplateLibraryModel property of the same name, so
            // renaming a model property without changing this SQL makes the insert fail.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"INSERT INTO tb_TemplateLibrary (ID,AttachmentId,IndustryId,Department,TemplateType,ProjectType, ClassifyId,TemplateName,Description,
                EnterpriseId,ApprovalStatus,Creator,CreateTime, UserId, Region,CoverCRC, CoverImage, PID, RootID, Version) VALUES (@ID,@AttachmentId,
                @IndustryId,@Department,@TemplateType,@ProjectType, @ClassifyId,@TemplateName,@Description,@EnterpriseId,@ApprovalStatus,@Creator,@CreateTime, @UserId, 
                @Region,@CoverCRC, @CoverImage, @PID, @RootID, @Version)");
            using (var conn = dbHelper.OpenConnection())
            {
                // Execute returns the affected row count, so one inserted row gives true.
                return conn.Execute(strSql.ToString(), model) > 0 ? true : false;
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(TemplateLibraryModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // ID is both set and used as the key, so the row keeps its ID; a model whose ID
            // matches no row changes nothing and the method returns false.
            strSql.Append(@"UPDATE tb_TemplateLibrary SET ID=@ID,AttachmentId=@AttachmentId,IndustryId=@IndustryId,Department=@Department,
                TemplateType=@TemplateType,ProjectType=@ProjectType, ClassifyId=@ClassifyId,TemplateName=@TemplateName,Description=@Description,EnterpriseId=@EnterpriseId,
                ApprovalStatus=@ApprovalStatus,Creator=@Creator,CreateTime=@CreateTime, UserId=@UserId, Region=@Region,CoverCRC = @CoverCRC, 
                CoverImage=@CoverImage, PID = @PID, RootID = @RootID, Version = @Version Where ID=@ID");
            using (var conn = dbHelper.OpenConnection())
            {
                return conn.Execute(strSql.ToString(), model) > 0 ? true : false;
            }
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(Guid id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from tb_TemplateLibrary where ID=@id");
            using (var conn = dbHelper.OpenConnection())
            {
                // The Guid is bound in its string form, so ID is compared as text here.
                return conn.Execute(strSql.ToString(), new { id = id.ToString() }) > 0 ? true : false;
            }
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool MultiDelete(string[] ids)
        {
            // Deletes every ID as one unit: success needs one affected row per ID, otherwise
            // nothing is kept.
            bool isSuccess = false;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from tb_TemplateLibrary where ID=@id");
            using (var conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction transaction = conn.BeginTransaction())
                {
                    int nRow = 0;
                    foreach (string id in ids)
                    {
                        // Each delete runs inside the same transaction, so a rollback undoes the
                        // deletes that already succeeded.
                        nRow += conn.Execute(strSql.ToString(), new { id = id }, transaction);
                    }
                    // Example: for ids {a, b, c} where c does not exist, nRow is 2 and the count
                    // is 3, so the transaction is rolled back. A duplicate ID also fails, because
                    // its second delete affects 0 rows. An empty array gives 0 == 0 and commits
                    // with true.
                    isSuccess = nRow == ids.Count();
                    if (isSuccess)
                        transaction.Commit();
                    else transaction.Rollback();
                    // Commit or Rollback has already run at this point, so closing the connection
                    // here does not discard committed work.
                    conn.Close();
                }
                return isSuccess;
            }
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public TemplateLibraryModel GetModel(Guid id)
        {
            StringBuilder strSql = new StringBuilder();
            // CoverCRC and CoverImage are not selected, so the returned model leaves them at their
            // defaults; with no matching row FirstOrDefault yields null.
            strSql.Append(@"select ID,AttachmentId,IndustryId,Department,TemplateType,ClassifyId,TemplateName,Description,EnterpriseId,ApprovalStatus,
                        Creator,CreateTime, UserId, Region, ProjectType, PID, RootID, Version from tb_TemplateLibrary  where ID=@id");

            using (var conn = dbHelper.OpenConnection())
            {
                // Unlike Delete, the Guid itself is passed as the parameter value rather than its
                // string form.
                return conn.Query<TemplateLibraryModel>(strSql.ToString(), new { id }).FirstOrDefault();
            }
        }

        #region vm
        /// <summary>
        /// 分页
        /// </summary>
        public IEnumerable<TemplateLibraryVM> PageList(TemplateLibraryVM vm)
        {
            // No Query is set, so every row of the table is paged, ordered by ID ascending.
            var ppModel = new PPModel
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                TotalNum = vm.TotalNum,
                Order = " ID ASC",
                TableName = "tb_TemplateLibrary"
            };
            var result = dbHelper.PageList<TemplateLibraryVM>(ppModel);
            // PageList writes the row count back into ppModel, and it is copied onto the caller's
            // vm so the caller can read the total after the call.
            vm.TotalNum = ppModel.TotalNum;
            return result;
        }

        /// <summary>
        /// 获取封面列表
        /// </summary>
        public IEnumerable<TemplateLibraryVM> GetImageList(TemplateCoverImageDto templateCoverDto)
        {
            // Returns images whose CRC the caller does not already hold. Any exception is logged
            // and turned into this empty list, so callers cannot tell an error from an empty
            // result.
            IEnumerable<TemplateLibraryVM> coverImageList = new List<TemplateLibraryVM>();
            try
            {
                using (var conn = dbHelper.OpenConnection())
                {
                    StringBuilder strSql = new StringBuilder();
                    strSql.Append("select CoverCRC from tb_TemplateLibrary where ClassifyId=@ClassifyId and TemplateType=@TemplateType;");
                    // First step: collect the CoverCRC of every template with the requested
                    // classification and template type.
                    var existImageList = conn.Query<TemplateLibraryVM>(strSql.ToString(), new { ClassifyId = templateCoverDto.TemplateClassify,
                        TemplateType = templateCoverDto.TemplateType }).ToList<TemplateLibraryVM>();
                    //获取差集
                    var difference = existImageList.Select(item => item.CoverCRC).Except(templateCoverDto.lstCoverImage).ToList<string>(); ;
                    // Except gives the distinct CRCs found in the database but absent from the
                    // caller's list. Example: database {A, B, C}, caller {A}, gives {B, C}. If
                    // lstCoverImage is null, Except throws and the catch returns an empty list.
                    if (difference.Count > 0)
                    {
                        strSql.Clear();
                        strSql.Append("select CoverCRC, CoverImage from tb_TemplateLibrary ");
                        // Dapper expands the list into an IN (...) clause. This query matches on
                        // CoverCRC alone, so each row that shares one of those CRCs is returned,
                        // whatever its classification or type.
                        strSql.Append(" where CoverCRC in @CoverCRCs");
                        return conn.Query<TemplateLibraryVM>(strSql.ToString(), new { CoverCRCs = difference }).ToList<TemplateLibraryVM>();
                    }
                    else
                    {
                        // When the caller already holds every CRC, no image data is read.
                        return coverImageList;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                return coverImageList;
            }
        }
        #endregion

        /// <summary>
        /// 获取顶级模板列表（不含封面图片）
        /// </summary>
        public IEnumerable<TemplateLibraryVM> GetListExceptImage(string templateType)
        {
            StringBuilder strSql = new StringBuilder();
            // Both branches return only top-level templates, meaning rows whose PID equals
            // Guid.Empty in string form. A non-empty templateType narrows the result to that type
            // as well. CoverImage is left out so that image data is not loaded.
            if(!string.IsNullOrEmpty(templateType))
            {
                strSql.Append(@"select ID,AttachmentId,IndustryId,Department,TemplateType, ProjectType, ClassifyId,TemplateName,Description,EnterpriseId,ApprovalStatus,Creator,
                        CreateTime, UserId, Region, CoverCRC, PID, RootID, Version from tb_TemplateLibrary where PID=@PID and TemplateType=@TemplateType");
                using (var conn = dbHelper.OpenConnection())
                {
                    return conn.Query<TemplateLibraryVM>(strSql.ToString(), new { PID = Guid.Empty.ToString(), TemplateType = templateType }).ToList<TemplateLibraryVM>();
                }
            }
            else
            {
                strSql.Append(@"select ID,AttachmentId,IndustryId,Department,TemplateType, ProjectType, ClassifyId,TemplateName,Description,EnterpriseId,ApprovalStatus,Creator,
                        CreateTime, UserId, Region, CoverCRC, PID, RootID, Version from tb_TemplateLibrary where PID=@PID");
                using (var conn = dbHelper.OpenConnection())
                {
                    return conn.Query<TemplateLibraryVM>(strSql.ToString(), new { PID = Guid.Empty.ToString() }).ToList<TemplateLibraryVM>();
                }
            }
            
        }


        /// <summary>
        /// 根据父节点id获取数据
        /// </summary>
        public IEnumerable<TemplateLibraryVM> GetListByPID(string parentID)
        {
            StringBuilder strSql = new StringBuilder();
            // The inner join returns one row per tb_templateattach record, so a template with
            // several attachment links appears once per link.
            strSql.Append(@"select t1.ID, t1.AttachmentId,t1.IndustryId,t1.Department,t1.TemplateType,t1.ProjectType, t1.ClassifyId, t1.TemplateName, t1.Description, t1.EnterpriseId, t1.ApprovalStatus,
                        t1.Creator,t1.CreateTime, t1.UserId, t1.Region, t1.CoverCRC, t1.PID, t1.RootID, t1.Version from tb_TemplateLibrary  t1 inner join tb_templateattach t2 on t1.ID = t2.TemplateLibID");
            // The IsDel=0 and Type=0 filters and the PID match are only added when parentID is
            // given. With an empty parentID, every joined row comes back, including links marked
            // deleted.
            if (!string.IsNullOrEmpty(parentID))
            {
                strSql.Append(" where t2.IsDel=0 and t2.Type=0 and t1.PID=@PID");
            }
            using (var conn = dbHelper.OpenConnection())
            {
                // The PID parameter is always supplied; when no WHERE clause was added, it is
                // simply not referenced.
                return conn.Query<TemplateLibraryVM>(strSql.ToString(), new { PID = parentID }).ToList<TemplateLibraryVM>();
            }
        }

        /// <summary>
        /// 根据根节点id获取数据
        /// </summary>
        public IEnumerable<TemplateLibraryVM> GetListByRootID(string rootID)
        {
            StringBuilder strSql = new StringBuilder();
            // Same pattern as GetListByPID, but it filters on RootID and does not select
            // ProjectType, so that property stays at its default.
            strSql.Append(@"select t1.ID, t1.AttachmentId,t1.IndustryId,t1.Department,t1.TemplateType,t1.ClassifyId,t1.TemplateName,t1.Description,t1.EnterpriseId,t1.ApprovalStatus,
                        t1.Creator,t1.CreateTime, t1.UserId, t1.Region, t1.CoverCRC, t1.PID, t1.RootID, t1.Version from tb_TemplateLibrary t1 inner join tb_templateattach t2 on t1.ID = t2.TemplateLibID");
            string strWhereSql = string.Empty;
            if (!string.IsNullOrEmpty(rootID))
            {
                // string.Format has no arguments here, so the text is used as written; the RootID
                // value still travels as a Dapper parameter.
                strWhereSql = string.Format(" where t2.IsDel=0 and t2.Type=0 and t1.RootID=@RootID");
            }
            strSql.Append(strWhereSql);
            using (var conn = dbHelper.OpenConnection())
            {
                return conn.Query<TemplateLibraryVM>(strSql.ToString(), new { RootID = rootID }).ToList<TemplateLibraryVM>();
            }
        }

        /// <summary>
        /// 列出模板分页数据
        /// </summary>
        public List<TemplateLibraryVM> GetTemplateList(TemplateLibraryVM TempLibVM)
        {

            // This pager receives SQL fragments rather than parameters. The two tables are joined
            // by the WHERE clause, and DISTINCT t1.* collapses templates that have several
            // attachment rows.
            var ppm = new PPModel
            {
                PageIndex = TempLibVM.PageIndex,
                PageSize = TempLibVM.PageSize,
                Order = " ORDER BY t1.CreateTime DESC ",
                TableName = " tb_TemplateLibrary t1,tb_templateattach t2",
                Fields = " DISTINCT t1.* "
            };
            // The base filter keeps top-level templates that have at least one attachment link
            // that is not deleted and has Type 0; each condition below is appended with "and".
            string strWhereSql = ppm.Query = string.Format(" where  t1.ID = t2.TemplateLibID and t2.IsDel=0 and t2.Type=0 and t1.PID='{0}'", Guid.Empty.ToString());
            if (!string.IsNullOrEmpty(TempLibVM.TemplateType))
            {
                int templateType;
                // A numeric TemplateType is written unquoted, and any other text is quoted after
                // passing through ConvertCollection.Filter.
                if (int.TryParse(TempLibVM.TemplateType, out templateType))
                {
                    ppm.Query += string.Format(" and t1.TemplateType={0}", templateType);
                }
                else
                {
                    ppm.Query += string.Format(" and t1.TemplateType='{0}'", ConvertCollection.Filter(TempLibVM.TemplateType));
                }
            }
            // A ProjectType of 0 means no project type filter.
            if(TempLibVM.ProjectType != 0)
            {
                ppm.Query += string.Format(" and t1.ProjectType={0}", TempLibVM.ProjectType);
            }
            // A null ClassifyId fails the lifted >= comparison, so it adds no filter, and neither
            // do 0 or values above 4. Values 1 to 3 select the owner's templates, the department's
            // templates (by substring match) and all of class 3.
            if (TempLibVM.ClassifyId >= 0 && TempLibVM.ClassifyId != null)
            {
                if (TempLibVM.ClassifyId == 1)//个人
                {
                    ppm.Query += string.Format(" and t1.ClassifyId={0} and t1.UserId ='{1}'", TempLibVM.ClassifyId, ConvertCollection.Filter(TempLibVM.UserId));
                }
                else if (TempLibVM.ClassifyId == 2)//部门
                {
                    ppm.Query += string.Format(" and t1.ClassifyId={0} and t1.Department like '%{1}%'", TempLibVM.ClassifyId, ConvertCollection.Filter(TempLibVM.Department));
                }
                else if (TempLibVM.ClassifyId == 3)//企业
                {
                    ppm.Query += string.Format(" and t1.ClassifyId={0}", TempLibVM.ClassifyId);
                }
                else if (TempLibVM.ClassifyId == 4)//企业,个人
                {
                    // Case 4 joins the three scopes with OR inside one parenthesis. Example:
                    // UserId u1, Department D gives "and ((ClassifyId=1 and UserId='u1') or
                    // (ClassifyId=2 and Department like '%D%') or (ClassifyId=3))".
                    string strQry1 = string.Format(" and ( ( t1.ClassifyId=1 and t1.UserId ='{0}') ", ConvertCollection.Filter(TempLibVM.UserId));
                    string strQry2 = string.Format(" or ( t1.ClassifyId=2 and t1.Department like '%{0}%') ", ConvertCollection.Filter(TempLibVM.Department));
                    string strQry3 = string.Format(" or ( t1.ClassifyId=3 )) ");
                    ppm.Query += strQry1 + strQry2 + strQry3;
                }
            }
            if (!string.IsNullOrEmpty(TempLibVM.TemplateName))
            {
                // The one search text is matched against both the template name and the creator.
                ppm.Query += string.Format(" and (t1.TemplateName like '%{0}%' or t1.Creator like '%{1}%')", ConvertCollection.Filter(TempLibVM.TemplateName), ConvertCollection.Filter(TempLibVM.TemplateName));
            }

            using (var conn = dbHelper.OpenConnection())
            {
                // The list comes from dbHelper.PageList rather than from conn. The total it stores
                // in ppm is copied onto every row, so each item carries the overall count.
                var ret = dbHelper.PageList<TemplateLibraryVM>(ppm);
                ret.ForEach(item =>
                    item.TotalNum = ppm.TotalNum
                    );
                return ret;
            }

        }

        /// <summary>
        /// 一级目录下插入系统库模板
        /// </summary>
        public bool InsertTemplateAttachmentRelation(TemplateAttachDto TempAttDto)
        {
            // Saves a template, its attachment files and the links between them in one
            // transaction.
            bool isSuccess = false;

            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"INSERT INTO tb_TemplateLibrary (ID,AttachmentId,IndustryId,Department,ProjectType, TemplateType,ClassifyId,TemplateName,Description,
                EnterpriseId,ApprovalStatus,Creator,CreateTime, UserId, Region,CoverCRC, CoverImage, PID, RootID, Version) VALUES (@ID,@AttachmentId,
                @IndustryId,@Department,@ProjectType,@TemplateType,@ClassifyId,@TemplateName,@Description,@EnterpriseId,@ApprovalStatus,@Creator,@CreateTime, @UserId, 
                @Region,@CoverCRC, @CoverImage, @PID, @RootID, @Version);");

            using (var conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction transaction = conn.BeginTransaction())
                {
                    // Step one inserts the template row from TempAttDto.TemplateLib; its column
                    // order differs from Insert, but parameters bind by name, so the order does
                    // not matter.
                    int nRow = conn.Execute(strSql.ToString(), TempAttDto.TemplateLib, transaction);

                    strSql.Clear();
                    strSql.Append(@"INSERT INTO tb_Attachment (ID,EnterpriseID,AttRelaID,AttPath,AttFileName,AttViewName,Creater,
                    CreateTime,TendProjectid,AttFileType,SectionSourceID,FileTitle) VALUES (@ID,@EnterpriseID,@AttRelaID,@AttPath,
                    @AttFileName,@AttViewName,@Creater,@CreateTime,@TendProjectid,@AttFileType,@SectionSourceID,@FileTitle);");

                    // Each attachment is inserted with the same SQL text and the shared
                    // transaction.
                    TempAttDto.lstAttachment.ForEach(
                        attachment =>
                        {
                            nRow += conn.Execute(strSql.ToString(), attachment, transaction);
                        }
                    );

                    strSql.Clear();
                    strSql.Append(@"INSERT INTO tb_TemplateAttach (ID,TemplateLibID, Attachmentid,Type,Remark,Directory,IsDel) 
                        VALUES (@ID,@TemplateLibID,@Attachmentid,@Type,@Remark,@Directory,@IsDel);");

                    // The link rows go in last, after the template and attachment rows they refer
                    // to exist.
                    TempAttDto.lstTempAtt.ForEach(
                       templateattach =>
                       {
                           nRow += conn.Execute(strSql.ToString(), templateattach, transaction);
                       }
                   );

                    // Expected count is one template plus each attachment and link. Example: 2
                    // attachments and 3 links need 6 affected rows. Any shortfall rolls back all
                    // three steps.
                    isSuccess = nRow == TempAttDto.lstAttachment.Count + TempAttDto.lstTempAtt.Count + 1;

                    if (isSuccess)
                        transaction.Commit();
                    else transaction.Rollback();
                    conn.Close();
                }
                return isSuccess;
            }
        }

        /// <summary>
        /// 获取子目录下的文件列表
        /// </summary>
        public List<AttachmentVM> GetAttachmentList(TemplateAttachVM TemplateAttrach)
        {
            StringBuilder strSql = new StringBuilder();
            // An empty Type returns files of every link type; otherwise only links with that Type.
            // IsDel is not checked, so links marked deleted by DeleteTemplate still return their
            // files.
            if (string.IsNullOrEmpty(TemplateAttrach.Type))
            {
                strSql.Append(@"select t3.* from tb_templatelibrary t1 INNER JOIN tb_templateattach t2 on 
                            t1.ID = t2.TemplateLibID INNER JOIN tb_attachment t3 on t2.Attachmentid = t3.ID
                            where t2.TemplateLibID=@TemplateLibID");
            }
            else
            {
                strSql.Append(@"select t3.* from tb_templatelibrary t1 INNER JOIN tb_templateattach t2 on 
                            t1.ID = t2.TemplateLibID INNER JOIN tb_attachment t3 on t2.Attachmentid = t3.ID
                            where t2.Type = @Type and t2.TemplateLibID=@TemplateLibID");
            }
            using (var conn = dbHelper.OpenConnection())
            {
                // Type is always bound, and the query without the Type condition just does not use
                // it.
                return conn.Query<AttachmentVM>(strSql.ToString(), new
                {
                    Type = TemplateAttrach.Type,
                    TemplateLibID = TemplateAttrach.TemplateLibID,
                }).ToList<AttachmentVM>();
            }
        }

        /// <summary>
        /// 删除模板
        /// </summary>
        public bool DeleteTemplate(string ID)
        {
            // Soft delete: the template row stays, and each of its attachment links is marked
            // IsDel = 1. This hides the template from the listings that require IsDel=0.
            bool isSuccess = false;
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"select t2.* from tb_templatelibrary t1 INNER JOIN tb_templateattach t2 on t1.ID = t2.templatelibid where t1.ID = @ID");

            using (var conn = dbHelper.OpenConnection())
            {
                {
                    using (IDbTransaction transaction = conn.BeginTransaction())
                    {
                        // The links are read first, and then each one is updated by its own ID
                        // inside the transaction.
                        List<TemplateAttachVM> tempAttachlist = conn.Query<TemplateAttachVM>(strSql.ToString(), new { ID = ID }).ToList<TemplateAttachVM>();
                        int nRow = 0;
                        strSql.Clear();
                        strSql.Append("update tb_templateattach set IsDel = 1 where ID = @ID");
                        foreach (TemplateAttachVM tAttach in tempAttachlist)
                        {
                            nRow += conn.Execute(strSql.ToString(), new { ID = tAttach.ID }, transaction);
                        }
                        // Success needs each update to hit one row. A template with no links gives
                        // 0 == 0, so it commits and returns true with nothing changed.
                        isSuccess = nRow == tempAttachlist.Count();
                        if (isSuccess)
                            transaction.Commit();
                        else transaction.Rollback();
                        conn.Close();
                    }
                    return isSuccess;
                }
            }
        }

        /// <summary>
        /// 列出项目标段模板分页数据
        /// </summary>
        public List<TemplateProjectBidLibraryVM> GetProjectBidTemplateList(TemplateProjectBidLibraryVM TempLibVM)
        {

            // Lists bid sections that have a SectionSourceID and whose project is managed by
            // someone in the same department as the given user. The nested IN subqueries resolve
            // that department through tb_manager.
            var ppm = new PPModel
            {
                PageIndex = TempLibVM.PageIndex,
                PageSize = TempLibVM.PageSize,
                Order = " ORDER BY t1.OpenDate DESC ",
                TableName = " tb_bidsection t1,tb_project t2,tb_managerrecord t3",
                Fields = " t2.ProjectName, t2.ProjectNumber ,t1.BidSectionNum, t1.BidSectionID,t1.SectionSourceID "
            };
            string strWhereSql = ppm.Query = string.Format(@" where isnull(t1.SectionSourceID,'')<>'' and t1.projectid = t2.projectid and t2.ProjectID =t3.ProjectID  and t3.ManagerID 
in( 
select id from tb_manager where DepartmentID in(
select DepartmentID from tb_manager where id='{0}'
) 
) 
", ConvertCollection.Filter(TempLibVM.UserId.ToString()));

            // The name search is appended to the saved base filter and matches either project name
            // or project number.
            if (!string.IsNullOrEmpty(TempLibVM.ProjectName))
            {
                ppm.Query = strWhereSql + string.Format(" and (t2.ProjectName like '%{0}%' or t2.ProjectNumber like '%{1}%')", ConvertCollection.Filter(TempLibVM.ProjectName), ConvertCollection.Filter(TempLibVM.ProjectName));
            }
            using (var conn = dbHelper.OpenConnection())
            {
                List<TemplateProjectBidLibraryVM> result = new List<TemplateProjectBidLibraryVM>();
                // SQL Server uses the shared pager with the string-built filter; MySQL builds its
                // own parameterized paging query. Any other database type returns the empty list.
                if (dbHelper.dbType == DBType.SQLServer)
                {
                    result = dbHelper.PageList<TemplateProjectBidLibraryVM>(ppm);
                    result.ForEach(item =>
                        item.TotalNum = ppm.TotalNum
                    );
                }
                else if (dbHelper.dbType == DBType.MYSQL)
                {
                    // PageIndex is treated as 1-based page number, not as a row offset, despite
                    // the local name.
                    int offsetNum = TempLibVM.PageIndex;
                    int pageNum = TempLibVM.PageSize;
                    string strParamWhere = @" where isnull(t1.SectionSourceID,'')<>'' and t1.projectid = t2.projectid and t2.ProjectID =t3.ProjectID  and t3.ManagerID 
in( 
select id from tb_manager where DepartmentID in(
select DepartmentID from tb_manager where id=@UserId
) 
) 
";
                    if (!string.IsNullOrEmpty(TempLibVM.ProjectName))
                    {
                        strParamWhere += " and (t2.ProjectName like @ProjectName or t2.ProjectNumber like @ProjectName)";
                    }
                    // ProjectName is always wrapped in % for LIKE; when the name is empty, the
                    // parameter is sent but no clause uses it.
                    var queryParams = new
                    {
                        UserId = TempLibVM.UserId.ToString(),
                        ProjectName = "%" + TempLibVM.ProjectName + "%"
                    };
                    // ManagerID is aliased to UserId so Dapper fills that property with the
                    // managing user's ID.
                    string strQry1 = "select ProjectName, ProjectNumber, BidSectionNum, BidSectionID, ManagerID as UserId, OpenDate,t1.SectionSourceID from " + ppm.TableName + strParamWhere;
                    string strQry2 = "select count(*) from " + ppm.TableName + strParamWhere;
                    // Rows are numbered by OpenDate descending and one page is cut out. Example:
                    // PageIndex 2, PageSize 10 gives num BETWEEN 11 AND 20, and PageIndex 1 gives
                    // 1 to 10.
                    string strQry = string.Format(@"WITH tmp1 AS (select ROW_NUMBER() over(order by {0}) as num,* from ({1}) as temp)
                                        SELECT * FROM tmp1 WHERE num BETWEEN {2} AND {3}", " OpenDate desc", strQry1, (offsetNum - 1) * pageNum + 1, offsetNum * pageNum);
                    result = conn.Query<TemplateProjectBidLibraryVM>(strQry.ToString(), queryParams).ToList<TemplateProjectBidLibraryVM>();
                    // The count runs as a second query with the same filter and parameters, and
                    // its result is stored on every row of the page.
                    int totalNum = conn.ExecuteScalar<int>(strQry2, queryParams);
                    result.ForEach(
                            item =>
                            {
                                item.TotalNum = totalNum;
                            }
                         );
                }
                return result;

            }

        }
    }
}
