/*
 * Stores data synchronized for electronic tendering in the local database. It covers the project,
 * its sections, department and managers; bidders with their per-section records and contact
 * details; supervisors, experts, expert records and expert logins; and deposits. Each write block
 * runs in one transaction on its own connection from dbHelper, and rows are mostly replaced by
 * deleting on a key and then reinserting. The longer SaveProject and SaveBidder overloads first
 * call the shorter overload and, only if it succeeds, write tenders or contacts in a second,
 * separate transaction, so the first part stays committed even if the second fails. On failure,
 * SaveProject and SaveBidder log the exception and return false, SaveExperter returns false, and
 * SaveDeposit rethrows.
 */
using System.Text;
using BridaLin.QueryDTO;
using System;
using System.Collections.Generic;
using System.Linq;
using BridaLin.IDAL;
using BridaLin.ViewModel;
using Dapper;
using System.Data;
using BridaLin.Model;
using BridaLin.Log.Utility;
using Maticsoft.DBUtility;
using BridaLin.DB.Common.Utility;
using FileHelp = BridaLin.Common.Utility.FileHelp;
namespace BridaLin.DAL
{
    /// <summary>
    /// 电子标书同步相关数据处理
    /// </summary>
    public class TenderSynchronousDAL : ITenderSynchronousDAL
    {
        /// <summary>
        /// Connection source only; each method opens and disposes its own connection.
        /// </summary>
        DBHelper dbHelper = new DBHelper();

        /// <summary>
        /// 保存项目信息 
        /// </summary>
        /// <param name="PModel">项目实体</param>
        /// <param name="lsSection">标段集合</param>
        /// <param name="_DepartmentModel">部门信息</param>
        /// <param name="lsManagerModel">管理人员集合 </param>
        /// <param name="lsManagerRecordModel">管理人员部门、标段集合</param>
        /// <returns></returns>
        public bool SaveProject(ProjectVM PModel,List<BidSectionVM> lsSection,DepartmentModel _DepartmentModel, List<ManagerModel> lsManagerModel,List<ManagerRecordModel> lsManagerRecordModel)
        {
            int count;
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction transaction = conn.BeginTransaction())
                {
                    try
                    {
                        // The project row is inserted only when its ProjectID is absent, and an
                        // existing project is left unchanged. The sections, department, managers
                        // and manager records below are instead deleted by key and reinserted.
                        string Sql = " select 1 from tb_Project where ProjectID=@ProjectID";
                        // PModel serves directly as the parameter object, and Dapper picks its
                        // ProjectID property for the placeholder.
                        count = conn.Query(Sql, PModel, transaction).Count();
                        if (count == 0)
                        {
                            Sql = @"INSERT INTO tb_Project (ProjectID,EnterpriseID,ProjectNumber,ProjectName,ProjectManager,TenderID,AgencyID,OrganizationType,IsDivideNumber,State,Creator,CreateTime,Updator,UpdateTime,Remark,BusinessType,EvalType,Version,ProjectSourceID,TendWaysName,Number,ProjectProperty)
                                VALUES (@ProjectID,@EnterpriseID,@ProjectNumber,@ProjectName,@ProjectManager,@TenderID,@AgencyID,@OrganizationType,@IsDivideNumber,@State,@Creator,@CreateTime,@Updator,@UpdateTime,@Remark,@BusinessType,@EvalType,@Version,@ProjectSourceID,@TendWaysName,@Number,@ProjectProperty)";
                            int i = conn.Execute(Sql, PModel, transaction);
                        }
                        if (lsSection != null)
                        {
                            // Each section is replaced by BidSectionID. The lambda reassigns the
                            // shared Sql variable, and every statement uses the same transaction,
                            // so one failing section also undoes the project insert.
                            lsSection.ForEach(Model =>
                            {
                                Sql = "delete from tb_BidSection where BidSectionID=@BidSectionID";
                                int i = conn.Execute(Sql, Model, transaction);
                                Sql = @"INSERT INTO tb_BidSection(BidSectionID,ProjectID,BidSectionNum,BidSectionName,ProjectType,QuoteType,OpenDate,OpenEvalState,SectionSourceID,AuditType,Unit,IsOnline,BidTimeInterval,IsUseCA,IsTwoStage,IsBiddingByLaw,IsNegotiation,OpenAddress,EvalAddress,EvalDate,DepositAmount,IsFreeEvalBid,IsOpenBusinessBid,NewTenderFileChangeId) 
                                    VALUES (@BidSectionID,@ProjectID,@BidSectionNum,@BidSectionName,@ProjectType,@QuoteType,@OpenDate,@OpenEvalState,@SectionSourceID,@AuditType,@Unit,@IsOnline,@BidTimeInterval,@IsUseCA,@IsTwoStage,@IsBiddingByLaw,@IsNegotiation,@OpenAddress,@EvalAddress,@EvalDate,@DepositAmount,@IsFreeEvalBid,@IsOpenBusinessBid,@NewTenderFileChangeId)";
                                i = conn.Execute(Sql, Model, transaction);
                            });
                        }
                        if (_DepartmentModel != null)
                        {
                            // The department is replaced by its ID. A null department leaves
                            // tb_Department untouched.
                            Sql = "delete from tb_Department where ID=@ID ";
                            int i = conn.Execute(Sql, _DepartmentModel, transaction);
                            Sql = "INSERT INTO tb_Department (ID,DepartmentName,Remark,EnterpriseID,Creator,CreateTime) VALUES (@ID,@DepartmentName,@Remark,@EnterpriseID,@Creator,@CreateTime)";
                            i = conn.Execute(Sql, _DepartmentModel, transaction);
                        }
                        if (lsManagerRecordModel != null)
                        {
                            lsManagerRecordModel.ForEach(model =>
                            {
                                // Manager records are replaced per ManagerID and ProjectID pair,
                                // so records of the same manager in other projects stay.
                                Sql = "delete from tb_ManagerRecord where ManagerID=@ManagerID and ProjectID=@ProjectID";
                                int i = conn.Execute(Sql, model, transaction);
                                Sql = "INSERT INTO tb_ManagerRecord (ID,ProjectID,ManagerID,Remark,Creater,CreateTime) VALUES (@ID,@ProjectID,@ManagerID,@Remark,@Creater,@CreateTime)";
                                i = conn.Execute(Sql, model, transaction);
                            });
                        }
                        if (lsManagerModel != null)
                        {
                            lsManagerModel.ForEach(model =>
                            {
                                // Managers are replaced by ID, including the Pwd value carried on
                                // the model.
                                Sql = "delete from tb_Manager where ID=@ID";
                                int i = conn.Execute(Sql, model, transaction);
                                Sql = "INSERT INTO tb_Manager (ID,Name,Pwd,DepartmentID,CurrentProjectID,LoginID,EnterpriseID,Creator,CreateTime,Updator,UpdateTime,Remark) VALUES (@ID,@Name,@Pwd,@DepartmentID,@CurrentProjectID,@LoginID,@EnterpriseID,@Creator,@CreateTime,@Updator,@UpdateTime,@Remark)";
                                i = conn.Execute(Sql, model, transaction);
                            });
                        }
                        // Commits only after every block has run. Any exception rolls back all
                        // writes made here, is logged, and falls through to return false.
                        transaction.Commit();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        transaction.Rollback();
                        LogHelper.WriteException(ex);
                    }
                }
                return false;
            }
        }


        /// <summary>
        /// 保存投标人信息和服务器的记录关系
        /// </summary>
        /// <param name="lsBidderModel">投标人信息</param>
        /// <param name="lsBidderRecordModel">服务器的投标人记录关系</param>
        /// <param name="BidSectionID">标段ID</param>
        /// <returns></returns>
        public bool SaveBidder(List<BidderModel> lsBidderModel, List<BidderRecordModel> lsBidderRecordModel, string BidSectionID)
        {
            object m;
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction transaction = conn.BeginTransaction())
                {
                    try
                    {
                        string Sql;
                        int i;
                        if (lsBidderRecordModel != null)
                        {
                            // The section's current record count seeds the sort numbers. For
                            // example, with 4 existing records the first new bidder gets
                            // SortNumber 5 and the next one gets 6.
                            Sql = "select count(1) from tb_BidderRecord where BidSectionID=@BidSectionID ";
                            m = conn.ExecuteScalar(Sql, new { BidSectionID = BidSectionID }, transaction);
                            int sortnum = 0;
                            if (m != null)
                            {
                                // If the scalar cannot be parsed, TryParse leaves sortnum at 0, so
                                // numbering restarts at 1.
                                int.TryParse(m.ToString(), out sortnum);
                            }
                            lsBidderRecordModel.ForEach(model =>
                            {
                                // An existing bidder/section record is kept with its old
                                // SortNumber, and only new ones are numbered and inserted. This
                                // check uses model.BidSectionID, while the count above uses the
                                // BidSectionID argument.
                                Sql = "SELECT 1 FROM tb_BidderRecord WHERE BidderID=@bidderID and BidSectionID=@BidSectionID; ";
                                i = conn.Query(Sql, new { bidderID = model.BidderID, BidSectionID = model.BidSectionID }, transaction).ToList().Count;
                                if (i == 0)
                                {
                                    sortnum++;
                                    // SortNumber is written back onto the caller's model object
                                    // before the insert, so the caller sees the assigned number.
                                    model.SortNumber = sortnum;
                                    Sql = @"INSERT INTO tb_BidderRecord (RecordID,BidderID,BidSectionID,SortNumber,HideName,BidderDate,IsSign,SignTime,BidderAmount,IsWinner,Score,State,Remark,Creator,CreateTime,Updator,UpdateTime,OperatorAuditStatus) VALUES (@RecordID,@BidderID,@BidSectionID,@SortNumber,@HideName,@BidderDate,@IsSign,@SignTime,@BidderAmount,@IsWinner,@Score,@State,@Remark,@Creator,@CreateTime,@Updator,@UpdateTime,@OperatorAuditStatus)";
                                    i = conn.Execute(Sql, model, transaction);
                                }
                            });
                        }
                        if (lsBidderModel != null)
                        {
                            lsBidderModel.ForEach(model =>
                            {
                                // A bidder whose stored Remark equals this literal marker is left
                                // untouched, neither deleted nor overwritten.
                                Sql = "select 1 from tb_Bidder where ID=@ID and Remark='不从平台更新'";
                                i = conn.Query(Sql, model, transaction).ToList().Count;
                                if (i > 0)
                                {
                                    //不允许从平台更新的投标人跳过
                                    return;
                                }
                                // Other bidders are replaced by ID, so the incoming model
                                // overwrites every stored column.
                                Sql = "delete from tb_Bidder where ID=@ID";
                                i = conn.Execute(Sql, model, transaction);
                                Sql = @"INSERT INTO tb_Bidder (ID,Name,SynchronousID,ContactPhone,ContactPerson,Company,Remark,LoginID,Creator,CreateTime,Updator,UpdateTime,EnterpriseID) VALUES (@ID,@Name,@SynchronousID,@ContactPhone,@ContactPerson,@Company,@Remark,@LoginID,@Creator,@CreateTime,@Updator,@UpdateTime,@EnterpriseID)";
                                i = conn.Execute(Sql, model, transaction);
                            });
                        }
                        // Records are committed together with the bidders; any exception rolls
                        // both back, is logged, and yields false.
                        transaction.Commit();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        transaction.Rollback();
                        LogHelper.WriteException(ex);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// 保存专家和服务器的关系
        /// </summary>
        /// <param name="lsSupervision">监督人员集合</param>
        /// <param name="lsExperter">专家集合</param>
        /// <param name="lsRecord">专家和服务器的记录关系集合</param>
        /// <param name="BidSectionID">标段ID</param>
        /// <returns></returns>
        public bool SaveExperter(List<SupervisionModel> lsSupervision, List<ExperterModel> lsExperter, List<ExperterRecordModel> lsRecord, string BidSectionID)
        {
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction transaction = conn.BeginTransaction())
                {
                    try
                    {
                        string Sql;
                        // All supervisors of the section are deleted before the given list is
                        // inserted, so a null lsSupervision simply clears them.
                        Sql = "delete from tb_supervision where BidSectionID=@BidSectionID ";
                        int i = conn.Execute(Sql, new { BidSectionID = BidSectionID }, transaction);
                        if (lsSupervision != null)
                        {
                            lsSupervision.ForEach(model =>
                            {
                                Sql = "INSERT INTO tb_Supervision (ID,Name,BidSectionID,Phone,Title,Company,IsSubmit,LoginID,Creator,CreateTime,Updator,UpdateTime) VALUES (@ID,@Name,@BidSectionID,@Phone,@Title,@Company,@IsSubmit,@LoginID,@Creator,@CreateTime,@Updator,@UpdateTime)";
                                i = conn.Execute(Sql, model, transaction);
                            });
                        }

                        // Every expert record of the section is deleted as well. tb_Experter and
                        // tb_Login rows, by contrast, are only ever added and never removed here.
                        Sql = "delete from tb_experterrecord where BidSectionID=@BidSectionID ";
                        i = conn.Execute(Sql, new { BidSectionID = BidSectionID }, transaction);
                        if (lsExperter != null)
                        {
                            lsExperter.ForEach(model =>
                            {
                                // Records are matched to experts through ExperterID, so lsRecord
                                // must be non-null whenever lsExperter has entries.
                                ExperterRecordModel modelRecord = lsRecord.Where(a => a.ExperterID == model.ID).FirstOrDefault();
                                // An existing expert is recognized by Name plus Phone, not by ID.
                                // When one is found, the record is pointed at the stored ID, and
                                // no expert or login is inserted.
                                Sql = "select * from tb_Experter where name=@Name and Phone=@Phone ";
                                List<ExperterModel> ls = conn.Query<ExperterModel>(Sql, model, transaction).ToList();
                                if (ls != null && ls.Count > 0)//如果有相同的专家则取数据库的ID为记录所用的专家ID
                                {
                                    if (modelRecord != null)
                                        modelRecord.ExperterID = ls[0].ID;
                                }
                                else
                                {
                                    //没有则新增一个专家基础信息
                                    Sql = "INSERT INTO tb_Experter (ID,Name,Company,LoginID,Title,Phone,EnterpriseID,IsOnline,Creator,CreateTime,Updator,UpdateTime) VALUES (@ID,@Name,@Company,@LoginID,@Title,@Phone,@EnterpriseID,@IsOnline,@Creator,@CreateTime,@Updator,@UpdateTime)";
                                    // A new expert is stored under the incoming model's own ID,
                                    // which the record already references.
                                    i = conn.Execute(Sql, model, transaction);
                                    // The login is looked up by UserCode equal to the expert's
                                    // name and UserPWD equal to FileHelp.GetMD5ByCrypt of the
                                    // phone, which is the same pair written below. A login is
                                    // added only when no row has that pair.
                                    Sql = "select * from tb_login where UserCode=@Name and UserPWD=@Code ";
                                    List<LoginModel> Login = conn.Query<LoginModel>(Sql, new { Name = model.Name, Code = FileHelp.GetMD5ByCrypt(model.Phone) }, transaction)
                                        .ToList();
                                    if (Login == null || Login.Count == 0)
                                    {
                                        //添加专家登录信息
                                        Sql = @"INSERT INTO tb_Login (LoginId,UserCode,UserName,UserPWD,UserStatus,EnterpriseID,UserType,CANumber,Remark)
                                      VALUES (@LoginId,@UserCode,@UserName,@UserPWD,@UserStatus,@EnterpriseID,@UserType,@CANumber,@Remark)";
                                        UserInfoVM userModel = new UserInfoVM();
                                        userModel.UserCode = model.Name;
                                        userModel.UserName = model.Name;
                                        userModel.UserPwd = FileHelp.GetMD5ByCrypt(model.Phone);
                                        // UserGroup is written to the UserType column. UserCA and
                                        // Memo are never set here, so they are passed with their
                                        // default values.
                                        userModel.UserGroup = 3;
                                        userModel.LoginId = model.LoginID;
                                        userModel.EnterpriseID = model.EnterpriseID;
                                        userModel.UserStatus = 1;
                                        conn.Execute(Sql, new { LoginId = userModel.LoginId, UserCode = userModel.UserCode, UserName = userModel.UserName, UserPWD = userModel.UserPwd, UserStatus = userModel.UserStatus, EnterpriseID = userModel.EnterpriseID, UserType = userModel.UserGroup, CANumber = userModel.UserCA, Remark = userModel.Memo }, transaction);
                                    }
                                }
                                //tb_ExperterRecord和专家基础信息关联
                                if (modelRecord != null)
                                {
                                    // An expert without a matching record in lsRecord gets no
                                    // tb_ExperterRecord row.
                                    Sql = "INSERT INTO tb_ExperterRecord (ID,HideName,ExperterID,BidSectionID,IsSign,IsLeader,IsCustomer,EvaluationDate,IsSubmit,Creator,CreateTime,Updator,UpdateTime,EvalNodeStepID,EvalState) VALUES (@ID,@HideName,@ExperterID,@BidSectionID,@IsSign,@IsLeader,@IsCustomer,@EvaluationDate,@IsSubmit,@Creator,@CreateTime,@Updator,@UpdateTime,@EvalNodeStepID,@EvalState)";
                                    i = conn.Execute(Sql, modelRecord, transaction);
                                }
                            });
                        }
                        transaction.Commit();
                        return true;
                    }
                    catch (Exception)
                    {
                        // The rollback also undoes the deletes above, so the section's previous
                        // supervisors and expert records remain. The exception is neither logged
                        // nor rethrown.
                        transaction.Rollback();
                        return false;
                    }
                }
            }
        }

        /// <summary>
        ///保存保函
        /// </summary>
        /// <param name="ls"></param>
        /// <param name="BidSectionID"></param>
        /// <returns></returns>
        public bool SaveDeposit(List<DepositModel> ls, string BidSectionID)
        {
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction transaction = conn.BeginTransaction())
                {
                    try
                    {
                        // Deposits of the section are replaced as a whole; a null ls only clears
                        // them.
                        string Sql = "delete from tb_deposit where BidSectionID=@BidSectionID";
                        int i = conn.Execute(Sql, new { BidSectionID = BidSectionID }, transaction);
                        if (ls != null)
                        {
                            ls.ForEach(Model =>
                            {
                                Sql = @"INSERT INTO tb_Deposit (DepositID,BidSectionID,BidderName,PayAccount,PayDate,Money,IsBasic) VALUES (@DepositID,@BidSectionID,@BidderName,@PayAccount,@PayDate,@Money,@IsBasic)";
                                i = conn.Execute(Sql, Model, transaction);
                            });
                        }
                        transaction.Commit();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        // Unlike the other Save methods, this one rethrows after the rollback, so
                        // callers receive the exception instead of false.
                        transaction.Rollback();
                        throw ex;
                    }
                }
            }
        }

        /// <summary>
        /// 获取保函数据
        /// </summary>
        /// <param name="BidSectionID"></param>
        /// <returns></returns>
        public List<DepositModel> GetDeposit(string BidSectionID)
        {
            // Returns every deposit of the section, or an empty list when there is none.
            string Sql = "select * from tb_Deposit where BidSectionID=@BidSectionID";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<DepositModel>(Sql, new { BidSectionID = BidSectionID }, transaction: null)
                    .ToList();
            }
        }
        /// <summary>
        /// 保存投标人、投标记录，再保存投标人联系信息（按投标人和标段来源ID先删后插）
        /// </summary>
        public bool SaveBidder(List<BidderModel> lsBidderModel, List<BidderRecordModel> lsBidderRecordModel, List<BidContactInformationModel> lsContact, string BidSectionID)
        {
            // Contacts are written only after the bidder data has been committed, and a false from
            // that step skips them.
            if (!SaveBidder(lsBidderModel, lsBidderRecordModel, BidSectionID))
            {
                return false;
            }
            // A null or empty contact list still counts as success.
            if (lsContact == null || lsContact.Count == 0)
            {
                return true;
            }
            using (IDbConnection conn = dbHelper.OpenConnection())
            using (IDbTransaction trans = conn.BeginTransaction())
            {
                // Dapper runs this statement once per element of lsContact, deleting the stored
                // rows for each BidderID and SectionSourceID pair before any insert below.
                conn.Execute("DELETE FROM tb_BidContactInformation WHERE BidderID=@BidderID AND SectionSourceID=@SectionSourceID", lsContact, trans);
                // Likewise inserted once per element, within the same transaction as the deletes.
                conn.Execute("INSERT INTO tb_BidContactInformation (`ID`,`BidderID`,`SectionSourceID`,`AuditType`,`Name`,`ContactPhone`,`ContactPerson`,`CreateTime`,`Remark`,`UpdateTime`,`Updator`,`SortNumber`) VALUES (@ID,@BidderID,@SectionSourceID,@AuditType,@Name,@ContactPhone,@ContactPerson,@CreateTime,@Remark,@UpdateTime,@Updator,@SortNumber)", lsContact, trans);
                // There is no try/catch here: an exception leaves the transaction uncommitted when
                // it is disposed and propagates to the caller, while the bidder data from the
                // first step stays committed.
                trans.Commit();
                return true;
            }
        }

        /// <summary>
        /// 保存项目、标段、部门、项目负责人及其记录，再保存招标人（按招标人ID先删后插）
        /// </summary>
        public bool SaveProject(ProjectVM PModel, List<BidSectionVM> lsSection, DepartmentModel _DepartmentModel, List<ManagerModel> lsManagerModel, List<ManagerRecordModel> lsManagerRecordModel, TenderModel tender)
        {
            // The tender is written only after the project data has committed, and a false from
            // that step skips it.
            if (!SaveProject(PModel, lsSection, _DepartmentModel, lsManagerModel, lsManagerRecordModel))
            {
                return false;
            }
            // A null tender still counts as success.
            if (tender == null)
            {
                return true;
            }
            using (IDbConnection conn = dbHelper.OpenConnection())
            using (IDbTransaction trans = conn.BeginTransaction())
            {
                // The tender is replaced by TenderID, so the incoming model overwrites every
                // stored column.
                conn.Execute("DELETE FROM tb_Tender WHERE TenderID=@TenderID", tender, trans);
                conn.Execute("INSERT INTO tb_Tender (TenderID,TenderName,ContactPerson,ContactPhone,Address,EnterpriseID,Creator,CreateTime,Updator,UpdateTime,Remark) VALUES (@TenderID,@TenderName,@ContactPerson,@ContactPhone,@Address,@EnterpriseID,@Creator,@CreateTime,@Updator,@UpdateTime,@Remark)", tender, trans);
                // An exception before this commit propagates uncaught, while the project data
                // saved above remains.
                trans.Commit();
                return true;
            }
        }

    }
}
