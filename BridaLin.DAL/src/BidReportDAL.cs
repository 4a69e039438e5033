/*
 * Reads and writes bid report rows, per-section report configuration rows and report templates in
 * MySQL, and builds DataTables for report exports. Most methods open their own connection from
 * DBHelper and run Dapper queries. The methods ending in _ZC go through MySqlHelperADO with
 * MySqlParameter arrays instead. The multi-row write methods run in one transaction and commit
 * only when the summed affected-row count equals the input count. GetBidResult_ZC takes evaluation
 * results from EvalBidDAL and pivots them through GetBidResultData into one row per bidder, with a
 * column per evaluation step, a total and a dense ranking.
 */
using BridaLin.QueryDTO;
using System;
using System.Collections.Generic;
using System.Linq;
using BridaLin.IDAL;
using BridaLin.Model;
using System.Text;
using BridaLin.DB.Common.Utility;
using BridaLin.DB.Utility;
using Maticsoft.DBUtility;
using Dapper;
using MySql.Data.MySqlClient;
using BridaLin.ViewModel;
using System.Data;
using BridaLin.Log.Utility;

namespace BridaLin.DAL
{
    /// <summary>
    /// 报告管理数据操作类
    /// </summary>
    public class BidReportDAL : IBidReportDAL
    {
        /// <summary>
        /// mysqlhelper数据操作
        /// </summary>
        private readonly MySqlHelperADO dbHelperADO = new MySqlHelperADO();

        /// <summary>
        /// ado helper操作
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();

        #region 新增报告
        /// <summary>
        /// 新建报告(暂时作为保存报告),已存在则更新
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Insert(BidReportModel model)
        {
            // Acts as a save. It looks up an existing report row by BidSectionID on the same
            // connection, then runs the UPDATE when one is found and the INSERT otherwise, so
            // repeated saves for one section rewrite the found row instead of adding another. Both
            // statements take every parameter from the matching properties of model through
            // Dapper.
            var SQL = new StringBuilder();
            SQL.Append("INSERT INTO tb_BidReport (BidSectionID,WordFileID,WordFileName,PdfFileID,PdfFileName,Creator,CreateTime,AttPath,WordAttPath,PdfReportContent) VALUES (@BidSectionID,@WordFileID,@WordFileName,@PdfFileID,@PdfFileName,@Creator,@CreateTime,@AttPath,@WordAttPath,@PdfReportContent)");
            string updatesql = "UPDATE tb_BidReport SET BidSectionID=@BidSectionID,WordFileID=@WordFileID,WordFileName=@WordFileName,PdfFileID=@PdfFileID,PdfFileName=@PdfFileName,Creator=@Creator,CreateTime=@CreateTime,AttPath=@AttPath,WordAttPath=@WordAttPath,PdfReportContent=@PdfReportContent Where BidSectionID=@BidSectionID";
            string selectsql = "select * from tb_BidReport where BidSectionID=@id";
            using (var conn = dbHelper.OpenConnection())
            {

                // Only whether a row exists matters here, so the result is read as a plain object
                // and its columns are never used.
                var model1 = conn.Query<object>(selectsql, new { @id = model.BidSectionID }).FirstOrDefault();
                if (model1 != null)
                {
                    // The UPDATE matches on BidSectionID and also writes BidSectionID back, which
                    // leaves the key unchanged. True is returned when the database reports at
                    // least one affected row.
                    int returnValue = conn.Execute(updatesql, model);
                    return returnValue > 0 ? true : false;
                }
                else
                {
                    int returnValue = conn.Execute(SQL.ToString(), model);
                    return returnValue > 0 ? true : false;
                }
            }
        }

        /// <summary>
        /// 新增报告配置数据
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public bool InsertReportConfig(BidReportConfigVM vm)
        {
            // Replaces the configuration entry for one report within one section. Any rows stored
            // for that ReportID and BidSectionID pair are deleted first, then vm is inserted with
            // its own ID. The two statements run on one connection without a transaction, and the
            // result reflects only the insert's affected-row count.
            var SQL = new StringBuilder();
            var SQLDELETE = new StringBuilder();
            SQLDELETE.Append("delete from tb_BidReportConfig where ReportID=@ReportID and BidSectionID=@BidSectionID");
            SQL.Append("INSERT INTO tb_BidReportConfig (ID,ReportID,BidSectionID,Value,Remark,Saved) VALUES (@ID,@ReportID,@BidSectionID,@Value,@Remark,@Saved)");
            using (var conn = dbHelper.OpenConnection())
            {
                conn.Execute(SQLDELETE.ToString(), new { @ReportID = vm.ReportID, @BidSectionID = vm.BidSectionID });
                int returnValue = conn.Execute(SQL.ToString(), vm);
                return returnValue > 0 ? true : false;
            }
        }

        /// <summary>
        /// 查询已结束的开标评标
        /// </summary>
        /// <returns></returns>
        public List<BidSectionModel> GetEvalFinishBid(string bidSectionid)
        {
            // Returns the sections of the same project as bidSectionid whose system node of type 6
            // has a state other than 0; the given section itself is included when it matches.
            // Because of the plain join, a section with several matching nodes appears once per
            // node.
            var SQL = new StringBuilder();
            SQL.Append("SELECT t1.* from tb_bidsection t1,tb_systemnode t2 WHERE t1.BidSectionID=t2.BidSectionID and t2.NodeType=@NodeType and t2.SysNodeState!=@SysNodeState and  t1.ProjectID in (SELECT ProjectID FROM tb_bidsection WHERE BidSectionID=@bidSectionID)");
            using (var conn = dbHelper.OpenConnection())
            {
                return conn.Query<BidSectionModel>(SQL.ToString(), new { @NodeType = 6, @SysNodeState = 0, @bidSectionID = bidSectionid }).ToList();
            }
        }

        /// <summary>
        /// 批量新增报告配置数据
        /// </summary>
        /// <param name="listConfigVM"></param>
        /// <returns></returns>
        public bool MultiInsertReportConfig(List<BidReportConfigVM> listConfigVM)
        {
            // Starts false and only becomes true when the counts below agree.
            bool result = false;
            var SQLDELETE = new StringBuilder();
            SQLDELETE.Append("delete from tb_BidReportConfig where ReportID=@ReportID and BidSectionID=@BidSectionID");
            string insertsql = "INSERT INTO tb_BidReportConfig (ID,ReportID,BidSectionID,Value,Remark,Saved) VALUES (@ID,@ReportID,@BidSectionID,@Value,@Remark,@Saved)";
            using (var conn = dbHelper.OpenConnection())
            {
                using (var trans = conn.BeginTransaction())
                {
                    int i = 0;
                    // Each item first clears existing rows for its ReportID and BidSectionID pair,
                    // then inserts itself. The deletes share the transaction but are not counted
                    // in i. If two items share a pair, the later delete removes the earlier item's
                    // row inside the same transaction.
                    foreach (var item in listConfigVM)
                    {
                        conn.Execute(SQLDELETE.ToString(), new { @ReportID = item.ReportID, @BidSectionID = item.BidSectionID }, trans);
                        i += conn.Execute(insertsql, item, trans);
                    }

                    // Commits only when the inserts together affected one row per item. For three
                    // items inserting three rows, i is 3 and the batch commits; otherwise every
                    // delete and insert is rolled back and false is returned. An empty list gives
                    // 0 == 0 and returns true without touching the table.
                    result = i == listConfigVM.Count;
                    if (result)
                        trans.Commit();
                    else
                        trans.Rollback();
                }

                return result;
            }
        }
        #endregion 新增报告

        #region 更新数据
        /// <summary>
        /// 更新报告文件
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Update(BidReportModel model)
        {
            // Same UPDATE as the update branch of Insert, but with no existence check: when no row
            // has this BidSectionID, nothing changes and false is returned.
            var SQL = new StringBuilder();
            SQL.Append("UPDATE tb_BidReport SET BidSectionID=@BidSectionID,WordFileID=@WordFileID,WordFileName=@WordFileName,PdfFileID=@PdfFileID,PdfFileName=@PdfFileName,Creator=@Creator,CreateTime=@CreateTime,AttPath=@AttPath,WordAttPath=@WordAttPath,PdfReportContent=@PdfReportContent Where BidSectionID=@BidSectionID");
            using (var conn = dbHelper.OpenConnection())
            {
                int returnValue = conn.Execute(SQL.ToString(), model);
                return returnValue > 0 ? true : false;
            }
        }

        /// <summary>
        /// 更新报告配置数据
        /// </summary>
        /// <returns></returns>
        public bool UpdateReportConfig(BidReportConfigVM vm)
        {
            // Matches on ID and rewrites every column from vm, ID included. Returns false when no
            // row carries that ID.
            var SQL = new StringBuilder();
            SQL.Append("UPDATE tb_BidReportConfig SET ID=@ID,ReportID=@ReportID,BidSectionID=@BidSectionID,Value=@Value,Remark=@Remark,Saved=@Saved Where ID=@ID");
            using (var conn = dbHelper.OpenConnection())
            {
                int returnValue = conn.Execute(SQL.ToString(), vm);
                return returnValue > 0 ? true : false;
            }
        }
        #endregion 更新数据

        #region 查询及分页加载
        /// <summary>
        /// 根据标段ID得到实体类
        /// </summary>
        /// <param name="sectionId"></param>
        /// <returns></returns>
        public BidReportVM GetBidReportBySectionID(string sectionId)
        {

            // Reads only BidSectionID and PdfReportContent, so the other BidReportVM properties
            // stay at their defaults. Returns null when the section has no report row.
            string sql = "SELECT BidSectionID,PdfReportContent from tb_bidreport where BidSectionID =@BidSectionID;";
            using (var conn = dbHelper.OpenConnection())
            {
                return conn.Query<BidReportVM>(sql, new { BidSectionID = sectionId }).FirstOrDefault();
            }
        }

        /// <summary>
        /// 获取报告配置model（modal详情）
        /// </summary>
        /// <returns></returns>
        public BidReportConfigVM GetBidReportConfigVM(BidReportConfigVM bidReportConfigVM)
        {
            // Looks up one configuration row by the BidSectionID and ReportID of the argument; its
            // other properties are ignored. Saved is not selected, so it keeps its default in the
            // result. Returns null when no row matches.
            var SQL = new StringBuilder();
            SQL.Append("select ID,ReportID,BidSectionID,Value,Remark from tb_BidReportConfig where BidSectionID=@BidSectionID and ReportID=@ReportID");
            using (var conn = dbHelper.OpenConnection())
            {
                return conn.Query<BidReportConfigVM>(SQL.ToString(), new { BidSectionID = bidReportConfigVM.BidSectionID, ReportID = bidReportConfigVM.ReportID }).FirstOrDefault();
            }
        }

        /// <summary>
        /// 根据标段Id获取报告配置数据
        /// </summary>
        /// <returns></returns>
        public List<BidReportConfigVM> GetBidReportConfigList(string bidSectionid)
        {
            var SQL = new StringBuilder();
            // The inner join with tb_bidreporttemplate adds each template's chapter type, name and
            // report type, so configuration rows whose ReportID has no template are left out.
            // Ordering is by template SortNum, then ReportID.
            SQL.Append("select a.ID,a.ReportID,a.BidSectionID,a.Value,a.Remark,b.ChapterType,b.ReportName,b.ReportType from tb_BidReportConfig a,tb_bidreporttemplate b where a.BidSectionID=@BidSectionID and a.ReportID=b.ReportID order by b.SortNum,a.ReportID");
            using (var conn = dbHelper.OpenConnection())
            {
                return conn.Query<BidReportConfigVM>(SQL.ToString(), new { BidSectionID = bidSectionid }).ToList();
            }
        }

        /// <summary>
        /// 批量删除报告配置数据
        /// </summary>
        /// <param name="listConfig"></param>
        /// <returns></returns>
        public bool MultiDeleteReportConfigVM(List<BidReportConfigVM> listConfig)
        {
            // Deletes by configuration ID within one transaction and commits only if the summed
            // deletes equal the list count. Example: in a list of two where one ID no longer
            // exists, 1 row is deleted, 1 != 2, and the other delete is rolled back too. A list
            // naming the same ID twice fails the same way. An empty list returns true.
            bool result = false;
            using (var conn = dbHelper.OpenConnection())
            {
                using (var trans = conn.BeginTransaction())
                {
                    int i = 0;
                    foreach (var item in listConfig)
                        i += conn.Execute("delete from tb_BidReportConfig where ID=@id", new { id = item.ID }, trans);

                    result = i == listConfig.Count();
                    if (result)
                        trans.Commit();
                    else
                        trans.Rollback();

                    conn.Close();
                }

                return result;

            }

        }

        /// <summary>
        /// 根据报告类型查询配置表(5-经进审批报告)
        /// </summary>
        /// <returns></returns>
        public List<BidReportConfigVM> GetBidReportConfigListByReportType(BidReportConfigVM vm)
        {
            // Filters one section's joined configuration rows by the template's ReportType, taking
            // BidSectionID and ReportType from vm. Only ReportName is added from the template.
            var SQL = new StringBuilder();
            SQL.Append("select a.ID,a.ReportID,a.BidSectionID,a.Value,a.Remark,b.ReportName from tb_BidReportConfig a,tb_bidreporttemplate b where BidSectionID=@BidSectionID and a.ReportID=b.ReportID and b.ReportType=@ReportType");
            using (var conn = dbHelper.OpenConnection())
            {
                return conn.Query<BidReportConfigVM>(SQL.ToString(), new { BidSectionID = vm.BidSectionID, ReportType = vm.ReportType }).ToList();
            }
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <returns></returns>
        public bool Delete(Guid id)
        {
            // Removes a section's report row; the Guid is turned into its string form to match
            // BidSectionID. Returns true when at least one row was deleted.
            var SQL = new StringBuilder();
            SQL.Append("delete from tb_BidReport where BidSectionID=@id");
            using (var conn = dbHelper.OpenConnection())
            {
                int returnValue = conn.Execute(SQL.ToString(), new { id = id.ToString() });
                return returnValue > 0 ? true : false;
            }
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        /// <returns></returns>
        public bool MultiDelete(string[] ids)
        {
            // Deletes report rows by section ID in one transaction and commits only when the
            // affected rows add up to the number of IDs. A missing or repeated ID, or a section
            // holding more than one row, makes the totals differ and rolls back every delete.
            bool result = false;
            using (var conn = dbHelper.OpenConnection())
            {
                using (var trans = conn.BeginTransaction())
                {
                    int i = 0;
                    foreach (string id in ids)
                        i += conn.Execute("delete from tb_BidReport where BidSectionID=@bid", new { bid = id }, trans);

                    result = i == ids.Count();
                    if (result)
                        trans.Commit();
                    else
                        trans.Rollback();

                    conn.Close();
                }

                return result;

            }
        }

        /// <summary>
        /// 根据Id得到实体类
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public BidReportModel GetModel(Guid id)
        {
            var SQL = new StringBuilder();
            // Reads the full report row for a section, binding the Guid directly as the parameter.
            // Returns null when no row matches.
            SQL.Append("select BidSectionID,WordFileID,WordFileName,PdfFileID,PdfFileName,Creator,CreateTime,AttPath,WordAttPath,PdfReportContent from tb_BidReport where BidSectionID=@id");
            using (var conn = dbHelper.OpenConnection())
            {
                return conn.Query<BidReportModel>(SQL.ToString(), new { id = id }).FirstOrDefault();
            }
        }

        /// <summary>
        /// 分页列表数据
        /// </summary>
        /// <returns></returns>
        public IEnumerable<BidReportVM> PageList(BidReportVM vm)
        {
            // Page index, page size and the caller's TotalNum go to the paging helper, together
            // with the table name and a fixed ascending BidSectionID order.
            var pageOption = new PPModel
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                TotalNum = vm.TotalNum,
                Order = " BidSectionID ASC",
                TableName = "tb_BidReport"
            };

            var list = dbHelper.PageList<BidReportVM>(pageOption);
            // Copies TotalNum back from pageOption, so the caller reads the count the paging
            // helper leaves there through the same vm it passed in.
            vm.TotalNum = pageOption.TotalNum;

            return list;
        }

        /// <summary>
        /// 获取已签到投标单位列表--集合，报告调用
        /// </summary>
        /// <param name="bidSectionId"></param>
        /// <returns></returns>
        public DataTable GetBidderCollection(string bidSectionId)
        {
            try
            {
                var SQL = new StringBuilder();
                // Lists only bidders with IsSign=1, earliest sign-in first, with SortNumber
                // breaking ties. The inner join drops records whose BidderID has no bidder row.
                SQL.Append(@"select b.Name from tb_bidderrecord a INNER JOIN tb_bidder b 
                                on a.BidderID = b.ID WHERE a.BidSectionID=@bidSectionId and a.IsSign=1  ORDER BY a.SignTime, a.SortNumber");

                using (var conn = dbHelper.OpenConnection())
                {
                    var bidderList = conn.Query<BidderModel>(SQL.ToString(), new { bidSectionId = bidSectionId }).ToList();
                    // Builds a one-column table headed 投标人 with one row per bidder name, in query
                    // order. With no signed bidders, the table still has the column but no rows.
                    DataTable dt = new DataTable();
                    dt.Columns.Add("投标人");
                    foreach (var item in bidderList)
                    {
                        DataRow dr = dt.NewRow();
                        dr["投标人"] = item.Name;
                        dt.Rows.Add(dr);
                    }
                    return dt;
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 转换当前实体类型集合为DataTable集合
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="modelList"></param>
        /// <returns></returns>
        public DataTable FillDataTable<T>(List<T> modelList)
        {
            // Returns null rather than an empty table for a null or empty list, so callers have to
            // check for null.
            if (modelList == null || modelList.Count == 0)
            {
                return null;
            }
            // The schema comes from T's public properties through CreateData. Each row then copies
            // every property value into the column of the same name.
            DataTable dt = CreateData<T>(modelList[0]);

            foreach (T model in modelList)
            {
                DataRow dataRow = dt.NewRow();
                foreach (var propertyInfo in typeof(T).GetProperties())
                {
                    dataRow[propertyInfo.Name] = propertyInfo.GetValue(model, null); // 设置DataTable的row
                }
                dt.Rows.Add(dataRow);
            }
            return dt;
        }

        /// <summary>
        /// 根据实体类得到表结构
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="model"></param>
        /// <returns></returns>
        private DataTable CreateData<T>(T model)
        {
            // Names the table after T and adds one column per public property, typed with the
            // property's own type.
            DataTable dataTable = new DataTable(typeof(T).Name);
            // 获取model的属性.
            foreach (var propertyInfo in typeof(T).GetProperties())
            {
                dataTable.Columns.Add(new DataColumn(propertyInfo.Name, propertyInfo.PropertyType));
            }
            return dataTable;
        }

        /// <summary>
        /// 开标记录单导出数据
        /// </summary>
        /// <param name="sectionId"></param>
        /// <returns></returns>
        public List<OpenListResultExport> GetOpenResultListExport(string sectionId)
        {
            return null;
        }

        /// <summary>
        /// 获取专家签到列表报表需要的数据
        /// </summary>
        /// <param name="sectionId"></param>
        /// <returns></returns>
        public DataTable GetExpertListReport(string sectionId)
        {
            try
            {
                var SQL = new StringBuilder();
                // Lists every expert recorded for the section, with no filter on sign-in and no
                // ORDER BY, so row order is whatever the database returns.
                SQL.Append(@"select b.Name, b.Company, b.Title from tb_experterrecord a INNER JOIN tb_experter b 
                                on a.ExperterID = b.ID WHERE a.BidSectionID=@bidSectionId;");
                using (var conn = dbHelper.OpenConnection())
                {
                    var list = conn.Query<ExperterModel>(SQL.ToString(), new { bidSectionId = sectionId }).ToList();
                    // Three columns hold each expert's name, company and title. An empty result
                    // gives a table with headers and no rows.
                    DataTable dt = new DataTable();
                    dt.Columns.Add("姓名");
                    dt.Columns.Add("单位");
                    dt.Columns.Add("职称（职务）");
                    foreach (var item in list)
                    {
                        DataRow dr = dt.NewRow();
                        dr["姓名"] = item.Name;
                        dr["单位"] = item.Company;
                        dr["职称（职务）"] = item.Title;
                        dt.Rows.Add(dr);
                    }
                    return dt;
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 获取评标结果
        /// </summary>
        /// <param name="sectionId"></param>
        /// <returns></returns>
        public List<EvalBidResultVM> GetBidResultList(string sectionId, int StageNum = 0)
        {
            return null;
        }

        /// <summary>
        /// 根据企业ID查询所有报告模板
        /// </summary>
        /// <param name="EnterpriseID"></param>
        /// <returns></returns>
        public List<BidReportTemplateVM> GetBidReportTemplateList(string EnterpriseID)
        {
            // A null or empty EnterpriseID falls back to a fixed enterprise ID, so callers without
            // one still get that enterprise's templates.
            if (string.IsNullOrEmpty(EnterpriseID))
                EnterpriseID = "2e858978-a7c0-4d99-a602-967a31fb4828";
            var SQL = new StringBuilder();
            // Returns only templates with IsUsing=1, ordered by SortNum and then ReportID, the
            // same order GetBidReportConfigList uses.
            SQL.Append("SELECT * from tb_bidreporttemplate WHERE EnterpriseID=@ID and IsUsing=1 ORDER BY SortNum,ReportID");
            using (var conn = dbHelper.OpenConnection())
            {
                return conn.Query<BidReportTemplateVM>(SQL.ToString(), new { ID = EnterpriseID }).ToList();
            }

        }

        #region 导出封面数据，用ADO.NET写，尽量不要与dapper混写
        /// <summary>
        /// 获取投标单位列表--集合，CA
        /// </summary>
        /// <param name="bidSectionId"></param>
        /// <returns></returns>
        public DataTable GetBidderCollection_ZC(string bidSectionId)
        {
            try
            {
                DataTable dt = new DataTable();
                // The column aliases become the DataTable headers directly. Every bidder of the
                // section is listed, signed ones first (IsSign DESC), then by SortNumber, and the
                // CASE turns IsSign into signed or unsigned text. The parameter uses the ? prefix,
                // which MySql.Data accepts alongside @.
                string sql = @"select a.SortNumber as 序号, b.Name as 投标人,CASE WHEN a.IsSign=1 THEN '已签到' else '未签到' end as '签到情况'  from tb_bidderrecord a INNER JOIN tb_bidder b 
    on a.BidderID = b.ID WHERE a.BidSectionID=?bidSectionId ORDER BY a.IsSign DESC, a.SortNumber;";

                MySqlParameter[] parameters = { 
                                                 new MySqlParameter("?bidSectionId", MySqlDbType.VarChar)
                                              };
                parameters[0].Value = bidSectionId;

                using (MySqlConnection conn = dbHelperADO.OpenConnection())
                {
                    dt = dbHelperADO.ExecuteDataTable(CommandType.Text, sql, parameters);
                    conn.Close();
                    return dt;
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 获取专家签到列表报表需要的数据(ADO.NET读取)
        /// </summary>
        /// <param name="bidSectionId"></param>
        /// <returns></returns>
        public DataTable GetExperterCollection_ZC(string bidSectionId)
        {
            try
            {
                DataTable dt = new DataTable();
                // Same expert query as GetExpertListReport, but the aliases set the 姓名, 单位 and
                // 职称（职务） headers in the SQL itself, so no rows are built by hand.
                string sql = @"SELECT b.Name as 姓名,b.Company as 单位,b.Title as 职称（职务） from tb_experterrecord a INNER JOIN tb_experter b
                                            on a.ExperterID = b.ID WHERE a.BidSectionID=?bidSectionId ; ";

                MySqlParameter[] parameters = { 
                                                 new MySqlParameter("?bidSectionId", MySqlDbType.VarChar)
                                              };
                parameters[0].Value = bidSectionId;

                using (MySqlConnection conn = dbHelperADO.OpenConnection())
                {
                    dt = dbHelperADO.ExecuteDataTable(CommandType.Text, sql, parameters);
                    conn.Close();
                    return dt;
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 获取评标结果
        /// </summary>
        /// <param name="bidSectionId"></param>
        /// <returns></returns>
        public DataTable GetBidResult_ZC(string bidSectionId)
        {
            try
            {
                // Pulls the raw per-bidder, per-step results from EvalBidDAL. A null result
                // becomes an empty list, so GetBidResultData still returns a table with only the
                // fixed columns. Any exception here is swallowed and null is returned, unlike the
                // other export methods, which rethrow.
                EvalBidDAL dal = new EvalBidDAL();
                List<EvalBidResultVM> list = dal.GetBidResultList(bidSectionId);
                if (list == null) list = new List<EvalBidResultVM>();
                return GetBidResultData(list);
            }

            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 组装投标人评标结论表
        /// </summary>
        /// <param name="lst"></param>
        /// <returns></returns>
        private DataTable GetBidResultData(List<EvalBidResultVM> lst)
        {
            try
            {
                #region 数据组装
                // Pivots the flat results into one row per bidder. The columns are 投标人, 投标报价, one
                // column per evaluation step, 总分 and 排名, and all are string-typed until the sort
                // below.
                DataTable dt = new DataTable();
                //节点数据
                List<string> slistStemID = new List<string>();
                List<string> slistBidderNameList = new List<string>();

                // Sorting by StepSortNum first puts the step columns in step order and makes
                // list[0] for a bidder that bidder's earliest step record.
                lst = lst.OrderBy(a => a.StepSortNum).ToList();
                foreach (var v in lst)
                {
                    // Records without a BidderID or BidderName are skipped here, so they add
                    // neither a step column nor a bidder row.
                    if (string.IsNullOrEmpty(v.BidderID) || string.IsNullOrEmpty(v.BidderName))
                        continue;


                    // Distinct step IDs and bidder IDs are kept in first-seen order, which fixes
                    // the column order and the row order before sorting.
                    if (!slistStemID.Contains(v.StepID))
                    {
                        slistStemID.Add(v.StepID);
                    }
                    if (!slistBidderNameList.Contains(v.BidderID))
                    {
                        slistBidderNameList.Add(v.BidderID);
                    }
                }
                dt.Columns.Clear();
                dt.Columns.Add("投标人");
                dt.Columns.Add("投标报价");

                //循环节点数据
                foreach (string item in slistStemID)
                {
                    // Each column is titled with the StepName of the step's first record. If two
                    // steps share a name, Add throws a duplicate-name exception, and the catch
                    // below turns the whole result into null.
                    DataColumn dc = new DataColumn();
                    List<EvalBidResultVM> TempEvalBidResultVMList = lst.Where(s => s.StepID == item).ToList();
                    if (TempEvalBidResultVMList.Count > 0)
                    {
                        dc.ColumnName = TempEvalBidResultVMList[0].StepName;
                        dt.Columns.Add(dc);
                    }

                }

                dt.Columns.Add("总分");
                dt.Columns.Add("排名");


                //循环表格的列  
                foreach (string item in slistBidderNameList)
                {
                    // Walks every column of the new row by index. The bidder's records are
                    // re-queried on each pass because list is overwritten inside the step branch.
                    DataRow dr = dt.NewRow();
                    ///列循环

                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        //获取一个投标人的数据   
                        List<EvalBidResultVM> list = lst.Where(s => s.BidderID == item).ToList();
                        //没有数据直接回退---节点数据为空
                        if (lst == null || lst.Count == 0)
                        {
                            break;
                        }
                        //投标人序列
                        if (i == 0)
                        {
                            // Column 0 is 投标人, filled with the name from the bidder's earliest
                            // step record.
                            dr["投标人"] = list[0].BidderName;
                        }
                        else
                        {
                            //排名列
                            if (dt.Columns[i].ColumnName == "排名")
                            {
                                // The ranking written here comes from the bidder's earliest record
                                // and is only provisional: the sort below recomputes 排名 from the
                                // totals.
                                dr[dt.Columns[i].ColumnName] = list[0].Ranking;
                            }
                            else
                            {


                                //每轮查询
                                list = lst.Where(b => b.BidderID == item && b.StepName == dt.Columns[i].ColumnName).ToList();
                                // Steps are matched by column title, so a record whose StepName
                                // equals the column fills it. 投标报价 and 总分 normally find no step
                                // record of that name.
                                if (list.Count > 0)
                                {
                                    // Steps with StepType 1 show pass/fail text and add nothing to
                                    // the total; other steps show the score and add it. Example: a
                                    // pass step, then scores 30 and 45.5, take 总分 from "0" to "30"
                                    // to "75.5".
                                    if (list[0].StepType == 1)
                                        dr[dt.Columns[i].ColumnName] = list[0].IsPassText;
                                    else
                                    {
                                        dr[dt.Columns[i].ColumnName] = list[0].Score;
                                        //避免 分数为空的情况发生
                                        dr["总分"] = dr["总分"].ToString() == "" ? "0" : dr["总分"].ToString();
                                        decimal score;
                                        // A score that does not parse as a decimal adds 0, so a
                                        // blank score leaves the running total unchanged.
                                        decimal.TryParse(Convert.ToString(list[0].Score), out score);
                                        dr["总分"] = Convert.ToDecimal(dr["总分"].ToString()) + score;
                                    }

                                    //投标报价
                                    if (dt.Columns.Contains("投标报价"))
                                        dr["投标报价"] = ConvertCollection.CutZore(list[0].BidAmount.ToString());
                                }
                            }
                            //避免 分数为空的情况发生
                            dr["总分"] = dr["总分"].ToString() == "" ? "0" : dr["总分"].ToString();
                        }
                    }
                    // Every collected bidder gets a row, even one with no step column filled.
                    dt.Rows.Add(dr);
                }


                #endregion


                #region 排序（取消前端排序）
                if (dt != null)
                {
                    DataView datav = dt.DefaultView;

                    // The clone copies the schema with no rows, and 总分 is retyped to double before
                    // the rows are imported, so the sort compares numbers. As strings, "9" would
                    // sort above "75.5".
                    DataTable tempdata = dt.Clone();
                    tempdata.Columns["总分"].DataType = typeof(double);
                    foreach (DataRow dr in dt.Rows)
                    {
                        tempdata.ImportRow(dr);
                    }
                    tempdata.DefaultView.Sort = "总分 DESC";
                    tempdata = tempdata.DefaultView.ToTable();
                    datav = tempdata.AsDataView();


                    // After the descending sort, the table is rebuilt from the view, so the rows
                    // run from highest total to lowest and 排名 is then rewritten.
                    dt = datav.ToTable();
                    // Dense ranking: the first row gets 1, a row whose total text equals the row
                    // above shares its rank, and any other row gets the rank above plus one.
                    // Totals 90, 90, 80 give ranks 1, 1, 2.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (i - 1 >= 0)
                        {
                            if (dt.Rows[i]["总分"].ToString() == dt.Rows[i - 1]["总分"].ToString())
                                dt.Rows[i]["排名"] = dt.Rows[i - 1]["排名"].ToString();
                            else
                                dt.Rows[i]["排名"] = Convert.ToInt32(dt.Rows[i - 1]["排名"]) + 1;
                        }
                        else
                        {
                            dt.Rows[i]["排名"] = i + 1;
                        }
                    }
                }
                #endregion
                return dt;
            }
            catch
            {
                // Any failure while building, such as a duplicate step column name, returns null
                // instead of a partial table.
                return null;
            }
        }
        #endregion 导出封面数据
        #endregion 查询及分页加载
        /// <summary>
        /// 删除数据（DeleteElectronicSignature）
        /// </summary>
        public bool DeleteElectronicSignature(ElectronicSignatureVM model)
        {
            // Binds @ID from the model's ID property through Dapper. Returns true when at least
            // one signature row was deleted.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("DELETE FROM tb_electronicsignature WHERE ID=@ID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }
    }
}
