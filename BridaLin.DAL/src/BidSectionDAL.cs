/*
 * Reads and writes tb_BidSection rows keyed by BidSectionID, and gathers related rows from other
 * tables for one or more sections. The basic methods bind Dapper statements from a model or an
 * anonymous object, open one connection per call from the dbHelper field, and return a bool from
 * the affected-row count. GetSumData runs several dependent queries on one connection, each using
 * an ID found by the previous one. The list methods take a set of section IDs and return the
 * matching rows of one related table each. The narrow Update methods change one or two columns of
 * a section and leave the rest alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BridaLin.IDAL;
using BridaLin.Model;
using Maticsoft.DBUtility;
using Dapper;
using BridaLin.ViewModel;
using System.Data;
using BridaLin.QueryDTO;

namespace BridaLin.DAL
{
    /// <summary>
    /// 数据访问类:BidSectionModel
    /// </summary>
    public class BidSectionDAL : IBidSectionDAL
    {
        /// <summary>
        /// Shared by every method. Connections come from it per call and are disposed at the end of
        /// each using block.
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Insert(BidSectionModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // Columns not listed here, such as FailReason, FinishReason or EvalBidEndTime, take
            // whatever the table supplies on insert. Every @name listed must exist as a property
            // on BidSectionModel.
            strSql.Append(@"INSERT INTO tb_BidSection (EvalState,PreResult,BidSectionID,ProjectID,BidSectionNum,BidSectionName,ProjectType,BidRange,DepositAmount,SectionContent,WinnerBindder,SupervisionID,QuoteType,Unit,WinnerAmount,IsTwoStage,PackageOrder,OpenDate,OpenAddress,EvalDate,EvalAddress,OpenEvalState,IsHaveControlPrice,IsHideExperter,IsHideBid,IsNeedOpen,AuditType,Remark,ControlPrice,OpenPerson,EvalPerson,PreStatus,Creator,CreateTime,Updator,UpdateTime,SectionSourceID,YuLiuJin,ZanDingJia,IsOnline,BidTimeInterval,IsUseCA,ConnectMode,IsFreeEvalBid, IsPublishAllBidderList) 
                        VALUES (@EvalState,@PreResult,@BidSectionID,@ProjectID,@BidSectionNum,@BidSectionName,@ProjectType,@BidRange,@DepositAmount,@SectionContent,@WinnerBindder,@SupervisionID,@QuoteType,@Unit,@WinnerAmount,@IsTwoStage,@PackageOrder,@OpenDate,@OpenAddress,@EvalDate,@EvalAddress,@OpenEvalState,@IsHaveControlPrice,@IsHideExperter,@IsHideBid,@IsNeedOpen,@AuditType,@Remark,@ControlPrice,@OpenPerson,@EvalPerson,@PreStatus,@Creator,@CreateTime,@Updator,@UpdateTime,@SectionSourceID,@YuLiuJin,@ZanDingJia,@IsOnline,@BidTimeInterval,@IsUseCA,@ConnectMode,@IsFreeEvalBid, @IsPublishAllBidderList)");

            using (IDbConnection conn = dbHelper.OpenConnection(DBConnEnum.Read))
            {
                int row = conn.Execute(strSql.ToString(), model);
                return row > 0 ? true : false;
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(BidSectionModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // Replaces the listed columns from model in one statement. Creator, CreateTime,
            // IsOnline, BidTimeInterval and IsUseCA are not in the SET list, so they keep their
            // inserted values. The other columns are replaced even when the model leaves them
            // empty, so callers usually start from a row read by GetModel.
            strSql.Append("UPDATE tb_BidSection SET EvalState=@EvalState,PreResult=@PreResult,PreStatus=@PreStatus,FailReason=@FailReason,FinishReason=@FinishReason,BidSectionID=@BidSectionID,ProjectID=@ProjectID,BidSectionNum=@BidSectionNum,BidSectionName=@BidSectionName,ProjectType=@ProjectType,BidRange=@BidRange,DepositAmount=@DepositAmount,SectionContent=@SectionContent,WinnerBindder=@WinnerBindder,SupervisionID=@SupervisionID,QuoteType=@QuoteType,Unit=@Unit,WinnerAmount=@WinnerAmount,IsTwoStage=@IsTwoStage,PackageOrder=@PackageOrder,OpenDate=@OpenDate,OpenAddress=@OpenAddress,EvalDate=@EvalDate,EvalAddress=@EvalAddress,OpenEvalState=@OpenEvalState,IsHaveControlPrice=@IsHaveControlPrice,IsHideExperter=@IsHideExperter,IsHideBid=@IsHideBid,IsNeedOpen=@IsNeedOpen,AuditType=@AuditType,Remark=@Remark,ControlPrice=@ControlPrice,OpenPerson=@OpenPerson,EvalPerson=@EvalPerson,Updator=@Updator,UpdateTime=@UpdateTime,SectionSourceID=@SectionSourceID,YuLiuJin=@YuLiuJin,ZanDingJia=@ZanDingJia,IsBiddingByLaw=@IsBiddingByLaw,IsNegotiation=@IsNegotiation,ConnectMode=@ConnectMode,FileTransferInfo=@FileTransferInfo,IsFreeEvalBid=@IsFreeEvalBid, IsPublishAllBidderList=@IsPublishAllBidderList Where BidSectionID=@BidSectionID");

            using (IDbConnection conn = dbHelper.OpenConnection(DBConnEnum.Read))
            {
                int row = conn.Execute(strSql.ToString(), model);
                return row > 0 ? true : false;
            }
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(Guid id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from tb_BidSection where BidSectionID=@id");

            using (IDbConnection conn = dbHelper.OpenConnection(DBConnEnum.Read))
            {
                // The id is bound as its string form.
                int row = conn.Execute(strSql.ToString(), new { id = id.ToString() });
                return row > 0 ? true : false;
            }
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool MultiDelete(string[] ids)
        {
            bool result = false;
            string sql = "delete from tb_BidSection where BidSectionID=@id";
            using (IDbConnection conn = dbHelper.OpenConnection(DBConnEnum.Read))
            {
                // Commits only when the deletes together remove as many rows as there are ids. For
                // ids {a, b, c} with b absent, the total is 2 rather than 3, so the whole batch
                // rolls back and false is returned. An empty array totals 0 and commits.
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    int row = 0;
                    foreach (var item in ids)
                    {
                        row += conn.Execute(sql, new { id = item }, trans);
                    }
                    result = row == ids.Length ? true : false;
                    if (result)
                    {
                        trans.Commit();
                    }
                    else
                    {
                        trans.Rollback();
                    }
                    conn.Close();
                }

                return result;
            }
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BidSectionModel GetModel(Guid id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from tb_BidSection  where BidSectionID=@id");

            using (IDbConnection conn = dbHelper.OpenConnection(DBConnEnum.Read))
            {
                // select * maps every column that has a matching property. Returns null if no
                // section has that ID.
                return conn.Query<BidSectionModel>(strSql.ToString(), new { id = id}).FirstOrDefault();
            }
        }


        /// <summary>
        /// 分页（加入TotalNum和PageCount）
        /// </summary>
        public IEnumerable<BidSectionModel> PageList(BidSectionVM vm, ref int total)
        {
            // Page index and size come from vm, and rows are ordered by BidSectionID. total is a
            // ref argument, so any count DBHelper.PageList assigns reaches the caller.
            PPModel pp = new PPModel();
            pp.PageIndex = vm.PageIndex;
            pp.PageSize = vm.PageSize;
            pp.Order = " BidSectionID ASC";
            pp.TableName = "tb_BidSection";
            return dbHelper.PageList<BidSectionModel>(pp, ref total);
        }

        /// <summary>
        /// 分页（加入TotalNum和PageCount）
        /// </summary>
        public IEnumerable<BidSectionVM> PageList(BidSectionVM vm)
        {
            PPModel pp = new PPModel();
            pp.PageIndex = vm.PageIndex;
            pp.PageSize = vm.PageSize;
            // The incoming TotalNum is seeded into pp. The value pp holds after DBHelper.PageList
            // is copied back to vm.
            pp.TotalNum = vm.TotalNum;
            pp.Order = " BidSectionID ASC";
            pp.TableName = "tb_BidSection";
            var list = dbHelper.PageList<BidSectionVM>(pp);
            vm.TotalNum = pp.TotalNum;
            return list;
        }

        /// <summary>
        /// 根据专家ID和bidsectionid得到相对应的信息
        /// </summary>
        public DataDto GetSumData(string expertID,string bidSectionID)
        {
            // Any part of data that the code below does not reach keeps the value DataDto's
            // constructor gives it.
            DataDto data = new DataDto();
            StringBuilder sqlBidSection = new StringBuilder();
            sqlBidSection.Append("select * from tb_BidSection  where BidSectionID=@id");
            StringBuilder SqlProject = new StringBuilder();
            SqlProject.Append("select ProjectID,EnterpriseID,ProjectNumber,ProjectName,ProjectManager,TenderID,AgencyID,OrganizationType,IsDivideNumber,State,Creator,CreateTime,Updator,UpdateTime,Remark,BusinessType,EvalType,Version,ProjectSourceID,TendWaysName,ProjectProperty from tb_Project  where ProjectID=@id");
            StringBuilder SqlExpertRecord = new StringBuilder();
            SqlExpertRecord.Append("select IsSubmit,EvalState, ID,ExperterID,BidSectionID,IsSign,IsLeader,IsCustomer,EvaluationDate,Creator,CreateTime,Updator,UpdateTime,EvalNodeStepID,IsSignture,RecommendID from tb_ExperterRecord  where ExperterID=@ExperterID and BidSectionID=@BidSectionID");
            StringBuilder SqlBidder = new StringBuilder();
            SqlBidder.Append("select t1.* from tb_Bidder t1 inner join tb_bidderrecord t2 on t1.ID=t2.BidderID  WHERE t2.BidSectionID=@bidsection and t2.isSign=1 order by t2.SortNumber ");
            // All lookups share this connection. Each later query depends on an ID taken from the
            // section or project already loaded.
            using (IDbConnection conn = dbHelper.OpenConnection(DBConnEnum.Read))
            {
                data.CurrentBidSection = conn.Query<BidSectionVM>(sqlBidSection.ToString(), new { id = bidSectionID }).FirstOrDefault();
                // When the section does not exist, the method returns here with CurrentBidSection
                // null and nothing else loaded. Callers must check that property before using the
                // others.
                if (data.CurrentBidSection == null)
                {
                    return data;
                }
                // The project is found through the section's ProjectID, not through a parameter of
                // this method.
                data.CurrentProject = conn.Query<ProjectVM>(SqlProject.ToString(), new { id = data.CurrentBidSection.ProjectID }).FirstOrDefault();
                // A null or empty expertID skips the expert-record query and leaves
                // CurrentExpertRecord unset. Otherwise the first record for that expert and
                // section, if any, is used.
                if (!string.IsNullOrEmpty(expertID))
                {
                    data.CurrentExpertRecord = conn.Query<ExperterRecordVM>(SqlExpertRecord.ToString(), new { ExperterID = expertID, BidSectionID = bidSectionID }).FirstOrDefault();
                }
                // Every section of the same project, including the current one, is attached to the
                // loaded project so callers can list sibling sections.
                if (data.CurrentProject != null)
                {
                    StringBuilder SqlBidSectionList = new StringBuilder();
                    SqlBidSectionList.Append("select * from tb_BidSection where ProjectID = @ID ");
                    data.CurrentProject.BidSectionList = conn.Query<BidSectionVM>(SqlBidSectionList.ToString(), new { ID = data.CurrentProject.ProjectID }).ToList();
                }
                if (data.CurrentBidSection != null)
                {
                    StringBuilder sqlRcd = new StringBuilder();
                    sqlRcd.Append(@"select * from tb_filechapterrecord 
                            where SectionSourceID=@id");
                    // Chapter records are matched by the section's SectionSourceID, so sections
                    // that share a source get the same list.
                    data.LstChapterReocrd = conn.Query<FileChapterRecordVM>(sqlRcd.ToString(), new { ID = data.CurrentBidSection.SectionSourceID }).ToList();
                }
                // Only bidders whose tb_bidderrecord row for this section has isSign=1 are
                // returned, in SortNumber order of those records.
                data.LstBidder = conn.Query<BidderVM>(SqlBidder.ToString(), new { bidsection = bidSectionID }).ToList();
                }
            return data;
        }
        /// <summary>
        /// 获取数据（GetBidSectionID）
        /// </summary>
        public BidSectionModel GetBidSectionID(string sectionSourceID, int auditType)
        {
            StringBuilder strSql = new StringBuilder();
            // LIMIT 1 keeps a single row when several sections share a source and audit type. With
            // no ORDER BY, the database decides which row that is. Returns null when none match.
            strSql.Append("SELECT * FROM tb_bidsection WHERE SectionSourceID=@sectionSourceID AND AuditType=@auditType LIMIT 1");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<BidSectionModel>(strSql.ToString(), new { sectionSourceID, auditType }).FirstOrDefault();
            }
        }

        /// <summary>
        /// 获取数据（GetClarifyAttList）
        /// </summary>
        public List<ClarifyVM> GetClarifyAttList(List<Guid> bidList)
        {
            StringBuilder strSql = new StringBuilder();
            // Dapper expands the list after IN into one parameter per Guid, so rows for any of the
            // given sections are returned.
            strSql.Append("SELECT * FROM tb_Clarify WHERE BidSectionID IN @bidList");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<ClarifyVM>(strSql.ToString(), new { bidList }).ToList();
            }
        }

        /// <summary>
        /// 获取数据（GetClarifyAttQuoteList）
        /// </summary>
        public List<ClarifyVM> GetClarifyAttQuoteList(List<Guid> bidList)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_Clarify WHERE BidSectionID IN @bidList");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<ClarifyVM>(strSql.ToString(), new { bidList }).ToList();
            }
        }

        /// <summary>
        /// 获取数据（GetElectronicSignatureList）
        /// </summary>
        public List<ElectronicSignatureVM> GetElectronicSignatureList(List<Guid> bidList)
        {
            StringBuilder strSql = new StringBuilder();
            // Same IN-list expansion, applied to tb_electronicsignature by its BidSectionID
            // column.
            strSql.Append("SELECT * FROM tb_electronicsignature WHERE BidSectionID IN @bidList");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<ElectronicSignatureVM>(strSql.ToString(), new { bidList }).ToList();
            }
        }

        /// <summary>
        /// 获取数据（GetEvalCompleteBidSectionList）
        /// </summary>
        public List<BidSectionVM> GetEvalCompleteBidSectionList(string projectID)
        {
            StringBuilder strSql = new StringBuilder();
            // Rows come back in the order the database returns them, since there is no ORDER BY.
            strSql.Append("SELECT * FROM tb_bidsection WHERE ProjectID=@projectID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<BidSectionVM>(strSql.ToString(), new { projectID }).ToList();
            }
        }

        /// <summary>
        /// 获取数据（GetEvalNodeList）
        /// </summary>
        public List<EvalNodeVM> GetEvalNodeList(List<Guid> bidList)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns every evaluation node of all listed sections in one flat list; callers group
            // by BidSectionID if they need it.
            strSql.Append("SELECT * FROM tb_evalnode WHERE BidSectionID IN @bidList");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<EvalNodeVM>(strSql.ToString(), new { bidList }).ToList();
            }
        }

        /// <summary>
        /// 获取数据（GetExperterList）
        /// </summary>
        public List<ExperterVM> GetExperterList(List<Guid> bidList)
        {
            StringBuilder strSql = new StringBuilder();
            // tb_Experter is filtered by its own BidSectionID column, with the Guid list expanded
            // by Dapper into the IN clause.
            strSql.Append("SELECT * FROM tb_Experter WHERE BidSectionID IN @bidList");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<ExperterVM>(strSql.ToString(), new { bidList }).ToList();
            }
        }

        /// <summary>
        /// 获取数据（GetOpenListResultList）
        /// </summary>
        public List<OpenListResultExport> GetOpenListResultList(List<Guid> bidList)
        {
            StringBuilder strSql = new StringBuilder();
            // Maps straight onto OpenListResultExport, so that type's property names must match
            // the columns of tb_OpenListResult.
            strSql.Append("SELECT * FROM tb_OpenListResult WHERE BidSectionID IN @bidList");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<OpenListResultExport>(strSql.ToString(), new { bidList }).ToList();
            }
        }

        /// <summary>
        /// 获取数据（GetSameGroupSectionList）
        /// </summary>
        public List<BidSectionVM> GetSameGroupSectionList(BidSectionVM model)
        {
            StringBuilder strSql = new StringBuilder();
            // Each condition switches off when its parameter is null, so null properties on model
            // act as wildcards. With only ProjectID set, every section of that project is
            // returned; with all four null, every row of tb_bidsection is returned. Dapper binds
            // only the four properties the SQL references.
            strSql.Append("SELECT * FROM tb_bidsection WHERE (@BidSectionID IS NULL OR BidSectionID=@BidSectionID) AND (@ProjectID IS NULL OR ProjectID=@ProjectID) AND (@SupervisionID IS NULL OR SupervisionID=@SupervisionID) AND (@SectionSourceID IS NULL OR SectionSourceID=@SectionSourceID)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<BidSectionVM>(strSql.ToString(), model).ToList();
            }
        }

        /// <summary>
        /// 获取数据（GetSupervisionList）
        /// </summary>
        public List<SupervisionVM> GetSupervisionList(List<Guid> bidList)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_supervision WHERE BidSectionID IN @bidList");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<SupervisionVM>(strSql.ToString(), new { bidList }).ToList();
            }
        }

        /// <summary>
        /// 保存数据（SaveAvaiable）
        /// </summary>
        public Dictionary<bool, string> SaveAvaiable(EvalStepModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // Column names are quoted with backticks, and each is bound to the same-named property
            // of EvalStepModel. The model must therefore carry StepID and the audit fields itself.
            strSql.Append("INSERT INTO tb_EvalStep (`EvalMethodType`,`AllowInputScore`,`AllowIncluded`,`KRValueConfig`,`IsNegotiation`,`CommitteeType`,`IsHiddenStep`,`FileCanReadName`,`FileCanReadStageNum`,`IsOnlineMultipleOffer`,`MaxRank`,`IsEvalBusiness`,`StepID`,`EvalMethodID`,`StepName`,`StepType`,`MeetType`,`MeetSumType`,`StatisticsType`,`Score`,`Weight`,`SortNumber`,`FieldID`,`HaveBond`,`Remark`,`Creator`,`CreateTime`,`Updator`,`UpdateTime`) VALUES (@EvalMethodType,@AllowInputScore,@AllowIncluded,@KRValueConfig,@IsNegotiation,@CommitteeType,@IsHiddenStep,@FileCanReadName,@FileCanReadStageNum,@IsOnlineMultipleOffer,@MaxRank,@IsEvalBusiness,@StepID,@EvalMethodID,@StepName,@StepType,@MeetType,@MeetSumType,@StatisticsType,@Score,@Weight,@SortNumber,@FieldID,@HaveBond,@Remark,@Creator,@CreateTime,@Updator,@UpdateTime)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return default(Dictionary<bool, string>);
            }
        }

        /// <summary>
        /// 更新数据（UpdateEvalBidEndTime）
        /// </summary>
        public bool UpdateEvalBidEndTime(BidSectionModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // Writes only EvalBidEndTime and leaves every other column of the section as it is,
            // unlike Update. Returns true when a row with that BidSectionID was affected.
            strSql.Append("UPDATE tb_bidsection SET `EvalBidEndTime`=@EvalBidEndTime WHERE `BidSectionID`=@BidSectionID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 更新数据（UpdateExpertRecordStatus）
        /// </summary>
        public bool UpdateExpertRecordStatus(BidSectionModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // Same single-column pattern as UpdateEvalBidEndTime, applied to ExpertRecordStatus.
            strSql.Append("UPDATE tb_bidsection SET `ExpertRecordStatus`=@ExpertRecordStatus WHERE `BidSectionID`=@BidSectionID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 更新数据（UpdateIsSummaryAllResults）
        /// </summary>
        public bool UpdateIsSummaryAllResults(BidSectionModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // Same single-column pattern, applied to IsSummaryAllResults.
            strSql.Append("UPDATE tb_bidsection SET `IsSummaryAllResults`=@IsSummaryAllResults WHERE `BidSectionID`=@BidSectionID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 更新数据（UpdateJZJ）
        /// </summary>
        public bool UpdateJZJ(BidSectionModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // IsManualJZJ and JZJValue are written in one statement, so they always change
            // together.
            strSql.Append("UPDATE tb_bidsection SET `IsManualJZJ`=@IsManualJZJ,`JZJValue`=@JZJValue WHERE `BidSectionID`=@BidSectionID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 更新数据（UpdateSectionSourceID）
        /// </summary>
        public bool UpdateSectionSourceID(string bidSectionID)
        {
            StringBuilder strSql = new StringBuilder();
            // Writes only UpdateTime, taking its value from the database server's NOW() rather
            // than the application clock. Returns false when no section has that ID.
            strSql.Append("UPDATE tb_bidsection SET UpdateTime=NOW() WHERE BidSectionID=@bidSectionID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), new { bidSectionID });
                return iResult > 0;
            }
        }
    }
}
