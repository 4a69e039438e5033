/*
 * Reads and writes tender projects (tb_project), their bid sections (tb_bidsection), and the
 * bidder, open-list and open-result rows hung under a section. Apart from GetViewModel, which goes
 * through ProjectDAL, each method opens its own connection from the one dbHelper field, runs
 * Dapper statements and maps rows to view models or export DTOs. Multi-row writes share a
 * transaction, so a project and its sections, or a batch of sections or bidder records, are
 * handled as a unit. List queries build WHERE clauses from the ProjectVM filter: OperationType,
 * the current user's group and search text. Date and quoting syntax switches on dbHelper.dbType
 * between MySQL and SQL Server in some queries.
 */
using System.Data;
using BridaLin.QueryDTO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Maticsoft.DBUtility;
using Dapper;
using BridaLin.ViewModel;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.DB.Common.Utility;

namespace BridaLin.DAL
{
    /// <summary>
    /// 项目管理数据操作类
    /// </summary>
    public class ProjectManageDAL : IProjectManageDAL
    {
        /// <summary>
        /// Shared by every method in this instance; supplies connections, the paging call PageList
        /// and the dbType flag that picks the SQL dialect.
        /// </summary>
        private readonly Maticsoft.DBUtility.DBHelper dbHelper = new DBHelper();

        /// <summary>
        /// 根据项目ID获得项目的view model
        /// </summary>
        /// <param name="projectId"></param>
        /// <returns></returns>
        public ProjectVM GetViewModel(string projectId)
        {
            // Delegates the read to ProjectDAL; new Guid throws on a null or non-GUID projectId
            // before any query runs.
            ProjectDAL dal = new ProjectDAL();
            // Starts as an empty view model, so a missing project yields an empty ProjectVM rather
            // than null; callers must check fields, not null.
            ProjectVM vm = new ProjectVM();
            ProjectModel model = dal.GetModel(new Guid(projectId));
            if (model != null)
                vm = model.ToModel<Model.ProjectModel, ViewModel.ProjectVM>();

            return vm;
        }

        /// <summary>
        /// 从界面新增一条选取
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public bool AddProject(ProjectVM vm)
        {
            // Dapper binds each @name to the ProjectVM property of the same name, so every listed
            // parameter must exist on ProjectVM.
            string sql = @"INSERT INTO tb_Project (ProjectID,ProjectNumber,ProjectName,ProjectManager,TenderID,AgencyID
                ,OrganizationType,IsDivideNumber,State,Creator,CreateTime,Updator,UpdateTime,Remark,EnterpriseID,BusinessType) VALUES (@ProjectID,@ProjectNumber,
                @ProjectName,@ProjectManager,@TenderID,@AgencyID,@OrganizationType,@IsDivideNumber,@State,@Creator,@CreateTime,@Updator,@UpdateTime,@Remark,@EnterpriseID,@BusinessType)";

            using (var connection = dbHelper.OpenConnection())
            {
                using (var trans = connection.BeginTransaction())
                {
                    // Both counters start at 1; only the section insert overwrites result, and
                    // result1 is overwritten by the project insert.
                    int result = 1;
                    int result1 = 1;
                    try
                    {
                        // The project row goes in first inside the transaction so the section rows
                        // below can reference its ProjectID.
                        result1 = connection.Execute(sql.ToString(), vm, trans);

                        // Without a BidSection the outcome depends only on the project insert: at
                        // least one row commits, otherwise roll back.
                        if (vm.BidSection == null)
                        {
                            if (result1 > 0)
                            {
                                trans.Commit();
                                connection.Close();
                                return true;
                            }
                            else
                            {
                                trans.Rollback();
                                connection.Close();
                                return false;
                            }
                        }

                        if (result1 > 0)
                        {
                            // This column list leaves out IsNeedOpen, IsHideExperter and
                            // IsHideBid, which BatchInsertion writes, so those columns are not set
                            // when sections arrive through AddProject.
                            sql = @"INSERT INTO tb_BidSection(BidSectionID,ProjectID,BidSectionNum,BidSectionName,ProjectType,DepositAmount,SectionContent,WinnerBindder,SupervisionID,QuoteType,Unit,WinnerAmount,IsTwoStage,PackageOrder,OpenDate,OpenAddress,EvalDate,EvalAddress,OpenEvalState,IsHaveControlPrice,AuditType,Remark,ControlPrice,OpenPerson,EvalPerson,PreStatus,Creator,CreateTime,Updator,UpdateTime,BidRange,YuLiuJin,ZanDingJia,IsOnline,BidTimeInterval,IsUseCA) 
VALUES (@BidSectionID,@ProjectID,@BidSectionNum,@BidSectionName,@ProjectType,@DepositAmount,@SectionContent,@WinnerBindder,@SupervisionID,@QuoteType,@Unit,@WinnerAmount,@IsTwoStage,@PackageOrder,@OpenDate,@OpenAddress,@EvalDate,@EvalAddress,@OpenEvalState,@IsHaveControlPrice,@AuditType,@Remark,@ControlPrice,@OpenPerson,@EvalPerson,@PreStatus,@Creator,@CreateTime,@Updator,@UpdateTime,@BidRange,@YuLiuJin,@ZanDingJia,@IsOnline,@BidTimeInterval,@IsUseCA)";

                            // Runs in the same transaction, so a later rollback also removes the
                            // project row inserted above.
                            result = connection.Execute(sql.ToString(), vm.BidSection, trans);
                            if (result < 0)
                            {
                                trans.Rollback();
                                return false;
                            }
                        }
                        // Commits only when both the project and the section inserts reported
                        // rows; for example result1 = 1 and result = 0 rolls back.
                        if (result1 > 0 && result > 0)
                        {
                            trans.Commit();
                            connection.Close();
                            return true;
                        }
                        else
                        {
                            trans.Rollback();
                            connection.Close();
                            return false;
                        }
                    }
                    catch
                    {
                        // Any exception from either insert, such as a duplicate key, undoes both
                        // inserts and is reported only as false.
                        trans.Rollback();
                        connection.Close();
                        return false;
                    }
                }
            }

        }

        /// <summary>
        /// 获得项目列表
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public IEnumerable<ProjectVM> GetProjectList(ProjectVM vm)
        {
            // Paging parameters for dbHelper.PageList: project and section tables joined, DISTINCT
            // a.* so a project with several sections comes back once, ordered by section open
            // date, newest first.
            PPModel param = new PPModel()
            { PageIndex = vm.PageIndex, PageSize = vm.PageSize, Order = " ORDER BY b.OpenDate DESC ", TableName = " tb_project a,tb_bidsection b", Fields = " DISTINCT a.* " };

            List<ProjectVM> list = new List<ProjectVM>();

            // Base filter joins each section to its project and limits to one enterprise; the id
            // is run through ConvertCollection.Filter before being placed into the SQL text.
            param.Query = String.Format(" where a.ProjectID = b.ProjectID and a.EnterpriseID = '{0}' ", ConvertCollection.Filter(vm.EnterpriseID));
            if (vm.OperationType == 1) //今天开标
            {
                // TO_DAYS compares calendar days and ignores the time part; this is MySQL syntax
                // and is not switched on dbType here, unlike GetSectionList.
                param.Query += " and TO_DAYS(b.OpenDate) = TO_DAYS(now())";
            }
            else if (vm.OperationType == 2) //已有计时的
            {
                param.Query += " and b.OpenEvalState <>0";
            }
            //招标业务类型
            if (!string.IsNullOrEmpty(vm.BusinessType))
            {
                param.Query += " and a.BusinessType='" + ConvertCollection.Filter(vm.BusinessType) + "' ";
            }
            //部门是‘招标处’的，不是管理员的，查看本部门的创建的标段
            if (vm.CurrentUser != null)
            {
                if (vm.CurrentUser.UserGroup == 2)
                {
                    // t1 is the current user, t2 every manager in the same department, t3 their
                    // manager records; the project must appear among those records.
                    param.Query += String.Format(@" and a.ProjectID in (select DISTINCT t3.ProjectID from tb_manager t1
                                                        left join tb_manager t2 on t1.DepartmentID=t2.DepartmentID 
                                                        LEFT JOIN tb_managerrecord t3 on t2.ID=t3.ManagerID
                                                        where t1.id='{0}')", vm.CurrentUser.UserId.ToString());
                }
                else if (vm.CurrentUser.UserGroup == 3)
                {
                    // Expert users see only projects with at least one section they are assigned
                    // to in tb_experterrecord.
                    param.Query += string.Format(" and b.BidSectionID in ( SELECT BidSectionID from tb_experterrecord where ExperterID='{0}')", vm.CurrentUser.UserId);
                }
                else if (vm.CurrentUser.UserGroup == 6)
                {
                    // Supervision users are matched by tb_supervision.ID equal to their user id,
                    // bidder users below through tb_bidderrecord; any other group, or no
                    // CurrentUser, sees every project of the enterprise.
                    param.Query += string.Format(" and b.BidSectionID in (select BidSectionID from tb_supervision where ID = '{0}')", vm.CurrentUser.UserId);
                }
                else if (vm.CurrentUser.UserGroup == 5)
                {
                    param.Query += string.Format(" and b.BidSectionID in (select BidSectionID from tb_bidderrecord where BidderID = '{0}')", vm.CurrentUser.UserId);
                }
            }
            

            if (!string.IsNullOrEmpty(vm.StrCondition))
            {
                // Writes the filtered text back onto vm, so the caller's object holds the filtered
                // string after this call.
                vm.StrCondition = ConvertCollection.Filter(vm.StrCondition);
                // INSTR returns the 1-based position or 0, so ">0" is a substring match on either
                // the project name or the project number.
                param.Query += string.Format(@" and (INSTR(a.ProjectName,'{0}')>0 or INSTR(a.ProjectNumber,'{0}')>0) ", vm.StrCondition);
            }
            
            // param.TotalNum is read after this call for every item, so the count is taken from
            // the paging run.
            list = dbHelper.PageList<ProjectVM>(param);

            if (list != null)
            {
                using (var conn = dbHelper.OpenConnection())
                {
                    foreach (ProjectVM item in list)
                    {
                        // Rows with no ProjectID are skipped and keep neither OperationType,
                        // TotalNum nor a section list.
                        if (!string.IsNullOrEmpty(item.ProjectID))
                        {
                            item.OperationType = vm.OperationType;
                            // Every item on the page carries the same total row count so the UI
                            // can build its pager from any row.
                            item.TotalNum = param.TotalNum;
                            StringBuilder sql = new StringBuilder();
                            sql.Append("select * from tb_BidSection where ProjectID = @ID ");
                            // One query per project on the page; the section list here is all
                            // sections of the project, without the date, state or user filters
                            // used to pick the project.
                            item.BidSectionList = conn.Query<BidSectionVM>(sql.ToString(), new { ID = item.ProjectID }).ToList();
                        }
                    }
                }
            }
            
            
            return list;
        }

        /// <summary>
        /// 获得导出项目列表
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public List<BidSectionExport> GetBidSectionList(ProjectVM vm)
        {
            StringBuilder sql = new StringBuilder();
            // Every section of the enterprise with its project number and name; the LEFT JOIN
            // keeps sections whose project has no matching tender, leaving TenderName null. No
            // paging is applied.
            sql.Append(@"SELECT t2.*,t1.ProjectNumber,t1.ProjectName,t3.TenderName from tb_project t1 INNER JOIN tb_bidsection t2  
                    on t1.ProjectID=t2.ProjectID LEFT JOIN  tb_tender t3  on t1.TenderID=t3.TenderID where t1.EnterpriseID=@EnterpriseID");
            using (var conn = dbHelper.OpenConnection())
            {
                return conn.Query<BidSectionExport>(sql.ToString(), new { EnterpriseID = vm.EnterpriseID }).ToList();
            }
        }
        /// <summary>
        /// 删除项目
        /// </summary>
        /// <param name="projectid"></param>
        /// <returns></returns>
        public bool DeleteProject(string projectid)
        {
            using (var conn = dbHelper.OpenConnection())
            {
                // Sections are deleted before the project inside one transaction, so no section
                // row is left pointing at a removed project.
                var deleteSQL = "delete from tb_BidSection where ProjectID =@ProjectID";
                using (var trans = conn.BeginTransaction())
                {
                    var detailVersion = conn.Execute(deleteSQL, new { ProjectID = projectid }, trans);

                    deleteSQL = "delete from tb_project where ProjectID =@ProjectID";
                    var mastersVersion = conn.Execute(deleteSQL, new { ProjectID = projectid }, trans);

                    trans.Commit();
                }

            }
            return true;
        }

        public bool DeleteBidSection(string bidID)
        {
            using (var conn = dbHelper.OpenConnection())
            {
                using (var trans = conn.BeginTransaction())
                {
                    // The procedure takes the section id as @ID and reports its outcome in the
                    // Int32 output parameter @result.
                    Dapper.DynamicParameters para = new DynamicParameters(new { ID = bidID });
                    para.Add("@result", dbType: System.Data.DbType.Int32, direction: System.Data.ParameterDirection.Output);
                    conn.Execute("Pro_DeleteProjectByID", para, trans, null, System.Data.CommandType.StoredProcedure);
                    // The output value is only readable after Execute returns; 1 commits, any
                    // other value rolls back and returns false.
                    int result = para.Get<int>("@result");
                    if (result == 1)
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
        /// 根据招标项目ID获得标段数据列表
        /// </summary>
        /// <param name="projectID">项目ID</param>
        /// <returns></returns>
        public List<BidSectionVM> GetList(string projectID)
        {
            using (var conn = dbHelper.OpenConnection())
            {
                List<BidSectionVM> list = new List<BidSectionVM>();
                StringBuilder sql = new StringBuilder();
                // Unfiltered list of a project's sections; an unknown projectID gives an empty
                // list.
                sql.Append("select * from tb_BidSection where ProjectID = @ID ");
                list = conn.Query<BidSectionVM>(sql.ToString(), new { ID = projectID }).ToList();
                return list;
            }
        }

        /// <summary>
        /// 根据查询列表
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public List<BidSectionVM> GetSectionList(ProjectVM vm)
        {
            List<BidSectionVM> list = new List<BidSectionVM>();
            using (var conn = dbHelper.OpenConnection())
            {
                // Same filters as GetProjectList but scoped to one project and bound as parameters
                // instead of formatted into the text.
                string query_sql = " select * from tb_bidsection a where ProjectID = @ProjectID ";
                string userId = null;
                if (vm.OperationType == 1) 
                {
                    // For any dbType other than MySql or SqlServer no date condition is added, so
                    // OperationType 1 then returns every section of the project.
                    if (dbHelper.dbType == DB.Utility.DBType.MySql)
                    {
                        query_sql += " and TO_DAYS(a.OpenDate) = TO_DAYS(now())";
                    }
                    else if (dbHelper.dbType == DB.Utility.DBType.SqlServer)
                    {
                        // Style 21 formats as 'yyyy-mm-dd hh:mi:ss.mmm'; char(10) keeps
                        // 'yyyy-mm-dd', so an OpenDate of 2020-03-05 14:30 matches any time that
                        // day.
                        query_sql += " and convert(char(10), a.OpenDate, 21) = convert(char(10), getdate(), 21)";
                    }
                }
                else if (vm.OperationType == 2) 
                {
                    query_sql += " and OpenEvalState <>0 ";
                }
                if (vm.CurrentUser != null)
                {
                    // Formatted to a string so @UserId binds the same way whatever type UserId
                    // has; stays null when there is no CurrentUser, and then no clause uses it.
                    userId = string.Format("{0}", vm.CurrentUser.UserId);
                    // Group 2 has no filter here, unlike GetProjectList; groups 3, 6 and 5 use the
                    // same assignment tables as there.
                    if (vm.CurrentUser.UserGroup == 3)
                    {
                        query_sql += " and a.BidSectionID in ( SELECT BidSectionID from tb_experterrecord where ExperterID=@UserId)";
                    }
                    else if (vm.CurrentUser.UserGroup == 6)
                    {
                        query_sql += " and a.BidSectionID in (select BidSectionID from tb_supervision where ID = @UserId)";

                    }
                    else if (vm.CurrentUser.UserGroup == 5)
                    {
                        query_sql += " and a.BidSectionID in (select BidSectionID from tb_bidderrecord where BidderID = @UserId)";
                    }
                }
               

                list = conn.Query<BidSectionVM>(query_sql.ToString(), new { ProjectID = vm.ProjectID, UserId = userId }).ToList();
            }
            return list;
        }

        /// <summary>
        /// 批量插入标段信息
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public bool BatchInsertion(List<BidSectionVM> list)
        {
            // Inserts every item in one transaction; rows becomes true only when the affected-row
            // total equals the item count, e.g. 3 items each inserting 1 row gives 3 == 3.
            bool rows = false;

            string sql = @"INSERT INTO tb_BidSection (BidSectionID,ProjectID,BidSectionNum,
                                BidSectionName,ProjectType,DepositAmount,SectionContent,WinnerBindder,SupervisionID,QuoteType,Unit,WinnerAmount,
                                IsTwoStage,PackageOrder,OpenDate,OpenAddress,EvalDate,EvalAddress,OpenEvalState,IsHaveControlPrice,AuditType,
                                Remark,ControlPrice,OpenPerson,EvalPerson,PreStatus,Creator,CreateTime,Updator,UpdateTime,BidRange,IsNeedOpen,IsHideExperter,IsHideBid,YuLiuJin,ZanDingJia,IsOnline,BidTimeInterval,IsUseCA) VALUES (@BidSectionID,
                                @ProjectID,@BidSectionNum,@BidSectionName,@ProjectType,@DepositAmount,@SectionContent,@WinnerBindder,@SupervisionID,
                                @QuoteType,@Unit,@WinnerAmount,@IsTwoStage,@PackageOrder,@OpenDate,@OpenAddress,@EvalDate,@EvalAddress,@OpenEvalState,
                                @IsHaveControlPrice,@AuditType,@Remark,
                                @ControlPrice,@OpenPerson,@EvalPerson,@PreStatus,@Creator,@CreateTime,@Updator,@UpdateTime,@BidRange,@IsNeedOpen,@IsHideExperter,@IsHideBid,@YuLiuJin,@ZanDingJia,@IsOnline,@BidTimeInterval,@IsUseCA)";

            using (var conn = dbHelper.OpenConnection())
            {
                using (var trans = conn.BeginTransaction())
                {
                    int result = 0;
                    foreach (var item in list)
                    {
                        result += conn.Execute(sql.ToString(), item, trans);
                    }
                    // An empty list gives 0 == 0, so the method returns true without inserting
                    // anything.
                    rows = result == list.Count ? true : false;
                    // The transaction is committed after the loop whatever the comparison above
                    // gave; an exception from any insert leaves Commit unreached.
                    trans.Commit();
                }
                return rows;
            }
        }

        /// <summary>
        /// 根据项目名称和编号获得项目ViewModel
        /// </summary>
        /// <param name="projectName">项目名称</param>
        /// <param name="projectNumber">项目编号</param>
        /// <returns></returns>
        public ProjectVM GetVMByProjNameOrNum(string projectName, string projectNumber)
        {
            StringBuilder sql = new StringBuilder();
            StringBuilder sql1 = new StringBuilder();
            sql.Append("select ProjectID,EnterpriseID,ProjectNumber,ProjectName,ProjectManager,TenderID,AgencyID,OrganizationType,IsDivideNumber,State,Creator,CreateTime,Updator,UpdateTime,Remark,BusinessType,EvalType,Version,ProjectSourceID,TendWaysName from tb_Project  where projectName=@projectName");
            sql1.Append("select ProjectID,EnterpriseID,ProjectNumber,ProjectName,ProjectManager,TenderID,AgencyID,OrganizationType,IsDivideNumber,State,Creator,CreateTime,Updator,UpdateTime,Remark,BusinessType,EvalType,Version,ProjectSourceID,TendWaysName from tb_Project  where projectNumber=@projectNumber");
            ProjectVM projvm = null;
            using (var conn = dbHelper.OpenConnection())
            {
                // Looks up by exact name first; the number is tried only when no project has that
                // name, and the first row found wins.
                projvm = conn.Query<ProjectVM>(sql.ToString(), new { projectName = projectName }).FirstOrDefault();
                if (projvm == null)
                {
                    projvm = conn.Query<ProjectVM>(sql1.ToString(), new { projectNumber = projectNumber }).FirstOrDefault();
                }
                return projvm;
            }
        }

        /// <summary>
        /// 根据标段ID获得投标人导出列表
        /// </summary>
        /// <param name="sectionId">标段ID</param>
        /// <returns></returns>
        public List<BidderExport> GetBidderExportList(string sectionId)
        {
            // Bidder records of one section with the bidder's contact data, in sign-in order; the
            // INNER JOIN drops records whose bidder row is missing, and the join on c adds no
            // columns.
            string querySql = @"select a.RecordID,a.BidderID,a.BidSectionID,a.SortNumber,a.HideName,a.IsSign,a.SignTime,
                            b.Name,b.Company,b.ContactPerson,b.ContactPhone,b.SynchronousID,a.IsDecrypt
									from tb_bidderrecord a INNER JOIN tb_bidder b on a.BidderID = b.ID
									left join tb_bidsection c on a.BidSectionID=c.BidSectionID
                            WHERE a.BidSectionID=@ID   ORDER BY a.SortNumber  ";
            using (var conn = dbHelper.OpenConnection())
            {
                List<BidderExport> list = conn.Query<BidderExport>(querySql.ToString(), new { ID = sectionId }).ToList();
                return list;
            }
        }

        /// <summary>
        /// 获取标段投标人列表
        /// </summary>
        /// <param name="sectionid"></param>
        /// <returns></returns>
        public List<PublishBidder> GetPublishBidderList(string sectionid)
        {
            // MySQL IF: when no non-reverted file key matches, t4.ID is NULL, the comparison is
            // NULL and IsSubmitFile becomes 0. A bidder with several matching keys appears once
            // per key.
            string sql = @"SELECT t2.Name as BidderName,t1.SortNumber,t2.ContactPerson,t2.ContactPhone,t1.BidderID,t1.RecordID,
                        if(t4.ID<>'',1,0) as IsSubmitFile,t4.IsDecrypt,t4.UpLoadTime,t3.AuditType
                        from tb_bidderrecord t1 INNER JOIN tb_bidder t2 on t1.BidderID=t2.ID INNER JOIN tb_bidsection
                        t3 on t3.BidSectionID=t1.BidSectionID
                        LEFT JOIN tb_bidfilekeys t4 on (t4.BidderID=t2.ID and t4.SectionSourceID=t3.SectionSourceID and t4.IsRevert=0)
                        WHERE t1.bidSectionID=@BidSectionID; ";


            using (var conn = dbHelper.OpenConnection())
            {
                List<PublishBidder> list = conn.Query<PublishBidder>(sql.ToString(), new { BidSectionID = sectionid }).ToList();
                return list;
            }
        }

        /// <summary>
        /// 获取标段投标人列表
        /// </summary>
        /// <param name="sectionsourceid"></param>
        /// <returns></returns>
        public List<PublishBidder> GetPublishBidderByBidID(string sectionsourceid)
        {
            // Same shape as GetPublishBidderList but selected by the section's SectionSourceID,
            // adding IsSign and dropping AuditType.
            string sql = @" SELECT t2.Name as BidderName,t1.SortNumber,t2.ContactPerson,t2.ContactPhone,t1.BidderID,t1.RecordID,t1.IsSign, 
                            if(t4.ID<>'',1,0) as IsSubmitFile,t4.IsDecrypt,t4.UpLoadTime
                            from tb_bidderrecord t1 INNER JOIN tb_bidder t2 on t1.BidderID=t2.ID INNER JOIN tb_bidsection
                            t3 on t3.BidSectionID=t1.BidSectionID
                            LEFT JOIN tb_bidfilekeys t4 on (t4.BidderID=t2.ID and t4.SectionSourceID=t3.SectionSourceID and t4.IsRevert=0)
                            WHERE t3.SectionSourceID=@SectionSourceID ";


            using (var conn = dbHelper.OpenConnection())
            {
                List<PublishBidder> list = conn.Query<PublishBidder>(sql.ToString(), new { SectionSourceID = sectionsourceid }).ToList();
                return list;
            }
        }


        /// <summary>
        /// Narrows the previous query to one bidder; returns null when that bidder has no record in
        /// the section.
        /// </summary>
        public PublishBidder GetPublishBidder(string sectionsourceid, string bidderid)
        {
            string sql = @"SELECT t2.Name as BidderName,t1.SortNumber,t2.ContactPerson,t2.ContactPhone,t1.BidderID,t1.RecordID,t1.IsSign,
                            if(t4.ID<>'',1,0) as IsSubmitFile,t4.IsDecrypt,t4.UpLoadTime
                            from tb_bidderrecord t1 INNER JOIN tb_bidder t2 on t1.BidderID=t2.ID INNER JOIN tb_bidsection
                            t3 on t3.BidSectionID=t1.BidSectionID
                            LEFT JOIN tb_bidfilekeys t4 on (t4.BidderID=t2.ID and t4.SectionSourceID=t3.SectionSourceID and t4.IsRevert=0)
                            WHERE t3.SectionSourceID=@SectionSourceID and t1.BidderID=@BidderID";
            using (var conn = dbHelper.OpenConnection())
            {
                var bidder = conn.Query<PublishBidder>(sql, new { SectionSourceID = sectionsourceid, BidderID = bidderid }).FirstOrDefault();
                return bidder;
            }
        }

        /// <summary>
        /// 根据标段ID获得开启一览表列表
        /// </summary>
        /// <param name="sectionId">标段ID</param>
        /// <returns></returns>
        public List<OpenListFieldExport> GetOpenListExportList(string sectionId)
        {
            // Columns of every open list of the section, in one list ordered by field SortNumber;
            // StageNum tells which stage's list a field belongs to.
            string querySql = @"select a.*,b.BidSectionID,b.StageNum from tb_openlistfield a INNER JOIN tb_openlist b on a.ListID = b.ListID where b.BidSectionID=@ID ORDER BY a.SortNumber";
            using (var conn = dbHelper.OpenConnection())
            {
                List<OpenListFieldExport> list = conn.Query<OpenListFieldExport>(querySql.ToString(), new { ID = sectionId }).ToList();
                return list;
            }
        }

        /// <summary>
        /// 设置投标人签到状态
        /// </summary>
        /// <param name="bidder"></param>
        /// <returns></returns>
        public bool UpdateBidderRecord(BidderExport bidder)
        {
            string sql = @" update tb_bidderrecord set IsSign=@IsSign,SignTime=@SignTime,SortNumber=@SortNumber where RecordID = @ID";
            using (var conn = dbHelper.OpenConnection())
            {
                // True when at least one record with this RecordID was updated.
                return conn.Execute(sql.ToString(), new { IsSign = bidder.IsSign, SignTime = bidder.SignTime, SortNumber = bidder.SortNumber, ID = bidder.RecordID }) > 0 ? true : false;
            }
        }

        public bool BatchUpdateBidderRecord(List<BidderExport> bidderList)
        {
            // Same update as UpdateBidderRecord, applied to a list inside one transaction.
            string sql = @" update tb_bidderrecord set IsSign=@IsSign,SignTime=@SignTime,SortNumber=@SortNumber where RecordID = @ID";
            bool result = false;
            using (var conn = dbHelper.OpenConnection())
            {
                using (var tran = conn.BeginTransaction())
                {
                    int i = 0;
                    foreach (var item in bidderList)
                        i += conn.Execute(sql.ToString(), new { IsSign = item.IsSign, SignTime = item.SignTime, SortNumber = item.SortNumber, ID = item.RecordID }, tran);
                    // Commits only when the summed affected rows equal the list size; e.g. 4
                    // records with one unknown RecordID gives 3 != 4, so all updates roll back. An
                    // empty list commits and returns true.
                    result = i == bidderList.Count ? true : false;
                    if (result)
                        tran.Commit();
                    else
                        tran.Rollback();
                    conn.Close();
                }
                return result;
            }
        }

        /// <summary>
        /// 根据标段ID获得开标结果列表
        /// </summary>
        /// <param name="sectionId">标段ID</param>
        /// <returns></returns>
        public List<OpenListResultExport> GetOpenResultListExport(string sectionId)
        {
            using (var conn = dbHelper.OpenConnection())
            {
                string querySql = string.Empty;
                // Value and Name are reserved-looking column names, quoted with backticks on MySQL
                // and brackets on SQL Server; the joins and order are otherwise identical.
                if (dbHelper.dbType == DB.Utility.DBType.MySql)
                {
                    querySql = @"SELECT a.BidderID,a.BidSectionID,a.FieldID,a.`Value`,a.ID,b.FieldName,b.FieldType,b.ListID,d.`Name` as BidderName,e.StageNum  FROM tb_openlistresult a
                            INNER JOIN  tb_openlistfield b ON a.FieldID = b.FieldID
                            INNER JOIN  tb_bidder d ON a.BidderID = d.ID 
							LEFT JOIN  tb_openlist e ON e.ListID = b.ListID 
                            WHERE a.BidSectionID=@ID ORDER BY b.SortNumber";
                }
                else if (dbHelper.dbType == DB.Utility.DBType.SqlServer)
                {
                    querySql = @"SELECT a.BidderID,a.BidSectionID,a.FieldID,a.[Value],a.ID,b.FieldName,b.FieldType,b.ListID,d.[Name] as BidderName,e.StageNum  FROM tb_openlistresult a
                            INNER JOIN  tb_openlistfield b ON a.FieldID = b.FieldID
                            INNER JOIN  tb_bidder d ON a.BidderID = d.ID 
							LEFT JOIN  tb_openlist e ON e.ListID = b.ListID 
                            WHERE a.BidSectionID=@ID ORDER BY b.SortNumber";
                }

                List<OpenListResultExport> list = conn.Query<OpenListResultExport>(querySql.ToString(), new { ID = sectionId }).ToList();
                return list;
            }
        }

        /// <summary>
        /// 根据标包ID获得项目及标包信息
        /// </summary>
        /// <param name="sectionID"></param>
        /// <returns></returns>
        public ProjectVM GetVMBySectionID(string sectionID)
        {
            // Finds the project that owns the section; only the project row is selected, so the
            // section fields come from the follow-up call.
            string querySql = @" select t1.* from tb_project t1 inner join tb_bidsection t2 on t1.ProjectID=t2.ProjectID where t2.BidSectionID =@ID ";
            using (var conn = dbHelper.OpenConnection())
            {
                ProjectVM model = conn.Query<ProjectVM>(querySql.ToString(), new { ID = sectionID }).FirstOrDefault();
                if (model != null)
                {
                    // Fills the list from GetSectionList, so it holds the project's sections, not
                    // only sectionID, filtered by whatever OperationType and CurrentUser the
                    // mapped model carries.
                    model.BidSectionList = GetSectionList(model);
                }
                return model;
            }
        }

        /// <summary>
        /// 根据标包sourceid获得标包信息
        /// </summary>
        /// <param name="sourceID"></param>
        /// <returns></returns>
        public BidSectionVM GetBidVMBySourceID(string sourceID)
        {
            // SectionSourceID lookup returning the first matching section, or null when none
            // matches.
            string querySql = @" select * from tb_bidsection  where SectionSourceID =@ID ";
            using (var conn = dbHelper.OpenConnection())
            {
                BidSectionVM model = conn.Query<BidSectionVM>(querySql.ToString(), new { ID = sourceID }).FirstOrDefault();
                return model;
            }
        }

        /// <summary>
        /// 设置投标人签到状态并生成签到顺序
        /// </summary>
        /// <param name="bidderId"></param>
        /// <param name="bidSectionId"></param>
        /// <returns></returns>
        public bool UpdateBidderIsSign(string bidderId, string bidSectionId)
        {
            // Sign-in order is one more than the sections already signed bidders: with 2 signed,
            // this bidder gets SortNumber 3; with none, 1.
            int number = 1;
            using (var conn = dbHelper.OpenConnection())
            {
                var existSql = @"select count(1) from tb_bidderrecord where IsSign=1 and BidSectionID = @bidSectionId;";
                var obj = conn.ExecuteScalar(existSql.ToString(), new { bidderId = bidderId, bidSectionId = bidSectionId });
                if (obj != null)
                {
                    // ExecuteScalar returns the count as an object whose numeric type depends on
                    // the provider, hence Convert.ToInt32.
                    number += Convert.ToInt32(obj);
                }

                // Marks the bidder signed and stores the computed order; false when no record
                // exists for this bidder in the section.
                existSql = @" update tb_bidderrecord set IsSign=1,SignTime=@SignTime,SortNumber=@SortNumber where bidderId=@bidderId and BidSectionID = @bidSectionId;";
                return conn.Execute(existSql.ToString(), new
                {
                    SignTime = DateTime.Now,
                    SortNumber = number,
                    bidderId = bidderId,
                    bidSectionId = bidSectionId
                }) > 0 ? true : false;
            }
        }

        /// <summary>
        /// 设置投标人解密状态
        /// </summary>
        /// <param name="bidderId"></param>
        /// <param name="bidSectionId"></param>
        /// <returns></returns>
        public bool UpdateBidderDecrypt(string bidderId, string bidSectionId)
        {
            using (var conn = dbHelper.OpenConnection())
            {
                // Stamps the decryption time with the application server's local clock; false when
                // no matching bidder record exists.
                var existSql = @" update tb_bidderrecord set IsDecrypt=1,DecryptDate=@Date where bidderId=@bidderId and BidSectionID = @bidSectionId;";
                return conn.Execute(existSql.ToString(), new { Date = DateTime.Now, bidderId = bidderId, bidSectionId = bidSectionId }) > 0 ? true : false;
            }
        }
        /// <summary>
        /// 获取数据（GetVMByProNameOrNumOrBidNum）
        /// </summary>
        public ProjectVM GetVMByProNameOrNumOrBidNum(string projectName, string projectNumber, int bidNum)
        {
            StringBuilder strSql = new StringBuilder();
            // Both name and number must match; LIMIT 1 is MySQL syntax, and the method returns
            // null when nothing matches.
            strSql.Append("SELECT * FROM tb_project WHERE ProjectName=@projectName AND ProjectNumber=@projectNumber LIMIT 1");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<ProjectVM>(strSql.ToString(), new { projectName, projectNumber }).FirstOrDefault();
            }
        }
    }
}
