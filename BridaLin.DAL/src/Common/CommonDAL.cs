/*
 * Reads and writes bid-evaluation data in a MySQL database. It covers id/name lookup lists, enum
 * text lookup, the server clock, running arbitrary SQL, and moving a whole bid section between
 * databases. GetSumData gathers one bid section and every related row into a SumDataDto.
 * CopySumDataToAPI writes such a DTO inside a single transaction: it inserts or updates the
 * section and project, then replays each list through a delete-then-insert statement that
 * GetInsertSql builds by reflection. Every method opens and disposes its own connection through
 * one of the two helper fields, so calls share no state beyond those helpers.
 */
using System.Collections.Generic; 
using BridaLin.IDAL; 
using System;
using System.Linq; 
using System.Text;

using System.Reflection;
using Dapper;
using BridaLin.Model;
using BridaLin.ViewModel;
using BridaLin.QueryDTO;
using System.Data;
using MySql.Data.MySqlClient;
using BridaLin.DB.Common.Utility;
using BridaLin.Log.Utility;
using BridaLin.DB.Utility;
/// <summary>
///  @desc公共Dal接口的实现
/// </summary>
namespace BridaLin.DAL.Common
{
    /// <summary>
    /// Implements ICommonDAL using two helper objects created once per instance. dbHelper supplies
    /// connections for the Dapper-based methods, and dbHelperADO is used only by GetBindingData to
    /// fill a DataTable.
    /// </summary>
    public class CommonDAL:ICommonDAL
    {
        //连接数据库的对象
        private readonly Maticsoft.DBUtility.DBHelper dbHelper = new Maticsoft.DBUtility.DBHelper();

		//dbHelperADO连接数据库的对象
		private readonly MySqlHelperADO dbHelperADO = new MySqlHelperADO();

        #region 基础数据
        /// <summary>
        ///  @desc获取绑定数据
        /// </summary>
        public DataTable GetBindingData(string tableName, string ValueMember, string DisplayMember, string condition = "")
        {
            // Any failure in building, connecting or querying is caught below, so callers see null
            // rather than an exception.
            try
            {
				DataTable dt = new DataTable();
				// The value column is aliased to ID and the display column to Name, so every
				// result has the same two-column shape whatever table is read. Table and column
				// names pass through ConvertCollection.Filter, but condition is appended as given
				// after "where 1=1", so it must be empty or begin with "and". For example, table
				// "t", columns "a" and "b", and condition " and c=1" give " select a as ID,b as
				// Name from t where 1=1  and c=1".
				string strSql = string.Format(" select {1} as ID,{2} as Name from {0} where 1=1 {3}", ConvertCollection.Filter(tableName), ConvertCollection.Filter(ValueMember), ConvertCollection.Filter(DisplayMember), condition);
				using (MySqlConnection conn=dbHelperADO.OpenConnection(DBType.MySql))
				 {
					// The query runs through the ADO helper's ExecuteDataTable with no parameters,
					// because all values are already formatted into strSql.
					dt = dbHelperADO.ExecuteDataTable(CommandType.Text, strSql, null);
					conn.Close();
					return dt;
				}
            }
            catch (Exception ex)
            {
                // Errors are only logged here, so a null return is the only sign of failure and
                // must be checked before the table is used.
                LogHelper.WriteException(ex);
                return null;
            }
        }

        /// <summary>
        /// 转成ComboBoxData类型，使用dapper
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="ValueMember"></param>
        /// <param name="DisplayMember"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        public List<ComboBoxData> GetCmbBindingData(string tableName, string ValueMember, string DisplayMember, string condition = "")
        {
            // Same query shape as GetBindingData, but the rows are mapped into typed objects
            // instead of a DataTable.
            try
            {
                // The ID and Name aliases are what let Dapper fill ComboBoxData, since Dapper
                // matches result columns to properties by name. condition is appended unfiltered
                // here too, after "where 1=1".
                string sql = string.Format(" select {1} as ID,{2} as Name from {0} where 1=1 {3}", ConvertCollection.Filter(tableName), ConvertCollection.Filter(ValueMember), ConvertCollection.Filter(DisplayMember), condition);
                using (var conn = dbHelper.OpenConnection(DBType.MySql))
                {
                    // ToList reads every row while the connection is still open inside the using
                    // block.
                    var result=conn.Query<ComboBoxData>(sql).ToList();
                    return result;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                // Returns null on any exception, which is distinct from an empty list when no rows
                // match.
                return null;
            }
        }
         /// <summary>
        /// 通过枚举id 返回枚举value
        /// </summary>
        /// <returns></returns>
        public string GetEnumValueByID(string id, string enumGroup)
        {
           
            // The group and value are sent as the named parameters @enumGroup and @ID, which the
            // anonymous object below supplies. Only the EnumExplainChinese column is read.
            string sql = string.Format(" SELECT EnumExplainChinese from tb_enum WHERE EnumGroup= @enumGroup and EnumValue=@ID ;", id, enumGroup);
            using (var conn = dbHelper.OpenConnection(DBType.MySql))
            {
                // ExecuteScalar takes the first column of the first row. The null-conditional
                // ToString turns "no matching row" into a null return instead of throwing.
                // Exceptions are not caught in this method and reach the caller.
                var result = conn.ExecuteScalar(sql, new { ID=id,enumGroup=enumGroup})?.ToString();
                return result;
            }

        }


        #endregion
        #region 生成标书
        /// <summary>
        /// Returns the database server's current time as a string, so the value comes from the
        /// database clock rather than the client machine.
        /// </summary>
        public string GetServerDate()
        {
            using (var conn = dbHelper.OpenConnection(DBType.MySql))
            {
                string sql = string.Empty;
                // The SQL function is chosen from dbHelper.dbType: sysdate() for MySQL and
                // getdate() for MSSQL.
                if (dbHelper.dbType == DBType.MySql)
                {
                    sql = string.Format("select sysdate()");
                }
                else if (dbHelper.dbType == DBType.MSSQL)
                {
                    sql = string.Format("select getdate()");
                }

                // The result is the text form of whatever object ExecuteScalar returns. Exceptions
                // from opening or querying are not caught here.
                var result = conn.ExecuteScalar(sql).ToString();
                return result;
            }
        }
        /// <summary>
        /// 执行sql语句
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public bool ExcuteSQL(string sql)
        {
            // Runs caller-supplied SQL in a transaction and reports success only when at least one
            // row was affected.
            try
            {
                using (var conn = dbHelper.OpenConnection(DBType.MySql))
                {
                    using (var trans = conn.BeginTransaction())
                    {
                        // count is the affected-row total reported by Execute for the whole
                        // statement text.
                        var count = conn.Execute(sql);
                        // A statement that affects no rows, such as an UPDATE matching nothing, is
                        // rolled back and returns false even though it ran without error.
                        if (count > 0)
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
            catch (Exception ex)
            {
                // On an exception the using block disposes the uncommitted transaction, which
                // rolls it back. The error is logged and false is returned.
                LogHelper.WriteException(ex);
                return false;
            }
        }
       
        #endregion
        #region  线下开标演示使用
        /// <summary>
        /// 将线上数据填充到线下数据库
        /// </summary>
        /// <param name="bidSectionID"></param>
        /// <returns></returns>
        public SumDataDto GetSumData(string bidSectionID)
        {
            // Starts with an empty DTO. Members are filled one query at a time, and any member not
            // reached before an early return keeps its default value.
            SumDataDto result = new SumDataDto();
            StringBuilder strSql = new StringBuilder();
            using (var conn = dbHelper.OpenConnection(DBType.MySql))
            {
                //一、BidSectionModel
                strSql.Clear();
                strSql.Append("select * from tb_BidSection  where BidSectionID=@id");
                // FirstOrDefault yields null when the section id is unknown, and the check below
                // then ends the method.
                result.bidsection = conn.Query<BidSectionVM>(strSql.ToString(),new { id= bidSectionID }).FirstOrDefault();
                if (result.bidsection ==null)
                {
                    // An unknown section returns a DTO with a null bidsection and every other
                    // member unset, so callers must check bidsection first.
                    return result;
                }
                //项目表
                strSql.Clear();
                strSql.Append("select * from tb_Project  where ProjectID=@id");
                // The project is found through the section's ProjectID, not through the id passed
                // in.
                result.project = conn.Query<ProjectVM>(strSql.ToString(), new { id = result.bidsection.ProjectID }).FirstOrDefault();
                //'list'      => [BidderModel],投标单位
                strSql.Clear();
                // Although written as a left join, the where clause filters on t2, so only bidders
                // with a record for this section are returned. A bidder with two records for the
                // same section appears twice.
                strSql.Append("select t1.* from tb_bidder t1 left join tb_bidderrecord t2 on t1.ID=t2.BidderID  where t2.BidSectionID=@id");
                result.lstBidder = conn.Query<BidderVM>(strSql.ToString(), new { id = bidSectionID }).ToList();
                //'list'      => [BidderRecordModel],投标单位关系表
                strSql.Clear();
                strSql.Append("select * from tb_bidderRecord  where  BidSectionID=@id");
                result.lstBidderRecord = conn.Query<BidderRecordVM>(strSql.ToString(), new { id = bidSectionID }).ToList();
                //'list'      => [ChapterModel],标段下章节文档目录
                strSql.Clear();
                strSql.Append("select * from tb_chapter  where  BidSectionID=@id");
                result.lstChapter = conn.Query<ChapterVM>(strSql.ToString(), new { id = bidSectionID }).ToList();
                //'item'      => [EvalMethodModel],标段下评标办法(开标0，第一阶段1，第二阶段2，定标3)
                strSql.Clear();
                strSql.Append("select * from tb_evalmethod  where  BidSectionID=@id and StageNum=0");
                // Only the evaluation method with StageNum 0 is loaded; the other stages in the
                // comment above are not read here.
                result.evalMethod = conn.Query<EvalMethodVM>(strSql.ToString(), new { id = bidSectionID }).FirstOrDefault();
                if (result.evalMethod == null)
                {
                    // Returning here leaves the bidder, record and chapter lists filled but every
                    // later list null, which CopySumDataToAPI cannot process.
                    return result;
                }
                //'list'      => [EvalBidResultModel],开标控标价
                strSql.Clear();
                strSql.Append("select * from tb_evalBidResult  where  BidSectionID=@id");
                result.lstEvalBidResult = conn.Query<EvalBidResultVM>(strSql.ToString(), new { id = bidSectionID }).ToList();
                //'list'      => [EvalConformItemModel],符合性评审
                strSql.Clear();
                strSql.Append("select * from tb_EvalConformItem   where  EvalMethodID=@id");
                // From here, several tables are keyed by the evaluation method's ID rather than
                // the section id, so they depend on the stage-0 method found above.
                result.lstEvalConformItem = conn.Query<EvalConformItemVM>(strSql.ToString(), new { id = result.evalMethod.ID }).ToList();
                //'list'      => [EvalNodeModel],标段下评标节点表
                strSql.Clear();
                strSql.Append("select * from tb_evalNode  where  BidSectionID=@id");
                result.lstEvalNode = conn.Query<EvalNodeVM>(strSql.ToString(), new { id = bidSectionID }).ToList();
                //'list'      => [EvalPriceConfigModel],评标价中的基准价
                strSql.Clear();
                strSql.Append("select * from tb_EvalPriceConfig  where  BidSectionID=@id");
                result.lstEvalPriceConfig = conn.Query<EvalPriceConfigVM>(strSql.ToString(), new { id = bidSectionID }).ToList();
                //'list'      => [EvalPriorityModel],排序配置
                strSql.Clear();
                strSql.Append("select * from tb_EvalPriority  where  EvalMethodID=@id");
                result.lstEvalPriority = conn.Query<EvalPriorityVM>(strSql.ToString(), new { id = result.evalMethod.ID }).ToList();
                //'list'      => [EvalStepModel],评标办法步骤
                strSql.Clear();
                strSql.Append("select * from tb_EvalStep  where  EvalMethodID=@id");
                result.lstEvalStep = conn.Query<EvalStepVM>(strSql.ToString(), new { id = result.evalMethod.ID }).ToList();
                //'list'      => [ExperterModel],标段下专家
                strSql.Clear();
                strSql.Append("select t1.* from tb_Experter t1 left join tb_ExperterRecord t2 on t1.ID=t2.ExperterID   where  t2.BidSectionID=@id");
                result.lstExperter = conn.Query<ExperterVM>(strSql.ToString(), new { id = bidSectionID }).ToList();
                //'list'      => [ExpertEvalNodeModel],专家评标节点表
                strSql.Clear();
                strSql.Append("select * from tb_ExpertEvalNode  where  BidSectionID=@id");
                result.lstExpertEvalNode = conn.Query<ExpertEvalNodeVM>(strSql.ToString(), new { id = bidSectionID }).ToList();
                //'list'      => [ExperterRecordModel],专家分组
                strSql.Clear();
                strSql.Append("select * from tb_ExperterRecord  where  BidSectionID=@id");
                result.lstExperterRecord = conn.Query<ExperterRecordVM>(strSql.ToString(), new { id = bidSectionID }).ToList();
                //'list'      => [FileChapterRecordModel],文件章节文档记录
                //'list'      => [ChapterModel],标段下章节文档目录

                strSql.Clear();
                strSql.Append("select * from tb_FileChapterRecord  where  SectionSourceID=@id");
                // File chapter records are matched on the section's SectionSourceID, not on
                // BidSectionID.
                result.lstFileChapterRecord = conn.Query<FileChapterRecordVM>(strSql.ToString(), new { id = result.bidsection.SectionSourceID }).ToList();
                //'list'      => [ManagerModel],管理员
                strSql.Clear();
                strSql.Append("select t1.* from tb_Manager t1 left join tb_managerRecord t2 on t1.ID=t2.ManagerID where  t2.ProjectID=@id");
                // Managers and their records are scoped to the project, so they cover every
                // section of that project, not just this one.
                result.lstManager = conn.Query<ManagerVM>(strSql.ToString(), new { id = result.bidsection.ProjectID }).ToList();
                //'list'      => [ManagerRecordModel],项目和管理员关联记录
                strSql.Clear();
                strSql.Append("select * from  tb_managerRecord  where  ProjectID=@id");
                result.lstManagerRecord = conn.Query<ManagerRecordVM>(strSql.ToString(), new { id = result.bidsection.ProjectID }).ToList();
                //'list'      => [MeetItemResultModel],对投标数据进行符合性评审结果
                strSql.Clear();
                // Conformity review results carry no method id, so they are found through their
                // evaluation step's StepID.
                strSql.Append("SELECT t1.* from tb_meetitemresult t1 inner join tb_evalstep t2 on t1.StepID=t2.StepID where t2.EvalMethodID=@id");
                result.lstMeetItemResult = conn.Query<MeetItemResultVM>(strSql.ToString(), new { id = result.evalMethod.ID }).ToList();
                //'list'      => [OpenListModel],标段下开标一览表
                strSql.Clear();
                strSql.Append("select * from tb_Openlist  where  BidSectionID=@id");
                result.lstOpenList = conn.Query<OpenListVM>(strSql.ToString(), new { id = bidSectionID }).ToList();
                //'list'      => [OpenListFieldModel],标段下开标一览表配置
                strSql.Clear();
                strSql.Append("select * from tb_OpenlistField  where  BidSectionID=@id");
                result.lstOpenListField = conn.Query<OpenListFieldVM>(strSql.ToString(), new { id = bidSectionID }).ToList();
                //'list'      => [OpenListResultModel],开标结果记录
                strSql.Clear();
                strSql.Append("select * from tb_OpenListresult  where  BidSectionID=@id");
                result.lstOpenListResult = conn.Query<OpenListResultVM>(strSql.ToString(), new { id = bidSectionID }).ToList();
                //'list'      => [SignatureRecordModel],开标，打分等电子签章记录
                strSql.Clear();
                strSql.Append("select * from tb_SignatureRecord  where  BidSectionID=@id");
                result.lstSignatureRecord = conn.Query<SignatureRecordVM>(strSql.ToString(), new { id = bidSectionID }).ToList();
                //'list'      => [StepResultModel],开评标第二阶段会议排序分组步骤记录
                //'list'      => [EvalStepModel],评标办法步骤
                //'list'      => [EvalPriorityModel],排序配置

                strSql.Clear();
                strSql.Append("select t1.* from tb_StepResult t1 left join tb_EvalStep t2 on t1.StepID=t2.StepID  where  t2.EvalMethodID=@id");
                // Step results are found through tb_EvalStep as well. Because the where clause
                // filters on t2, the left join behaves like an inner join.
                result.lstStepResult = conn.Query<StepResultVM>(strSql.ToString(), new { id = result.evalMethod.ID }).ToList();
                //'list'      => [SupervisionModel],标段下监督领导
                strSql.Clear();
                strSql.Append("select * from tb_Supervision  where  BidSectionID=@id");
                result.lstSupervision = conn.Query<SupervisionVM>(strSql.ToString(), new { id = bidSectionID }).ToList();
                //'list'      => [SystemNodeModel],标段下开评标节点表
                strSql.Clear();
                strSql.Append("select * from tb_SystemNode  where  BidSectionID=@id");
                result.lstSystemNode = conn.Query<SystemNodeVM>(strSql.ToString(), new { id = bidSectionID }).ToList();
                //'list'      => [TechnologyItemModel],打分项
                strSql.Clear();
                strSql.Append("select * from tb_TechnologyItem  where  EvalID=@id");
                // Scoring items are keyed by EvalID, matched against the stage-0 evaluation
                // method's ID.
                result.lstTechnologyItem = conn.Query<TechnologyItemVM>(strSql.ToString(), new { id = result.evalMethod.ID }).ToList();
                //'list'      => [TechnologyResultModel],专家打分结果过程表
                strSql.Clear();
                strSql.Append("SELECT t1.* from tb_TechnologyResult t1 inner join tb_evalstep t2 on t1.StepID=t2.StepID where t2.EvalMethodID=@id");
                // Expert scoring results are likewise tied to the method through their steps'
                // StepID.
                result.lstTechnologyResult = conn.Query<TechnologyResultVM>(strSql.ToString(), new { id = result.evalMethod.ID }).ToList();

                strSql.Clear();
                strSql.Append("select * from tb_SystemNode  where  BidSectionID=@id");
                result.lstSystemNode = conn.Query<SystemNodeVM>(strSql.ToString(), new { id = bidSectionID }).ToList();
                strSql.Clear();
                strSql.Append(@"select t1.* from tb_Login t1 
                                inner join tb_Experter t2 on t1.LoginId=t2.LoginId 
                                inner join tb_ExperterRecord t3 on t2.ID=t3.ExperterID
                                where  t3.BidSectionID=@id");
                // Login rows come through two inner joins, so only logins belonging to experts
                // assigned to this section are included.
                result.lstLogin = conn.Query<LoginVM>(strSql.ToString(), new { id = bidSectionID }).ToList();
                return result;

            }
        }
        /// <summary>
        /// 将线下数据填充到线上数据库
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool CopySumDataToAPI(SumDataDto dto)
        {
            // Opening the connection happens outside the try below, so a connection failure throws
            // to the caller instead of returning false.
            using (var conn = dbHelper.OpenConnection(DBType.MySql))
            {
                StringBuilder strSql = new StringBuilder();
                // Every write below shares this one transaction, so a failure anywhere undoes the
                // whole copy.
                using (var trans = conn.BeginTransaction())
                {
                    try
                    {
                        // result sums the affected-row counts from every Execute and decides the
                        // commit at the end.
                        int result = 0;//sql执行的结果
                        int sqlCount = 0;//总sql数量
                        //一、BidSectionModel
                        strSql.Clear();
                        strSql.Append("select * from tb_BidSection  where BidSectionID=@id");
                        // Checks whether the section already exists in the target database, which
                        // decides between INSERT and UPDATE. Reading dto.bidsection throws when it
                        // is null, and that lands in the catch.
                        var model = conn.Query<BidSectionVM>(strSql.ToString(), new { id = dto.bidsection.BidSectionID }, transaction: trans).FirstOrDefault();
                        if (model == null)
                        {
                            strSql.Clear();
                            strSql.Append(@"INSERT INTO tb_BidSection (EvalState,PreResult,BidSectionID,ProjectID,BidSectionNum,BidSectionName,ProjectType,BidRange,DepositAmount,SectionContent,WinnerBindder,SupervisionID,QuoteType,Unit,WinnerAmount,IsTwoStage,PackageOrder,OpenDate,OpenAddress,EvalDate,EvalAddress,OpenEvalState,IsHaveControlPrice,IsHideExperter,IsHideBid,IsNeedOpen,AuditType,Remark,ControlPrice,OpenPerson,EvalPerson,PreStatus,Creator,CreateTime,Updator,UpdateTime,SectionSourceID,YuLiuJin,ZanDingJia,IsOnline,BidTimeInterval,IsUseCA,ConnectMode) 
                                    VALUES (@EvalState,@PreResult,@BidSectionID,@ProjectID,@BidSectionNum,@BidSectionName,@ProjectType,@BidRange,@DepositAmount,@SectionContent,@WinnerBindder,@SupervisionID,@QuoteType,@Unit,@WinnerAmount,@IsTwoStage,@PackageOrder,@OpenDate,@OpenAddress,@EvalDate,@EvalAddress,@OpenEvalState,@IsHaveControlPrice,@IsHideExperter,@IsHideBid,@IsNeedOpen,@AuditType,@Remark,@ControlPrice,@OpenPerson,@EvalPerson,@PreStatus,@Creator,@CreateTime,@Updator,@UpdateTime,@SectionSourceID,@YuLiuJin,@ZanDingJia,@IsOnline,@BidTimeInterval,@IsUseCA,@ConnectMode)");
                            // Dapper binds each @name to the like-named property of
                            // dto.bidsection.
                            result += conn.Execute(strSql.ToString(), dto.bidsection, transaction: trans);
                        }
                        else
                        {
                            strSql.Clear();
                            // The update leaves Creator and CreateTime unchanged, so the existing
                            // row's creation data survives a repeated copy.
                            strSql.Append("  UPDATE tb_BidSection SET EvalState=@EvalState,PreResult=@PreResult,PreStatus=@PreStatus,FailReason=@FailReason,FinishReason=@FinishReason,BidSectionID=@BidSectionID,ProjectID=@ProjectID,BidSectionNum=@BidSectionNum,BidSectionName=@BidSectionName,ProjectType=@ProjectType,BidRange=@BidRange,DepositAmount=@DepositAmount,SectionContent=@SectionContent,WinnerBindder=@WinnerBindder,SupervisionID=@SupervisionID,QuoteType=@QuoteType,Unit=@Unit,WinnerAmount=@WinnerAmount,IsTwoStage=@IsTwoStage,PackageOrder=@PackageOrder,OpenDate=@OpenDate,OpenAddress=@OpenAddress,EvalDate=@EvalDate,EvalAddress=@EvalAddress,OpenEvalState=@OpenEvalState,IsHaveControlPrice=@IsHaveControlPrice,IsHideExperter=@IsHideExperter,IsHideBid=@IsHideBid,IsNeedOpen=@IsNeedOpen,AuditType=@AuditType,Remark=@Remark,ControlPrice=@ControlPrice,OpenPerson=@OpenPerson,EvalPerson=@EvalPerson,PreStatus=@PreStatus,Updator=@Updator,UpdateTime=@UpdateTime,SectionSourceID=@SectionSourceID,YuLiuJin=@YuLiuJin,ZanDingJia=@ZanDingJia,IsBiddingByLaw=@IsBiddingByLaw,IsNegotiation=@IsNegotiation,ConnectMode=@ConnectMode Where BidSectionID=@BidSectionID");
                            result += conn.Execute(strSql.ToString(), dto.bidsection, transaction: trans);
                        }
                        //项目表
                        strSql.Clear();
                        strSql.Append("select * from tb_Project  where ProjectID=@id");
                        // The project is handled in the same exists-then-insert-or-update way,
                        // keyed by ProjectID.
                        var p = conn.Query<ProjectVM>(strSql.ToString(), new { id = dto.project.ProjectID }, transaction: trans).FirstOrDefault();
                        if (p == null)
                        {

                            strSql.Clear();
                            strSql.Append("INSERT INTO tb_Project (ProjectID,EnterpriseID,ProjectNumber,ProjectName,ProjectManager,TenderID,AgencyID,OrganizationType,IsDivideNumber,State,Creator,CreateTime,Updator,UpdateTime,Remark,BusinessType,EvalType,Version,ProjectSourceID) VALUES (@ProjectID,@EnterpriseID,@ProjectNumber,@ProjectName,@ProjectManager,@TenderID,@AgencyID,@OrganizationType,@IsDivideNumber,@State,@Creator,@CreateTime,@Updator,@UpdateTime,@Remark,@BusinessType,@EvalType,@Version,@ProjectSourceID)");
                            result += conn.Execute(strSql.ToString(), dto.project, transaction: trans);
                        }
                        else
                        {
                            strSql.Clear();
                            // As with the section, Creator, CreateTime and ProjectSourceID are not
                            // overwritten on update.
                            strSql.Append("UPDATE tb_Project SET ProjectID=@ProjectID,EnterpriseID=@EnterpriseID,ProjectNumber=@ProjectNumber,ProjectName=@ProjectName,ProjectManager=@ProjectManager,TenderID=@TenderID,AgencyID=@AgencyID,OrganizationType=@OrganizationType,IsDivideNumber=@IsDivideNumber,State=@State,Updator=@Updator,UpdateTime=@UpdateTime,Remark=@Remark,BusinessType=@BusinessType,EvalType=@EvalType,Version=@Version Where ProjectID=@ProjectID");
                            result += conn.Execute(strSql.ToString(), dto.project, transaction: trans);
                        }
                        //'list'      => [BidderModel],投标单位
                        strSql = GetInsertSql(typeof(BidderModel));
                        // Each list below uses one delete-then-insert statement per row, keyed on
                        // the model type's first property. Copying the same data again therefore
                        // replaces rows instead of adding new ones. Each item is bound by property
                        // name, so it must expose every property of the model type. A null list
                        // throws at Count and rolls back everything.
                        sqlCount += dto.lstBidder.Count;
                        foreach (var item in dto.lstBidder)
                            result += conn.Execute(strSql.ToString(), item, transaction: trans);
                        //'list'      => [BidderRecordModel],投标单位关系表  
                        strSql = GetInsertSql(typeof(BidderRecordModel));
                        sqlCount += dto.lstBidderRecord.Count;
                        foreach (var item in dto.lstBidderRecord)
                            result += conn.Execute(strSql.ToString(), item, transaction: trans);
                        //'list'      => [ChapterModel],标段下章节文档目录
                        strSql = GetInsertSql(typeof(ChapterModel));
                        sqlCount += dto.lstChapter.Count;
                        foreach (var item in dto.lstChapter)
                            result += conn.Execute(strSql.ToString(), item, transaction: trans);
                        //'item'      => [EvalMethodModel],标段下评标办法(开标0，第一阶段1，第二阶段2，定标3)
                        strSql = GetInsertSql(typeof(EvalMethodModel));
                        // The evaluation method is a single object, not a list, so it adds exactly
                        // one statement.
                        sqlCount += 1;
                        // A DTO from a GetSumData call that stopped at a missing evaluation method
                        // has null lists from here on. The Count read just below then throws, and
                        // the catch rolls the whole copy back.
                        result += conn.Execute(strSql.ToString(), dto.evalMethod, transaction: trans);
                        //'list'      => [EvalBidResultModel],开标控标价
                        strSql = GetInsertSql(typeof(EvalBidResultModel));
                        sqlCount += dto.lstEvalBidResult.Count;
                        foreach (var item in dto.lstEvalBidResult)
                            result += conn.Execute(strSql.ToString(), item, transaction: trans);
                        //'list'      => [EvalConformItemModel],符合性评审
                        strSql = GetInsertSql(typeof(EvalConformItemModel));
                        sqlCount += dto.lstEvalConformItem.Count;
                        foreach (var item in dto.lstEvalConformItem)
                            result += conn.Execute(strSql.ToString(), item, transaction: trans);
                        //'list'      => [EvalNodeModel],标段下评标节点表
                        strSql = GetInsertSql(typeof(EvalNodeModel));
                        sqlCount += dto.lstEvalNode.Count;
                        foreach (var item in dto.lstEvalNode)
                            result += conn.Execute(strSql.ToString(), item, transaction: trans);
                        //'list'      => [EvalPriceConfigModel],评标价中的基准价
                        strSql = GetInsertSql(typeof(EvalPriceConfigModel));
                        sqlCount += dto.lstEvalPriceConfig.Count;
                        foreach (var item in dto.lstEvalPriceConfig)
                            result += conn.Execute(strSql.ToString(), item, transaction: trans);
                        //'list'      => [EvalPriorityModel],排序配置
                        strSql = GetInsertSql(typeof(EvalPriorityModel));
                        sqlCount += dto.lstEvalPriority.Count;
                        foreach (var item in dto.lstEvalPriority)
                            result += conn.Execute(strSql.ToString(), item, transaction: trans);
                        //'list'      => [EvalStepModel],评标办法步骤
                        strSql = GetInsertSql(typeof(EvalStepModel));
                        sqlCount += dto.lstEvalStep.Count;
                        foreach (var item in dto.lstEvalStep)
                            result += conn.Execute(strSql.ToString(), item, transaction: trans);
                        //'list'      => [ExperterModel],标段下专家
                        strSql = GetInsertSql(typeof(ExperterModel));
                        sqlCount += dto.lstExperter.Count;
                        foreach (var item in dto.lstExperter)
                            result += conn.Execute(strSql.ToString(), item, transaction: trans);
                        //'list'      => [ExpertEvalNodeModel],专家评标节点表
                        strSql = GetInsertSql(typeof(ExpertEvalNodeModel));
                        sqlCount += dto.lstExpertEvalNode.Count;
                        foreach (var item in dto.lstExpertEvalNode)
                            result += conn.Execute(strSql.ToString(), item, transaction: trans);
                        //'list'      => [ExperterRecordModel],专家分组
                        strSql = GetInsertSql(typeof(ExperterRecordModel));
                        sqlCount += dto.lstExperterRecord.Count;
                        foreach (var item in dto.lstExperterRecord)
                            result += conn.Execute(strSql.ToString(), item, transaction: trans);
                        
                        //'list'      => [FileChapterRecordModel],文件章节文档记录
                        strSql = GetInsertSql(typeof(FileChapterRecordModel));
                        // File chapter records are replaced by their first property, not by
                        // SectionSourceID, so rows in the target that are not in the DTO remain.
                        sqlCount += dto.lstFileChapterRecord.Count;
                        foreach (var item in dto.lstFileChapterRecord)
                            result += conn.Execute(strSql.ToString(), item, transaction: trans);
                        //'list'      => [ManagerModel],管理员
                        strSql = GetInsertSql(typeof(ManagerModel));
                        sqlCount += dto.lstManager.Count;
                        foreach (var item in dto.lstManager)
                            result += conn.Execute(strSql.ToString(), item, transaction: trans);
                        //'list'      => [ManagerRecordModel],项目和管理员关联记录
                        strSql = GetInsertSql(typeof(ManagerRecordModel));
                        sqlCount += dto.lstManagerRecord.Count;
                        foreach (var item in dto.lstManagerRecord)
                            result += conn.Execute(strSql.ToString(), item, transaction: trans);
                        //'list'      => [MeetItemResultModel],对投标数据进行符合性评审结果
                        strSql = GetInsertSql(typeof(MeetItemResultModel));
                        sqlCount += dto.lstMeetItemResult.Count;
                        foreach (var item in dto.lstMeetItemResult)
                            result += conn.Execute(strSql.ToString(), item, transaction: trans);
                        //'list'      => [OpenListModel],标段下开标一览表
                        strSql = GetInsertSql(typeof(OpenListModel));
                        sqlCount += dto.lstOpenList.Count;
                        foreach (var item in dto.lstOpenList)
                            result += conn.Execute(strSql.ToString(), item, transaction: trans);
                        //'list'      => [OpenListFieldModel],标段下开标一览表配置
                        strSql = GetInsertSql(typeof(OpenListFieldModel));
                        sqlCount += dto.lstOpenListField.Count;
                        foreach (var item in dto.lstOpenListField)
                            result += conn.Execute(strSql.ToString(), item, transaction: trans);
                        //'list'      => [OpenListResultModel],开标结果记录
                        strSql = GetInsertSql(typeof(OpenListResultModel));
                        sqlCount += dto.lstOpenListResult.Count;
                        foreach (var item in dto.lstOpenListResult)
                            result += conn.Execute(strSql.ToString(), item, transaction: trans);
                        //'list'      => [SignatureRecordModel],开标，打分等电子签章记录
                        strSql = GetInsertSql(typeof(SignatureRecordModel));
                        sqlCount += dto.lstSignatureRecord.Count;
                        foreach (var item in dto.lstSignatureRecord)
                            result += conn.Execute(strSql.ToString(), item, transaction: trans);
                        //'list'      => [StepResultModel],开评标第二阶段会议排序分组步骤记录
                        strSql = GetInsertSql(typeof(StepResultModel));
                        sqlCount += dto.lstStepResult.Count;
                        foreach (var item in dto.lstStepResult)
                            result += conn.Execute(strSql.ToString(), item, transaction: trans);
                        //'list'      => [SupervisionModel],标段下监督领导
                        strSql = GetInsertSql(typeof(SupervisionModel));
                        sqlCount += dto.lstSupervision.Count;
                        foreach (var item in dto.lstSupervision)
                            result += conn.Execute(strSql.ToString(), item, transaction: trans);
                        //'list'      => [SystemNodeModel],标段下开评标节点表
                        strSql = GetInsertSql(typeof(SystemNodeModel));
                        sqlCount += dto.lstSystemNode.Count;
                        foreach (var item in dto.lstSystemNode)
                            result += conn.Execute(strSql.ToString(), item, transaction: trans);
                        //'list'      => [TechnologyItemModel],打分项
                        strSql = GetInsertSql(typeof(TechnologyItemModel));
                        sqlCount += dto.lstTechnologyItem.Count;
                        foreach (var item in dto.lstTechnologyItem)
                            result += conn.Execute(strSql.ToString(), item, transaction: trans);
                        //'list'      => [TechnologyResultModel],专家打分结果过程表
                        strSql = GetInsertSql(typeof(TechnologyResultModel));
                        sqlCount += dto.lstTechnologyResult.Count;
                        foreach (var item in dto.lstTechnologyResult)
                            result += conn.Execute(strSql.ToString(), item, transaction: trans);
                        //'list'      => [LoginModel],登录账号
                        strSql = GetInsertSql(typeof(LoginModel));
                        sqlCount += dto.lstLogin.Count;
                        foreach (var item in dto.lstLogin)
                            result += conn.Execute(strSql.ToString(), item, transaction: trans);
                        // The transaction commits when any statement affected at least one row. A
                        // run where every statement affected zero rows is rolled back and returns
                        // false.
                        if (result >0)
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
                    catch (Exception ex)
                    {
                        // Any exception after the transaction starts rolls back every write made
                        // so far, then logs the error and returns false.
                        trans.Rollback();
                        LogHelper.WriteException(ex);
                        return false;
                    }
                }
            }

        }
        /// <summary>
        /// 通过反射 获取T类型的插入sql
        /// </summary>
        /// <param name="T">dto下的类</param>
        /// <returns>先删除再插入的sql</returns>
        public StringBuilder GetInsertSql(Type T)
        {
            // Builds one command text with two statements: a delete by the first property, then an
            // insert of all properties. For a type FooModel with properties ID and Name, it yields
            // "delete from tb_Foo where ID=@ID;Insert Into tb_Foo(ID,Name) Values(@ID,@Name)".
            StringBuilder sb = new StringBuilder();
            //得到model中的所有属性集合 
            PropertyInfo[] properties = T.GetProperties();
            //表名
            string tableName = "tb_"+ T.Name.Replace("Model","");
            // The table name is "tb_" plus the type name with every "Model" removed. The delete
            // key is whichever property reflection lists first, so that property must be the row's
            // key column. A type with no public properties throws here.
            sb.Append("delete from "+ tableName+ " where " + properties[0].Name +"=@"+ properties[0].Name + ";");
            sb.Append("Insert Into " + tableName + "(");
            foreach (var p in properties)
            {
                // Column names are the property names as written, so each must match a column of
                // the table.
                sb.Append(p.Name + ",");
            }
            // Removes the trailing comma left by the loop.
            sb = sb.Remove(sb.Length - 1, 1);
            sb.Append(") Values(");
            // The parameter list walks the same properties array in the same order, so each @name
            // lines up with its column.
            foreach (var p in properties)
            {
                sb.Append("@" + p.Name + ",");
            }
            // Removes the trailing comma from the parameter list before the closing parenthesis.
            sb = sb.Remove(sb.Length - 1, 1);
            sb.Append(")");
            return sb;
        }
        #endregion
        /// <summary>
        /// 获取数据（GetAreaList）
        /// </summary>
        public List<AreaModel> GetAreaList(AreaModel model)
        {
            // The SQL has no @ placeholders, so model's property values do not narrow the result,
            // and every row of tb_Area is returned.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_Area");
            // This is the only method that uses the parameterless OpenConnection overload.
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // ToList reads all rows before the using block closes the connection. Exceptions
                // are not caught here.
                return conn.Query<AreaModel>(strSql.ToString(), model).ToList();
            }
        }
    }
}
