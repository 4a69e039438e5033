/*
 * Reads and writes project rows in tb_Project, and builds lists of bid sections joined to their
 * projects for experts, supervisors, managers and bidders. Each public method opens its own
 * connection from the shared helper, runs parameterized SQL through Dapper, and disposes the
 * connection before it returns. The listing methods choose MySQL or SQL Server syntax from the
 * helper's dbType. They build one filter clause, append it to both a row query and a count query,
 * and then copy the count into every returned row's TotalNum so callers receive the page and its
 * total together. Several overloads call GetManagePageList and then filter the page it returns in
 * memory.
 */
using BridaLin.QueryDTO;
using Dapper;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using BridaLin.DB.Common.Utility;
using BridaLin.DB.Utility;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.ViewModel;

namespace BridaLin.DAL
{
    /// <summary>
    /// Data access for projects and the bid-section lists built on them. It holds no state except
    /// the database helper.
    /// </summary>
    public class ProjectDAL : IProjectDAL
    {
        /// <summary>
        /// One helper instance is shared by every method here. It supplies new connections, the
        /// dbType flag that selects the SQL dialect, and the generic PageList paging.
        /// </summary>
        private readonly Maticsoft.DBUtility.DBHelper dbHelper = new Maticsoft.DBUtility.DBHelper();

        #region  成员方法

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Insert(ProjectModel model)
        {
            // Dapper binds each @Name in the statement to the ProjectModel property of the same
            // name, so any column added here needs a matching property on the model.
            StringBuilder sql = new StringBuilder();
            sql.Append("INSERT INTO tb_Project (ProjectID,EnterpriseID,ProjectNumber,ProjectName,ProjectManager,TenderID,AgencyID,OrganizationType,IsDivideNumber,State,Creator,CreateTime,Updator,UpdateTime,Remark,BusinessType,EvalType,Version,ProjectSourceID) VALUES (@ProjectID,@EnterpriseID,@ProjectNumber,@ProjectName,@ProjectManager,@TenderID,@AgencyID,@OrganizationType,@IsDivideNumber,@State,@Creator,@CreateTime,@Updator,@UpdateTime,@Remark,@BusinessType,@EvalType,@Version,@ProjectSourceID)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {

                int result =  conn.Execute(sql.ToString(), model);
                
                // Execute returns the number of affected rows. A successful single-row insert
                // returns 1, so the method returns true.
                return result>0?true:false;
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(ProjectModel model)
        {
            StringBuilder sql = new StringBuilder();
            // ProjectID is set to the same value the WHERE clause matches, so the key never
            // changes. Creator, CreateTime and ProjectSourceID are not in the SET list, so they
            // keep their stored values.
            sql.Append("UPDATE tb_Project SET ProjectID=@ProjectID,EnterpriseID=@EnterpriseID,ProjectNumber=@ProjectNumber,ProjectName=@ProjectName,ProjectManager=@ProjectManager,TenderID=@TenderID,AgencyID=@AgencyID,OrganizationType=@OrganizationType,IsDivideNumber=@IsDivideNumber,State=@State,Updator=@Updator,UpdateTime=@UpdateTime,Remark=@Remark,BusinessType=@BusinessType,EvalType=@EvalType,Version=@Version Where ProjectID=@ProjectID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {

                int result = conn.Execute(sql.ToString(), model);

                // Returns false when no row has the given ProjectID, because zero rows are
                // affected.
                return result>0 ? true : false;
            }
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(Guid id)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("delete from tb_Project where ProjectID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {

                // The Guid is bound as its hyphenated 36-character string, so ProjectID is
                // compared as text.
                int result = conn.Execute(sql.ToString(), new { id = id.ToString() });

                return result > 0 ? true : false;
            }
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool MultiDelete(string[] ids)
        {
            bool result = false;

            string sql = "delete from tb_Project where ProjectID=@id";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // All deletes run in one transaction, so the batch either removes every listed
                // project or none of them.
                using (IDbTransaction tran = conn.BeginTransaction())
                {
                    int ret = 0;
                    foreach (var id in ids)
                    {
                        // The affected-row counts are summed. A missing ID contributes 0.
                        ret += conn.Execute(sql, new { id = id }, tran);
                    }           

                    // Commits only when every ID deleted exactly one row. For example, three IDs
                    // with one of them absent give ret = 2, so the batch rolls back and returns
                    // false. A repeated ID deletes nothing the second time, so ["a","a"] gives 1 ≠
                    // 2 and also rolls back. An empty array gives 0 == 0, so the batch commits and
                    // returns true.
                    result = ret == ids.Length;
                    if(result)
                        tran.Commit();
                    else
                        tran.Rollback();
                    conn.Close();
                }
                return result;
            }
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ProjectModel GetModel(Guid id)
        {
            StringBuilder sql = new StringBuilder();
            // Also reads TendWaysName, which Insert and Update never write.
            sql.Append("select ProjectID,EnterpriseID,ProjectNumber,ProjectName,ProjectManager,TenderID,AgencyID,OrganizationType,IsDivideNumber,State,Creator,CreateTime,Updator,UpdateTime,Remark,BusinessType,EvalType,Version,ProjectSourceID,TendWaysName from tb_Project  where ProjectID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // FirstOrDefault yields null when no project has this ID.
                return conn.Query<ProjectModel>(sql.ToString(), new { id = id }, buffered: true)?.FirstOrDefault();
            }
        }
        /// <summary>
        /// 获取监督人项目列表
        /// </summary>
        /// <param name="phoneNum"></param>
        /// <returns></returns>
        public List<BidSectionExport> GetSupervisionList(string phoneNum)
        {
            StringBuilder sql = new StringBuilder();
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Lists the bid sections whose supervision record has the given phone number. Each
                // row carries the project number, project name and TenderID (aliased as
                // TenderName). DISTINCT collapses the duplicate rows the joins can produce. Rows
                // are sorted newest opening date first, then by project, then by section number.
                sql.Append(@"select* from(
                            (select DISTINCT t1.*, t4.ProjectNumber, t4.ProjectName, t4.TenderID as TenderName from tb_bidsection t1
                            INNER JOIN tb_supervision t2 on t1.BidSectionID = t2.BidSectionID
                            inner join tb_login t3 on t2.LoginID = t2.LoginID
                            inner join tb_project t4 on t1.ProjectID = t4.ProjectID
                            where t2.Phone = @Phone )
                            ) m order by m.OpenDate desc , m.ProjectID, (m.BidSectionNum); ");
                return conn.Query<BidSectionExport>(sql.ToString(), new { Phone = phoneNum }, buffered: true)?.ToList();
            }
        }
        /// <summary>
        /// 获取专家项目列表
        /// </summary>
        /// <param name="expertID"></param>
        /// <returns></returns>
        public List<BidSectionExport> GetExpertList(string expertID)
        {
            StringBuilder sql = new StringBuilder();
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Only the MySQL and SQL Server dialects have a query here. The statement text
                // depends entirely on dbType.
                if (dbHelper.dbType == DBType.MySQL)
                {
                    // The first half returns sections that do not open today, and only if they
                    // have a type-5 system node in state 1. The second half returns every section
                    // that opens today, with no node check. In MySQL, to_days compares whole
                    // calendar days and ignores the time of day. UNION also removes rows that
                    // appear in both halves.
                    sql.Append(@"(select DISTINCT t1.*,t3.ProjectNumber,t3.ProjectName,t3.TenderID TenderName from tb_bidsection t1
                                     INNER JOIN tb_experterrecord  t2 on t1.BidSectionID=t2.BidSectionID
                                     inner join tb_project t3 on t1.ProjectID=t3.ProjectID 
                INNER JOIN tb_systemnode t4 on t1.BidSectionID=t4.BidSectionID  and  t4.NodeType=5 
                                     where t2.ExperterID=@id   and t4.SysNodeState=1  and to_days(t1.OpenDate)!=to_days(now()))
                                     union   
                                     (select t1.*,t3.ProjectNumber,t3.ProjectName,t3.TenderID TenderName from tb_bidsection t1
                                     INNER JOIN tb_experterrecord  t2 on t1.BidSectionID=t2.BidSectionID
                                     inner join tb_project t3 on t1.ProjectID=t3.ProjectID  
                                     where t2.ExperterID=@id  and to_days(t1.OpenDate)=to_days(now()))
                                     order by OpenDate desc , ProjectID, (BidSectionNum); ");
                }
                else if (dbHelper.dbType == DBType.MSSQL)
                {
                    // Same two-part union as the MySQL query. Here the calendar-day test compares
                    // the first 10 characters of style-21 dates (yyyy-mm-dd). The outer select
                    // exists so ORDER BY can apply to the combined result.
                    sql.Append(@"select* from(
                                             (select DISTINCT t1.*, t3.ProjectNumber, t3.ProjectName, t3.TenderID TenderName from tb_bidsection t1
                                             INNER JOIN tb_experterrecord  t2 on t1.BidSectionID = t2.BidSectionID
                                             inner join tb_project t3 on t1.ProjectID = t3.ProjectID
                                             INNER JOIN tb_systemnode t4 on t1.BidSectionID = t4.BidSectionID  and  t4.NodeType = 5
                                             where t2.ExperterID = @id   and t4.SysNodeState = 1  and convert(char(10), t1.OpenDate, 21) != convert(char(10), getdate(), 21))
                                             union
                                             (select t1.*, t3.ProjectNumber, t3.ProjectName, t3.TenderID TenderName from tb_bidsection t1
                                                INNER JOIN tb_experterrecord  t2 on t1.BidSectionID = t2.BidSectionID
                                             inner join tb_project t3 on t1.ProjectID = t3.ProjectID
                                             where t2.ExperterID = @id  and convert(char(10), t1.OpenDate, 21) = convert(char(10), getdate(), 21))
                                             ) m order by m.OpenDate desc , m.ProjectID, (m.BidSectionNum); ");
                }
                // The expert ID is bound to @id, which both halves of the union use.
                return conn.Query<BidSectionExport>(sql.ToString(), new { id = expertID }, buffered: true)?.ToList();
            }
        }


        /// <summary>
        /// 分页获取专家项目列表
        /// </summary>
        /// <param name="expertID"></param>
        /// <param name="strContent"></param>
        /// <param name="dtStart"></param>
        /// <param name="dtEnd"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public List<BidSectionExport> GetExpertPageList(string expertID, string strContent, DateTime? dtStart, DateTime? dtEnd, int pageSize, int pageIndex)
        {
            StringBuilder sql = new StringBuilder();
            StringBuilder sqlcout = new StringBuilder();
            StringBuilder sqltj = new StringBuilder();
            var strTable = string.Empty;
            // Written in SQL Server syntax and used only in the SQL Server branch. It limits rows
            // to sections opening today.
            string sqlToday = $" and convert(char(10), t1.OpenDate, 21) = convert(char(10), getdate(), 21)";

            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // The MySQL branch lists sections that opened on or before today. Paging is done
                // by LIMIT with bound parameters.
                if (dbHelper.dbType == DBType.MySQL)
                {
                    //历史项目 分页查询
                    sql.Append(@"select t1.*,t3.ProjectNumber,t3.ProjectName,t3.TenderID TenderName from tb_bidsection t1
                            INNER JOIN tb_experterrecord  t2 on t1.BidSectionID=t2.BidSectionID
                            inner join tb_project t3 on t1.ProjectID=t3.ProjectID  
                            where t2.ExperterID=@id and to_days(t1.OpenDate)<=to_days(now()) order by OpenDate desc , t3.ProjectID, t1.BidSectionNum ");
                    // Counts distinct sections under the same join and date rule as the row query,
                    // so TotalNum matches the full unpaged list.
                    sqlcout.Append(@"select count(DISTINCT t1.BidSectionID) from tb_bidsection t1 INNER JOIN tb_experterrecord  t2 on t1.BidSectionID=t2.BidSectionID
                            inner join tb_project t3 on t1.ProjectID=t3.ProjectID
                            where t2.ExperterID=@id and to_days(t1.OpenDate)<=to_days(now())");
                    // LIMIT takes @offset and @pageSize from the parameter object. For example,
                    // pageIndex 3 and pageSize 20 give offset 40, which returns rows 41 to 60.
                    strTable = $"{sql} Limit @offset,@pageSize;";
                }
                else if (dbHelper.dbType == DBType.MSSQL)
                {
                    sqlcout.Append(@"select count(DISTINCT t1.BidSectionID) from tb_bidsection t1 INNER JOIN tb_experterrecord  t2 on t1.BidSectionID = t2.BidSectionID
                                    inner join tb_project t3 on t1.ProjectID = t3.ProjectID
                                    where t2.ExperterID = @id");
                    // BidStateName is the NodeName of the highest-SortNum evaluation node in state
                    // 2 or 3 for that section. It is null when no such node exists.
                    sql.Append(@"select BidStateName = (select top 1 NodeName from tb_evalnode t4 where t4.BidSectionID = t1.BidSectionID and (EvalState = 2 or EvalState = 3) order by SortNum DESC),
                                    t1.*, t3.ProjectNumber, t3.ProjectName, t3.TenderID TenderName from tb_bidsection t1 INNER JOIN tb_experterrecord  t2 on t1.BidSectionID = t2.BidSectionID
                                    inner join tb_project t3 on t1.ProjectID = t3.ProjectID
                                    where t2.ExperterID = @id");
                    // When a start date is given, both @dtStart and @dtEnd bound the opening date.
                    if (dtStart.HasValue)
                    {
                        sqltj.Append(" and t1.opendate >= @dtStart and t1.opendate <= @dtEnd");
                    }
                    else
                    {
                        // With no start date, the list defaults to sections opening today.
                        sqltj.Append(sqlToday);
                    }
                    if (!string.IsNullOrEmpty(strContent))
                    {
                        // A keyword search removes the today-only clause so the search covers all
                        // dates. When a date range was appended instead, Replace finds nothing and
                        // the range stays in place.
                        sqltj.Replace(sqlToday, "");//必须在开始日期跟结束日期都为空时才判断今天；
                        // CHARINDEX returns the 1-based position of the keyword, or 0 when it is
                        // absent. This clause therefore matches the keyword anywhere in the
                        // project name or number.
                        sqltj.Append(" and (CHARINDEX(@content, t3.ProjectName) > 0 or CHARINDEX(@content, t3.ProjectNumber) > 0)");
                    }

                    // The same filter text goes into both the row query and the count query, so
                    // the total reflects the filtered rows.
                    sql.Append(sqltj);
                    sqlcout.Append(sqltj);
                    // ROW_NUMBER numbers the filtered rows in display order, and BETWEEN selects
                    // one page. For example, pageIndex 2 and pageSize 10 give rows 11 through 20.
                    strTable = $"with tmp1 as (select ROW_NUMBER() over({"order by opendate desc, ProjectID, (BidSectionNum)"}) as num,* from ({sql}) as tmp) SELECT * FROM tmp1 WHERE num BETWEEN {(pageIndex - 1) * pageSize + 1} AND {pageIndex * pageSize};";
                }
                // One parameter object serves both queries in both dialects. The offset value
                // matters only to the MySQL LIMIT.
                var parameters = new { id = expertID, content = strContent, dtStart = dtStart, dtEnd = dtEnd, offset = (pageIndex - 1) * pageSize, pageSize = pageSize };
                var res = conn.Query<BidSectionExport>(strTable, parameters, buffered: true)?.ToList();
                // The count is run separately from the page query. A missing result falls back to
                // 0.
                int total = conn.Query<int>(sqlcout.ToString(), parameters, buffered: true)?.FirstOrDefault() ?? 0;
                if (res != null)
                {
                    foreach (var item in res)
                    {
                        // Every row on the page carries the same total. An empty page therefore
                        // returns no total to the caller.
                        item.TotalNum = total;
                    }
                }
                return res;
            }
        }
        /// <summary>
        /// 获取项目列表
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public List<BidSectionExport> GetManageList(string userID, int userType, string seachType, string strContent, int pageSize, int pageIndex)
        {
            StringBuilder sql = new StringBuilder();
            // BidStateName comes from a correlated subquery that reads the section's level-1
            // system node in state 1, excluding node type 0.
            sql.Append(@"select DISTINCT t1.*,t3.ProjectNumber,t3.ProjectName,t3.TenderID TenderName,t3.IsSyn,
                           (select t4.SysNodeName from  tb_systemnode t4 where  t1.BidSectionID=t4.BidSectionID and nodetype<>0 and level=1 and t4.SysNodeState=1) BidStateName 
                            from tb_bidsection t1 
                            inner join tb_project t3 on t1.ProjectID=t3.ProjectID 
                           ");
            // "where 1=1" lets every optional filter below begin with "and", whichever filters are
            // present.
            StringBuilder sqltj = new StringBuilder(" where 1=1 ");
            if (!string.IsNullOrEmpty(strContent))
            {
                // INSTR is MySQL syntax and returns 0 when the keyword is absent.
                sqltj.Append(" and (INSTR(t3.ProjectName,@content)>0 or INSTR(t3.ProjectNumber,@content)>0)  ");
            }
            if (userType == 2)
            {
                if (seachType == "1")//科室权限
                {
                    // Department scope: keeps projects recorded for any manager in the same
                    // department as @userID. The department is found through the self-join on
                    // DepartmentID.
                    sqltj.Append(@" and t1.ProjectID in (select DISTINCT c.ProjectID from tb_manager a 
                                                        left join tb_manager b on a.DepartmentID=b.DepartmentID 
                                                        LEFT JOIN tb_managerrecord c on b.ID=c.ManagerID
                                                        where a.id=@userID)");
                }
                else//个人权限
                {
                    // The join is appended to sql now, while sqltj is appended only at the end.
                    // This order keeps the join ahead of the WHERE text in the final statement.
                    sql.Append(@" LEFT JOIN tb_managerrecord a on a.ProjectID=t1.ProjectID ");
                    sqltj.Append(@" and a.ManagerID=@userID");
                }
            }
            else if (userType == 5)//供应商
            {
                // Bidders see only the sections that have a bidder record for their own ID.
                sqltj.Append(@" and t1.BidSectionID in (select DISTINCT a.BidSectionID from tb_bidderrecord a 
                                                        where a.bidderid=@userID) ");
            }
            //  返回数据进一步处理在wincform端进行分页
            sqltj.Append(" order by t1.OpenDate desc, t1.ProjectID, t1.BidSectionNum");
            // The filter and ORDER BY text are appended last, after any join added above.
            sql.Append(sqltj);
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // @userID is bound only for user types 2 and 5, because only their filters refer
                // to it.
                if (userType == 2 || userType == 5)
                {
                    return conn.Query<BidSectionExport>(sql.ToString(), new
                    {
                        content = strContent,
                        userID = userID
                    }, buffered: true)?.ToList();

                }
                return conn.Query<BidSectionExport>(sql.ToString(), new
                {
                    content = strContent,
                }, buffered: true)?.ToList();
            }
        }

        /// <summary>
        /// 分页获取项目列表
        /// </summary>
        /// <returns></returns>
        public List<BidSectionExport> GetManagePageList(string userID, int userType, string seachType, string strContent, int pageSize, int pageIndex, DateTime? dtStart, DateTime? dtEnd, int orderby, string EnterpriseID)
        {
            List<BidSectionExport> list = new List<BidSectionExport>();

            StringBuilder sql = new StringBuilder();
            StringBuilder sqlcout = new StringBuilder();
            StringBuilder sqltj = new StringBuilder(" WHERE 1=1 ");

            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                if (userID != "6830c443-5dde-494f-b23f-b174e3290f53")//平台超管不需过滤企业ID
                {
                    if (dbHelper.dbType == DBType.MySQL)
                    {
                        // Restricts rows to one enterprise through the inner-join condition. The
                        // derived table t3 groups system nodes by section and takes
                        // max(SysNodeName), so each section gets at most one state name and the
                        // LEFT JOIN cannot multiply rows.
                        sql.Append(@"SELECT DISTINCT t1.BidSectionID,t1.BidSectionNum,t1.OpenDate, t1.IsOnline, t1.IsUseCA,t1.SectionSourceID,t1.NewTenderFileChangeId,  t2.ProjectID, t2.ProjectNumber,t2.ProjectName,t2.ProjectProperty,t2.TenderID TenderName,t2.IsSyn,t3.BidStateName,t2.Number
                            FROM tb_bidsection t1
                            INNER JOIN tb_project t2 ON t1.ProjectID=t2.ProjectID and t2.EnterpriseID=@EnterpriseID
                            LEFT JOIN  (select max(t4.SysNodeName) BidStateName,t4.BidSectionID from  tb_systemnode t4 where  nodetype<>0 and level=1 and t4.SysNodeState=1 GROUP BY t4.BidSectionID) t3 ON t1.BidSectionID=t3.BidSectionID
                             ");
                    }
                    else if (dbHelper.dbType == DBType.MSSQL)
                    {
                        // SQL Server gets the state name instead from a TOP 1 subquery ordered by
                        // SortNum, so each row still carries at most one name.
                        sql.Append(@"SELECT DISTINCT t1.BidSectionID,t1.BidSectionNum,t1.OpenDate, t1.IsOnline, t1.IsUseCA,t1.SectionSourceID, t1.NewTenderFileChangeId, t2.ProjectID, t2.ProjectNumber,t2.ProjectName,t2.ProjectProperty,t2.TenderID TenderName,t2.IsSyn,BidStateName =(
                            select top 1 t4.SysNodeName from tb_systemnode t4 where t4.BidSectionID=t1.BidSectionID and
                            nodetype<>0 and level=1 and t4.SysNodeState=1 order by SortNum),t2.Number
                            FROM tb_bidsection t1
                            INNER JOIN tb_project t2 ON t1.ProjectID=t2.ProjectID and t2.EnterpriseID=@EnterpriseID                            
                             ");
                    }
                }
                else
                {
                    if (dbHelper.dbType == DBType.MySQL)
                    {
                        // Same column list as above, without the enterprise condition.
                        sql.Append(@"SELECT DISTINCT t1.BidSectionID,t1.BidSectionNum,t1.OpenDate, t1.IsOnline, t1.IsUseCA,t1.SectionSourceID, t1.NewTenderFileChangeId, t2.ProjectID, t2.ProjectNumber,t2.ProjectName,t2.ProjectProperty,t2.TenderID TenderName,t2.IsSyn,t3.BidStateName,t2.Number
                            FROM tb_bidsection t1
                            INNER JOIN tb_project t2 ON t1.ProjectID=t2.ProjectID 
                            LEFT JOIN  (select max(t4.SysNodeName) BidStateName,t4.BidSectionID from  tb_systemnode t4 where  nodetype<>0 and level=1 and t4.SysNodeState=1 GROUP BY t4.BidSectionID) t3 ON t1.BidSectionID=t3.BidSectionID");
                    }
                    else if (dbHelper.dbType == DBType.MSSQL)
                    {
                        sql.Append(@"SELECT DISTINCT t1.BidSectionID,t1.BidSectionNum,t1.OpenDate, t1.IsOnline, t1.IsUseCA,t1.SectionSourceID,t1.NewTenderFileChangeId,  t2.ProjectID, t2.ProjectNumber,t2.ProjectName,t2.ProjectProperty,t2.TenderID TenderName,t2.IsSyn,BidStateName =(
                            select top 1 t4.SysNodeName from tb_systemnode t4 where t4.BidSectionID=t1.BidSectionID and
                            nodetype<>0 and level=1 and t4.SysNodeState=1 order by SortNum),t2.Number
                            FROM tb_bidsection t1
                            INNER JOIN tb_project t2 ON t1.ProjectID=t2.ProjectID ");
                    }
                }
                // The count query starts with the same base join, so the appended joins and
                // filters can be shared with the row query.
                sqlcout.Append(@"SELECT   count(DISTINCT t1.BidSectionID)
                            FROM tb_bidsection t1
                            INNER JOIN tb_project t2 ON t1.ProjectID=t2.ProjectID");
                if (userID != "6830c443-5dde-494f-b23f-b174e3290f53")
                {
                    // At this point the count query has no WHERE clause, so this condition extends
                    // the INNER JOIN's ON clause. That matches how the row query restricts by
                    // enterprise.
                    sqlcout.Append(" and t2.EnterpriseID=@EnterpriseID");
                }



                if (!string.IsNullOrEmpty(strContent))
                {
                    // @content binds to the value returned by Filter, not to the raw input,
                    // because parameters are built from strContent below.
                    strContent = ConvertCollection.Filter(strContent);

                    if (dbHelper.dbType == DBType.MySQL)
                    {
                        // The second INSTR has no "> 0". MySQL treats any nonzero position as
                        // true, so both halves act as "contains".
                        sqltj.Append(" and (INSTR(t2.ProjectName,@content)>0 or INSTR(t2.ProjectNumber,@content))  ");
                    }
                    else if (dbHelper.dbType == DBType.MSSQL)
                    {
                        sqltj.Append(" and (CHARINDEX(@content, t2.ProjectName)>0 or CHARINDEX(@content, t2.ProjectNumber) > 0)  ");
                    }
                }

                if (userType == 2)
                {
                    if (seachType == "1")//科室权限
                    {
                        // The department joins are added to both queries, so the count and the
                        // rows see the same set. They sit before the WHERE text, which is appended
                        // at 415.
                        sql.Append(@" LEFT JOIN tb_managerrecord t5 ON t1.ProjectID=t5.ProjectID 
                                     LEFT JOIN tb_manager t6 ON t6.ID=t5.ManagerID 
                                     LEFT JOIN tb_manager t7 ON t7.DepartmentID=t6.DepartmentID");
                        sqlcout.Append(@" LEFT JOIN tb_managerrecord t5 ON t1.ProjectID=t5.ProjectID 
                                     LEFT JOIN tb_manager t6 ON t6.ID=t5.ManagerID 
                                     LEFT JOIN tb_manager t7 ON t7.DepartmentID=t6.DepartmentID");
                        // Keeps a section when any manager of its project shares a department with
                        // @userID.
                        sqltj.Append(" and t7.ID=@userID ");
                    }
                    else//个人权限
                    {
                        sql.Append(@" LEFT JOIN tb_managerrecord t5 ON t1.ProjectID=t5.ProjectID  ");
                        sqlcout.Append(@" LEFT JOIN tb_managerrecord t5 ON t1.ProjectID=t5.ProjectID  ");
                        sqltj.Append(" and t5.ManagerID=@userID ");
                    }
                }
                else if (userType == 5)//供应商
                {
                    sqltj.Append(" and t1.BidSectionID in (select DISTINCT a.BidSectionID from tb_bidderrecord a where a.bidderid=@userID) ");
                }
                // The start and end bounds are independent, so either one alone gives an
                // open-ended range.
                if (dtStart.HasValue)
                {
                    sqltj.Append(" and t1.OpenDate>=@dtStart");
                }
                if (dtEnd.HasValue)
                {
                    sqltj.Append(" and t1.OpenDate<=@dtEnd");
                }

                sql.Append(sqltj.ToString());
                sqlcout.Append(sqltj.ToString());

                // One parameter object is shared by the row and count queries in both dialects.
                var parameters = new { EnterpriseID = EnterpriseID, userID = userID, content = strContent, dtStart = dtStart, dtEnd = dtEnd };
                if (dbHelper.dbType == DBType.MySQL)
                {
                    // Adding 0 makes MySQL sort BidSectionNum numerically, so "10" comes after "9"
                    // rather than before "2".
                    sql.Append($" order by t1.OpenDate desc,t1.ProjectID,(t1.BidSectionNum+0) ");
                    // The offset and size are placed directly into the SQL text. For example,
                    // pageIndex 1 and pageSize 15 give "Limit 0,15".
                    sql.Append($" Limit {(pageIndex - 1) * pageSize},{pageSize}");
                    list = conn.Query<BidSectionExport>(sql.ToString(), parameters, buffered: true)?.ToList();
                    int total = conn.Query<int>(sqlcout.ToString(), parameters, buffered: true)?.FirstOrDefault() ?? 0;
                    if (list != null)
                    {
                        foreach (var item in list)
                        {
                            item.TotalNum = total;
                        }
                    }
                }
                // SQL Server has no LIMIT, so the built query becomes a derived table numbered by
                // ROW_NUMBER in the same display order.
                if (dbHelper.dbType == DBType.MSSQL)
                {
                    string getListSql = $@"WITH tmp1 AS (select ROW_NUMBER() over(order by {"OpenDate desc, ProjectID, (BidSectionNum)"}) as num,* from ({sql}) as temp)
                                        SELECT * FROM tmp1 WHERE num BETWEEN {(pageIndex - 1) * pageSize + 1} AND {pageIndex * pageSize}";
                    // sql is replaced by the paged wrapper. The count query still uses the
                    // unwrapped filter.
                    sql.Clear();
                    sql.Append(getListSql);

                    list = conn.Query<BidSectionExport>(sql.ToString(), parameters, buffered: true)?.ToList();
                    int total = conn.Query<int>(sqlcout.ToString(), parameters, buffered: true)?.FirstOrDefault() ?? 0;
                    if (list != null)
                    {
                        foreach (var item in list)
                        {
                            item.TotalNum = total;
                        }
                    }
                }
            }


            // The list stays the empty list created at the start when dbType matches neither
            // dialect. It is null if a query returned null.
            return list;
        }

        /// <summary>
        /// 分页查询数据列表
        /// </summary>
        public IEnumerable<ProjectModel> PageList(ProjectVM vm, ref int total)
        {
            // Describes a page of tb_Project ordered by ProjectID ascending. The helper builds the
            // query and reports the row count through total.
            PPModel vmP = new PPModel()
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                Order = " ProjectID ASC",
                TableName = "tb_Project"
            };
            return dbHelper.PageList<ProjectModel>(vmP, ref total);
        }
        public IEnumerable<ProjectVM> PageList(ProjectVM vm)
        {
            PPModel vmP = new PPModel()
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                TotalNum = vm.TotalNum,
                Order = " ProjectID ASC",
                TableName = "tb_Project"
            };
            // The helper reads TotalNum from vmP and may update it.
            IEnumerable<ProjectVM> result = dbHelper.PageList<ProjectVM>(vmP);
            // Copies the helper's count back to the caller's view model, which is how this
            // overload returns the total.
            vm.TotalNum = vmP.TotalNum;
            return result;
        }
        #endregion  成员方法


        /// <summary>
        /// 分页获取专家的项目列表（按项目名称/编号、分包编号/名称、开标日期筛选）
        /// </summary>
        public List<BidSectionExport> GetExpertPageList(string userID, string seachContent, string txtExpertSubPackAgeContent, string txtExpertSubPackAgeNameContent, DateTime? startDate, DateTime? endDate, int pageSize, int pageIndex)
        {
            // The fragment supplies both the expert join and the WHERE keyword, so
            // QuerySectionPage can append its filters as AND clauses.
            return QuerySectionPage(" INNER JOIN tb_experterrecord t3 ON t1.BidSectionID=t3.BidSectionID WHERE t3.ExperterID=@userID", userID, seachContent, txtExpertSubPackAgeContent, txtExpertSubPackAgeNameContent, startDate, endDate, pageSize, pageIndex);
        }

        /// <summary>
        /// 分页获取大厅项目列表（项目列表，指定标段时只取该标段）
        /// </summary>
        public List<BidSectionExport> GetHallPageList(string userID, int userType, string seachType, string seachContent, int pageSize, int pageIndex, DateTime? startDate, DateTime? endDate, int orderBy, string enterpriseID, string bidSectionID, int isSelectDecryptCount)
        {
            // Fetches one page under the manager rules, using the same paging, user scope and
            // dates.
            List<BidSectionExport> list = GetManagePageList(userID, userType, seachType, seachContent, pageSize, pageIndex, startDate, endDate, orderBy, enterpriseID);
            if (list == null || string.IsNullOrEmpty(bidSectionID))
            {
                return list;
            }
            // The section filter runs after paging, so it keeps at most the matching rows of this
            // page. TotalNum on those rows still holds the unfiltered count.
            return list.Where(s => s.BidSectionID == bidSectionID).ToList();
        }

        /// <summary>
        /// 分页获取项目列表，再按分包编号/名称筛选
        /// </summary>
        public List<BidSectionExport> GetManagePageList(string userID, int userType, string seachType, string seachContent, string txtSubPackAgeContent, string txtSubPackAgeNameContent, int pageSize, int pageIndex, DateTime? startDate, DateTime? endDate, int orderBy, string enterpriseID)
        {
            // Gets one page first. The section-number and section-name filters below apply only to
            // the rows on that page.
            List<BidSectionExport> list = GetManagePageList(userID, userType, seachType, seachContent, pageSize, pageIndex, startDate, endDate, orderBy, enterpriseID);
            if (list == null)
            {
                return null;
            }
            // An empty filter text matches every row. Null section numbers or names count as empty
            // strings. Contains compares ordinally, so matching is case-sensitive.
            return list.Where(s => (string.IsNullOrEmpty(txtSubPackAgeContent) || (s.BidSectionNum ?? string.Empty).Contains(txtSubPackAgeContent))
                && (string.IsNullOrEmpty(txtSubPackAgeNameContent) || (s.BidSectionName ?? string.Empty).Contains(txtSubPackAgeNameContent))).ToList();
        }

        /// <summary>
        /// 分页获取监督人的项目列表（按项目名称/编号、分包编号/名称、开标日期筛选）
        /// </summary>
        public List<BidSectionExport> GetSupervisionPageList(string userID, string seachContent, string txtExpertSubPackAgeContent, string txtExpertSubPackAgeNameContent, DateTime? startDate, DateTime? endDate, int pageSize, int pageIndex)
        {
            // Supervisors are matched on tb_supervision.ID, unlike GetSupervisionList, which
            // matches on phone number.
            return QuerySectionPage(" INNER JOIN tb_supervision t3 ON t1.BidSectionID=t3.BidSectionID WHERE t3.ID=@userID", userID, seachContent, txtExpertSubPackAgeContent, txtExpertSubPackAgeNameContent, startDate, endDate, pageSize, pageIndex);
        }

        /// <summary>
        /// 标段分页查询（专家、监督人共用）
        /// </summary>
        private List<BidSectionExport> QuerySectionPage(string joinWhere, string userID, string content, string subNum, string subName, DateTime? startDate, DateTime? endDate, int pageSize, int pageIndex)
        {
            // Starts from the caller's join and WHERE text. Each filter below is added only when
            // its argument is present, and the parameter list is the same either way.
            StringBuilder where = new StringBuilder(joinWhere);
            if (!string.IsNullOrEmpty(content))
            {
                where.Append(" AND (INSTR(t2.ProjectName,@content)>0 OR INSTR(t2.ProjectNumber,@content)>0)");
            }
            if (!string.IsNullOrEmpty(subNum))
            {
                where.Append(" AND INSTR(t1.BidSectionNum,@subNum)>0");
            }
            if (!string.IsNullOrEmpty(subName))
            {
                where.Append(" AND INSTR(t1.BidSectionName,@subName)>0");
            }
            if (startDate.HasValue)
            {
                where.Append(" AND t1.OpenDate>=@startDate");
            }
            if (endDate.HasValue)
            {
                where.Append(" AND t1.OpenDate<=@endDate");
            }
            // One FROM-and-WHERE string is shared by the row query and the count query, so the two
            // cannot drift apart.
            string from = " FROM tb_bidsection t1 INNER JOIN tb_project t2 ON t1.ProjectID=t2.ProjectID" + where;
            // Uses INSTR and LIMIT without checking dbType, so this statement is MySQL syntax
            // whichever dialect is configured.
            string sql = "SELECT DISTINCT t1.BidSectionID,t1.BidSectionNum,t1.BidSectionName,t1.OpenDate,t1.IsOnline,t1.IsUseCA,t1.SectionSourceID,t2.ProjectID,t2.ProjectNumber,t2.ProjectName,t2.ProjectProperty,t2.TenderID TenderName,t2.IsSyn,t2.Number"
                + from + " ORDER BY t1.OpenDate DESC,t1.ProjectID,(t1.BidSectionNum+0) LIMIT @offset,@pageSize";
            // Math.Max treats a pageIndex below 1 as page 1. For example, pageIndex 0 and pageSize
            // 10 give offset 0, and pageIndex 3 gives offset 20.
            var parameters = new { userID, content, subNum, subName, startDate, endDate, offset = (Math.Max(pageIndex, 1) - 1) * pageSize, pageSize };
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                List<BidSectionExport> list = conn.Query<BidSectionExport>(sql, parameters).ToList();
                // Counts distinct sections that match the same filters, ignoring paging.
                int total = conn.ExecuteScalar<int>("SELECT COUNT(DISTINCT t1.BidSectionID)" + from, parameters);
                foreach (BidSectionExport item in list)
                {
                    // Every row on the page gets the overall total for the caller's pager.
                    item.TotalNum = total;
                }
                return list;
            }
        }

        /// <summary>
        /// 更新数据（UpdateHFSZStatus）
        /// </summary>
        public bool UpdateHFSZStatus(ProjectModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // Changes only IsHFSZProject. The backtick-quoted names are MySQL syntax.
            strSql.Append("UPDATE tb_project SET `IsHFSZProject`=@IsHFSZProject WHERE `ProjectID`=@ProjectID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                // Returns false when no project has the given ProjectID.
                return iResult > 0;
            }
        }
    }
}
