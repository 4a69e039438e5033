/*
 * Reads and writes tendering data copied from a source system, using Dapper over connections from
 * DBHelper. The Get methods look up one row by business keys or by SynchronousID and return the
 * first match or null. The Synchronous and Import methods each open their own connection and
 * transaction. They replace existing rows by deleting them and then inserting the supplied models,
 * and commit at the end. An exception inside their try block is logged and rolled back, and the
 * method returns false. SynchronousProject uses the private DeleteBidder and DeleteExpert helpers
 * on its own connection and transaction, so their deletes commit or roll back with it.
 */
using Dapper;
using Maticsoft.DBUtility;
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using BridaLin.DB.Common.Utility;
using BridaLin.DB.Utility;
using BridaLin.IDAL;
using BridaLin.Log.Utility;
using BridaLin.Model;
using BridaLin.ViewModel;

namespace BridaLin.DAL.Synchronous
{
    /// <summary>
    /// Holds no state except the DBHelper, so every public method stands alone and opens and
    /// disposes its own connection.
    /// </summary>
    public class SynchronousDAL : ISynchronousDAL
    {
        /// <summary>
        /// Used by every method to open connections; ImportEvalMethod also reads its dbType to pick
        /// between SQL Server and MySQL delete syntax.
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();

        /// <summary>
        /// 根据账号查找登录验证
        /// </summary>
        public LoginModel GetSynLogin(LoginModel model)
        {
            // Matches enterprise, user name and password together. Dapper binds each @name to the
            // property of model with the same name, so those three properties must be set. Returns
            // the first matching row, or null when none matches.
            string sql = "SELECT * from tb_login where EnterpriseID=@EnterpriseID and UserName=@UserName and UserPWD=@UserPWD";
            // The connection lives only for this query and is disposed by the using block when the
            // method returns.
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<LoginModel>(sql, model).FirstOrDefault();
            }
        }

        /// <summary>
        /// 获取投标人
        /// </summary>
        public BidderModel GetBidder(BidderModel model)
        {
            // Looks a bidder up by enterprise, name and contact phone. When several rows match,
            // only the first row Dapper reads is returned; when none matches, null is returned.
            string sql = "SELECT * from tb_bidder where EnterpriseID=@EnterpriseID and Name=@Name and ContactPhone=@ContactPhone";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<BidderModel>(sql, model).FirstOrDefault();
            }
        }

        /// <summary>
        /// 获取投标人
        /// </summary>
        public BidderModel GetSynBidder(BidderModel model)
        {
            // Finds a bidder by SynchronousID alone, the column SynchronousBidder fills from
            // BidderModel.SynchronousID; the query reads no other property of model.
            string sql = "SELECT * from tb_bidder where SynchronousID=@SynchronousID ";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<BidderModel>(sql, model).FirstOrDefault();
            }
        }

        /// <summary>
        /// 获取评标专家
        /// </summary>
        public ExperterModel GetExperter(ExperterModel model)
        {
            // The StringBuilder holds one fixed statement. Phone and Name must both match within
            // the enterprise, and the first row or null is returned.
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT * from tb_experter where EnterpriseID=@EnterpriseID and Phone=@Phone and Name=@Name ");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<ExperterModel>(sb.ToString(), model).FirstOrDefault();
            }
        }

        /// <summary>
        /// 获取评标专家
        /// </summary>
        public ExperterModel GetSynExperter(ExperterModel model)
        {
            StringBuilder sb = new StringBuilder();
            // Finds an expert by SynchronousID, the column that SynchronousUsers and
            // SynchronousExpert fill when they insert tb_experter rows.
            sb.Append("SELECT * from tb_experter where SynchronousID=@SynchronousID ");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<ExperterModel>(sb.ToString(), model).FirstOrDefault();
            }
        }



        /// <summary>
        /// 根据原系统项目ID获取该项目
        /// </summary>
        public ProjectModel GetHisProject(ProjectPara Para)
        {
            StringBuilder sb = new StringBuilder();
            // Finds a previously synced project by source-system ID plus EvalType and
            // BusinessType, so one source project can match different rows for different EvalType
            // or BusinessType values. Para supplies all three parameters by property name.
            sb.Append("select * from tb_Project  where ProjectSourceID=@ProjectSourceID and EvalType=@EvalType and BusinessType=@BusinessType");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {

                return conn.Query<ProjectModel>(sb.ToString(), Para).FirstOrDefault();
            }
        }

        /// <summary>
        /// 根据原系统标段ID获取该标段
        /// </summary>
        public BidSectionModel GetHisSection(ProjectPara Para)
        {
            StringBuilder sb = new StringBuilder();
            // Matches on SectionSourceID and AuditType. Both come from the anonymous parameter
            // object built below, not from Para's own property names.
            sb.Append("select * from tb_BidSection  where SectionSourceID=@SectionSourceID and AuditType=@AuditType");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Para.SectionID is used as the source-system section ID. AuditType is derived: it
                // is 2 when Para.EvalType equals the string ToNumericString gives for
                // EnumEvalType.商务标, and 1 otherwise, including when EvalType is null or empty.
                var param = new { SectionSourceID = Para.SectionID, AuditType = Para.EvalType == EnumEvalType.商务标.ToNumericString() ? 2 : 1 };

                // FirstOrDefault returns null when no section matches.
                return conn.Query<BidSectionModel>(sb.ToString(), param).FirstOrDefault();
            }
        }


        /// <summary>
        /// 同步项目
        /// </summary>
        public bool SynchronousProject(ProjectPara Para, ProjectModel PModel, List<BidSectionModel> lsSection, TenderModel TModel, DepartmentModel DModel, List<ManagerModel> lsManagerModel, List<ManagerRecordModel> lsManagerRecordModel, List<LoginModel> lsLoginModel)
        {
            // Copies a whole project in one transaction. When Para.ProjectID is set, the old
            // project and the dependent rows of its sections are removed first. Then the project,
            // sections, tenderer, department, managers, login accounts and manager records are
            // inserted, and each null list or model is skipped. Returns true after commit, or
            // false after any failure inside the try block, when nothing written here is kept.
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Every statement below passes this transaction, including those issued by
                // DeleteBidder and DeleteExpert, so a single Rollback undoes all of them together.
                using (IDbTransaction transaction = conn.BeginTransaction())
                {
                    try
                    {
                        // Sql and result are shared with every ForEach lambda below. Each lambda
                        // sets Sql again before it executes, so a value left from an earlier step
                        // is not reused.
                        string Sql;
                        int result;

                        //如果已经存在则将其删除
                        if (!string.IsNullOrWhiteSpace(Para.ProjectID))
                        {
                            StringBuilder sb = new StringBuilder();
                            sb.Append("select BidSectionID from tb_BidSection  where ProjectID=@ProjectID");
                            // Only BidSectionID is selected, so the other properties of each
                            // BidSectionModel stay at their defaults. The IDs are needed because
                            // the bidder and expert tables are keyed by section, not by project.
                            var SectionModel = conn.Query<BidSectionModel>(sb.ToString(), new { ProjectID = Para.ProjectID }, transaction).ToList();
                            if (SectionModel != null)
                            {
                                // For each old section, DeleteBidder and DeleteExpert clear the
                                // rows keyed by its BidSectionID. A null or blank ID makes both
                                // helpers do nothing.
                                SectionModel.ForEach(Model =>
                                {
                                    //清空投标人
                                    DeleteBidder(Model.BidSectionID, conn, transaction);

                                    //清空专家
                                    DeleteExpert(Model.BidSectionID, conn, transaction);
                                });

                            }
                            //清空标段
                            Sql = "delete from tb_BidSection where ProjectID=@ProjectID";
                            // Sections are removed only after their dependent rows, and the
                            // project row last, so each delete runs while the parent key it
                            // follows is still present.
                            result = conn.Execute(Sql, new { ProjectID = Para.ProjectID }, transaction);

                            //清空操作流程记录表
                            Sql = "delete from tb_managerrecord where ProjectID=@ProjectID";
                            // Manager records are keyed by ProjectID and are inserted again later
                            // from lsManagerRecordModel, so the old ones are cleared here instead
                            // of being kept alongside the new ones.
                            result = conn.Execute(Sql, new { ProjectID = Para.ProjectID }, transaction);
                            //清空项目
                            Sql = "delete from tb_Project where ProjectID=@ProjectID";
                            result = conn.Execute(Sql, new { ProjectID = Para.ProjectID }, transaction);

                        }

                        // The delete above only removes the row whose ID is Para.ProjectID, while
                        // PModel.ProjectID is what gets inserted here. PModel supplies every @
                        // parameter by property name.
                        Sql = "INSERT INTO tb_Project (ProjectID,EnterpriseID,ProjectNumber,ProjectName,ProjectManager,TenderID,AgencyID,OrganizationType,IsDivideNumber,State,Creator,CreateTime,Updator,UpdateTime,Remark,BusinessType,EvalType,Version,ProjectSourceID,TendWaysName) VALUES (@ProjectID,@EnterpriseID,@ProjectNumber,@ProjectName,@ProjectManager,@TenderID,@AgencyID,@OrganizationType,@IsDivideNumber,@State,@Creator,@CreateTime,@Updator,@UpdateTime,@Remark,@BusinessType,@EvalType,@Version,@ProjectSourceID,@TendWaysName)";
                        result = conn.Execute(Sql, PModel, transaction);

                        // A null lsSection inserts no sections; the project row above is still
                        // written.
                        if (lsSection != null)
                        {
                            lsSection.ForEach(Model =>
                            {
                                // A section without its own AuditType takes the project's EvalType
                                // parsed as an integer; for example, EvalType "2" gives AuditType
                                // 2. A non-numeric EvalType makes int.Parse throw FormatException,
                                // which rolls back the whole sync and returns false. The caller's
                                // section objects are changed in place, and sections that already
                                // have an AuditType keep it.
                                if (!string.IsNullOrEmpty(PModel.EvalType) && !Model.AuditType.HasValue)
                                {
                                    Model.AuditType = int.Parse(PModel.EvalType);
                                }
                                Sql = @"INSERT INTO tb_BidSection(BidSectionID,ProjectID,BidSectionNum,BidSectionName,ProjectType,DepositAmount,SectionContent,WinnerBindder,SupervisionID,QuoteType,Unit,WinnerAmount,IsTwoStage,PackageOrder,OpenDate,OpenAddress,EvalDate,EvalAddress,OpenEvalState,IsHaveControlPrice,AuditType,Remark,ControlPrice,OpenPerson,EvalPerson,PreStatus,Creator,CreateTime,Updator,UpdateTime,BidRange,SectionSourceID,PreEvalRole,BulletinTitle,BulletinType,BulletinContent,YuLiuJin,ZanDingJia,IsOnline,BidTimeInterval,IsUseCA)
                            VALUES (@BidSectionID,@ProjectID,@BidSectionNum,@BidSectionName,@ProjectType,@DepositAmount,@SectionContent,@WinnerBindder,@SupervisionID,@QuoteType,@Unit,@WinnerAmount,@IsTwoStage,@PackageOrder,@OpenDate,@OpenAddress,@EvalDate,@EvalAddress,@OpenEvalState,@IsHaveControlPrice,@AuditType,@Remark,@ControlPrice,@OpenPerson,@EvalPerson,@PreStatus,@Creator,@CreateTime,@Updator,@UpdateTime,@BidRange,@SectionSourceID,@PreEvalRole,@BulletinTitle,@BulletinType,@BulletinContent,@YuLiuJin,@ZanDingJia,@IsOnline,@BidTimeInterval,@IsUseCA)";
                                // Each section is inserted with the ProjectID it already carries;
                                // PModel.ProjectID is not copied onto it.
                                result = conn.Execute(Sql, Model, transaction);
                            });
                        }

                        //同步工程项目的招标人(招标人直接删除掉再添加)
                        if (TModel != null)
                        {
                            // The tenderer is replaced by delete-then-insert keyed by TenderID, so
                            // an existing row with that ID is overwritten with this copy's values,
                            // whichever project it came from.
                            Sql = "delete from tb_Tender where TenderID=@TenderID ";
                            result = conn.Execute(Sql, TModel, transaction);

                            Sql = @"INSERT INTO tb_Tender (TenderID,TenderName,ContactPerson,ContactPhone,Creator,CreateTime,Remark)
                            VALUES( @TenderID,@TenderName,@ContactPerson,@ContactPhone,@Creator,@CreateTime,@Remark ) ";
                            conn.Execute(Sql, TModel, transaction);
                        }

                        //添加招标部门         
                        if (DModel != null)
                        {
                            // Uses the same delete-then-insert pattern keyed by ID. This insert
                            // does not write EnterpriseID, unlike the department insert in
                            // SynchronousUsers.
                            Sql = "delete from tb_Department where ID=@ID ";
                            result = conn.Execute(Sql, DModel, transaction);

                            Sql = "INSERT INTO tb_Department (ID,DepartmentName,Remark,CreateTime) VALUES (@ID,@DepartmentName,@Remark,@CreateTime)";
                            conn.Execute(Sql, DModel, transaction);
                        }

                        //添加用户         
                        if (lsManagerModel != null)
                        {
                            // Managers are replaced one at a time by ID. When the list holds the
                            // same ID twice, the row keeps the last entry's values, because the
                            // second delete removes the first insert.
                            lsManagerModel.ForEach(Model =>
                            {
                                Sql = "delete from tb_Manager where ID=@ID";
                                result = conn.Execute(Sql, Model, transaction);

                                Sql = @"INSERT INTO tb_Manager (ID,Name,DepartmentID,CurrentProjectID,LoginID,Creator,CreateTime,Remark,EnterpriseID) VALUES
                            ( @ID,@Name,@DepartmentID,@CurrentProjectID,@LoginID,@Creator,@CreateTime,@Remark,@EnterpriseID )";
                                conn.Execute(Sql, Model, transaction);
                            });
                        }

                        //添加登录账号 (分为复合账号和项目账号两种)
                        if (lsLoginModel != null)
                        {
                            lsLoginModel.ForEach(Model =>
                            {
                                // Project accounts (LoginType.项目账号) are replaced by LoginId. Any
                                // other UserType is inserted only when no row has the same
                                // UserName, UserPWD and EnterpriseID. In that case an existing
                                // account with those credentials stays unchanged and the incoming
                                // LoginId is not written.
                                if (Model.UserType == (int)LoginType.项目账号)
                                {
                                    Sql = "delete from tb_Login where LoginId=@LoginId";
                                    result = conn.Execute(Sql, Model, transaction);

                                    Sql = @"INSERT INTO tb_Login(LoginId,UserCode,UserName,UserPWD,UserStatus,IsOnLine,UserType,CANumber,Remark,EnterpriseID) values
                                (@LoginId,@UserCode,@UserName,@UserPWD,@UserStatus,@IsOnLine,@UserType,@CANumber,@Remark,@EnterpriseID ) ";
                                    conn.Execute(Sql, Model, transaction);
                                }
                                else
                                {
                                    Sql = " select 1 from tb_Login where UserName =@UserName and UserPWD=@UserPWD and EnterpriseID=@EnterpriseID";
                                    // With buffered set to true, Dapper reads all matching rows
                                    // before Count runs. Any count above zero skips the insert.
                                    var count = conn.Query(Sql, Model, transaction, true).Count();
                                    if (count == 0)
                                    {
                                        Sql = @"INSERT INTO tb_Login(LoginId,UserCode,UserName,UserPWD,UserStatus,IsOnLine,UserType,CANumber,Remark,EnterpriseID) values
                                (@LoginId,@UserCode,@UserName,@UserPWD,@UserStatus,@IsOnLine,@UserType,@CANumber,@Remark,@EnterpriseID ) ";
                                        conn.Execute(Sql, Model, transaction);
                                    }
                                }
                            });
                        }

                        //添加工程流程操作记录
                        if (lsManagerRecordModel != null)
                        {
                            // Manager records are appended without a per-row delete. The
                            // project-wide delete of old records runs only when Para.ProjectID is
                            // set.
                            lsManagerRecordModel.ForEach(Model =>
                            {
                                Sql = "INSERT INTO tb_ManagerRecord (ID,ProjectID,ManagerID,Remark,Creater,CreateTime) VALUES (@ID,@ProjectID,@ManagerID,@Remark,@Creater,@CreateTime)";

                                conn.Execute(Sql, Model, transaction);
                            });
                        }

                        // Commit is reached only when every statement above has succeeded.
                        transaction.Commit();
                        return true;
                    }
                    catch (Exception e)
                    {
                        // The exception is logged and then rolled back. The catch swallows it, so
                        // callers see a failure only through the false returned below.
                        LogHelper.WriteException(e);
                        transaction.Rollback();
                    }
                }

                // Reached only after a caught exception, because the successful path returns from
                // inside the try.
                return false;
            }
        }



        /// <summary>
        /// 添加用户
        /// </summary>
        public bool SynchronousUsers(ProjectPara Para, List<DepartmentModel> lstDepartment, List<ExperterModel> lstExperter, List<ManagerModel> lstManager, List<LoginModel> lstLogin)
        {
            // Imports organisation data in one transaction: departments, experts, managers and
            // login accounts, skipping each list that is null. Rows are replaced by
            // delete-then-insert, except non-project logins, which are only added when missing.
            // Returns true on commit, or false after an exception is logged and rolled back.
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction transaction = conn.BeginTransaction())
                {
                    try
                    {
                        string Sql;
                        int result;

                        if (lstDepartment != null)
                        {
                            // Departments are replaced by ID, and unlike in SynchronousProject
                            // this insert also stores EnterpriseID.
                            lstDepartment.ForEach(DModel =>
                            {
                                Sql = "delete from tb_Department where ID=@ID ";
                                result = conn.Execute(Sql, DModel, transaction);

                                Sql = "INSERT INTO tb_Department (ID,DepartmentName,Remark,CreateTime,EnterpriseID) VALUES (@ID,@DepartmentName,@Remark,@CreateTime,@EnterpriseID)";
                                conn.Execute(Sql, DModel, transaction);
                            });
                        }

                        //添加专家账号
                        if (lstExperter != null)
                        {
                            lstExperter.ForEach(Model =>
                            {

                                // The delete matches SynchronousID or ID. An expert arriving under
                                // a new local ID therefore still replaces the earlier copy of the
                                // same source record. For example, incoming ID B with
                                // SynchronousID S removes both an old row (A, S) and any row with
                                // ID B before B is inserted.
                                Sql = @" delete from tb_experter where SynchronousID=@SynchronousID or ID=@ID   ";
                                result = conn.Execute(Sql, Model, transaction);

                                Sql = @"INSERT INTO tb_Experter (ID,Name,Company,LoginID,Title,Phone,EnterpriseID,Creator,CreateTime,Updator,UpdateTime,SynchronousID)
                                VALUES (@ID,@Name,@Company,@LoginID,@Title,@Phone,@EnterpriseID,@Creator,@CreateTime,@Updator,@UpdateTime,@SynchronousID)";
                                conn.Execute(Sql, Model, transaction);
                            });
                        }

                        if (lstManager != null)
                        {
                            lstManager.ForEach(Model =>
                            {
                                // Managers are replaced by ID exactly as in SynchronousProject.
                                Sql = "delete from tb_Manager where  ID=@ID";
                                result = conn.Execute(Sql, Model, transaction);

                                Sql = @"INSERT INTO tb_Manager (ID,Name,DepartmentID,CurrentProjectID,LoginID,Creator,CreateTime,Remark,EnterpriseID) VALUES
                            ( @ID,@Name,@DepartmentID,@CurrentProjectID,@LoginID,@Creator,@CreateTime,@Remark,@EnterpriseID )";
                                conn.Execute(Sql, Model, transaction);
                            });
                        }

                        //添加登录账号 (分为复合账号和项目账号两种)
                        if (lstLogin != null)
                        {
                            lstLogin.ForEach(Model =>
                            {
                                // Follows the same login rule as SynchronousProject. Project
                                // accounts are overwritten by LoginId; all others are inserted
                                // only if the UserName, UserPWD and EnterpriseID combination is
                                // not present yet.
                                if (Model.UserType == (int)LoginType.项目账号)
                                {
                                    Sql = "delete from tb_Login where LoginId=@LoginId";
                                    result = conn.Execute(Sql, Model, transaction);

                                    Sql = @"INSERT INTO tb_Login(LoginId,UserCode,UserName,UserPWD,UserStatus,IsOnLine,UserType,CANumber,Remark,EnterpriseID) values
                                (@LoginId,@UserCode,@UserName,@UserPWD,@UserStatus,@IsOnLine,@UserType,@CANumber,@Remark,@EnterpriseID ) ";
                                    conn.Execute(Sql, Model, transaction);
                                }
                                else
                                {
                                    Sql = " select 1 from tb_Login where UserName =@UserName and UserPWD=@UserPWD and EnterpriseID=@EnterpriseID";
                                    var count = conn.Query(Sql, Model, transaction, true).Count();
                                    if (count == 0)
                                    {
                                        Sql = @"INSERT INTO tb_Login(LoginId,UserCode,UserName,UserPWD,UserStatus,IsOnLine,UserType,CANumber,Remark,EnterpriseID) values
                                (@LoginId,@UserCode,@UserName,@UserPWD,@UserStatus,@IsOnLine,@UserType,@CANumber,@Remark,@EnterpriseID ) ";
                                        conn.Execute(Sql, Model, transaction);
                                    }
                                }
                            });
                        }



                        // Commits the four groups together, so a failure in any group undoes the
                        // others.
                        transaction.Commit();
                        return true;
                    }
                    catch (Exception e)
                    {
                        LogHelper.WriteException(e);
                        transaction.Rollback();
                    }
                }

                return false;
            }
        }


        /// <summary>
        /// 清空投标人
        /// </summary>
        private bool DeleteBidder(string SectionID, IDbConnection conn, IDbTransaction transaction)
        {
            // Clears everything attached to one section's bidders: bid records, opening lists with
            // their fields and results, bidder attachments with their attachment rows, and both
            // evaluation rule tables. It runs on the caller's connection and transaction and never
            // commits by itself. A null or blank SectionID makes it do nothing.
            if (!string.IsNullOrWhiteSpace(SectionID))
            {
                string Sql = "delete from tb_BidderRecord where BidSectionID=@BidSectionID ";
                int result = conn.Execute(Sql, new { BidSectionID = SectionID }, transaction);

                Sql = "delete from tb_OpenList where BidSectionID=@BidSectionID  ";
                result = conn.Execute(Sql, new { BidSectionID = SectionID }, transaction);

                Sql = "delete from tb_OpenListField where BidSectionID=@BidSectionID ";
                result = conn.Execute(Sql, new { BidSectionID = SectionID }, transaction);

                Sql = "delete from tb_OpenListResult where BidSectionID=@BidSectionID";
                result = conn.Execute(Sql, new { BidSectionID = SectionID }, transaction);

                // Attachments are deleted before tb_BidderAttach because this subquery finds them
                // through tb_BidderAttach.AttachMentID. With the two steps reversed, the subquery
                // would match nothing and the tb_attachment rows would remain.
                Sql = "delete  from tb_attachment where ID in (select AttachMentID from tb_BidderAttach where BidSectionID=@BidSectionID) ";
                result = conn.Execute(Sql, new { BidSectionID = SectionID }, transaction);

                Sql = "delete from tb_BidderAttach where BidSectionID=@BidSectionID ";
                result = conn.Execute(Sql, new { BidSectionID = SectionID }, transaction);

                #region 清空评标

                // The evaluation rule tables key the section by a column named sectionid, the same
                // column SynchronousBidder fills when it inserts rules.
                Sql = "delete from tb_ProjectEvalRule where sectionid=@BidSectionID ";
                result = conn.Execute(Sql, new { BidSectionID = SectionID }, transaction);

                Sql = "delete from tb_BidderEvalRule where sectionid=@BidSectionID ";
                result = conn.Execute(Sql, new { BidSectionID = SectionID }, transaction);

                #endregion
            }
            // Always returns true, including for a blank SectionID; SynchronousProject ignores the
            // result.
            return true;
        }




        /// <summary>
        /// 清空专家
        /// </summary>
        private bool DeleteExpert(string SectionID, IDbConnection conn, IDbTransaction transaction)
        {
            // Removes one section's expert records and supervision rows inside the caller's
            // transaction; a blank SectionID skips both deletes.
            if (!string.IsNullOrWhiteSpace(SectionID))
            {
                string Sql = "delete from tb_ExperterRecord where BidSectionID=@BidSectionID";
                int result = conn.Execute(Sql, new { BidSectionID = SectionID }, transaction);

                Sql = "DELETE from tb_Supervision where BidSectionID=@BidSectionID";
                result = conn.Execute(Sql, new { BidSectionID = SectionID }, transaction);

            }
            return true;
        }


        /// <summary>
        /// 同步投标人
        /// </summary>
        public bool SynchronousBidder(ProjectPara Para, List<BidderModel> lsBidderModel, List<BidderRecordModel> lsBidderRecordModel, OpenListModel OpenModel, List<OpenListResultModel> lsOpenListResultModel, List<OpenListFieldModel> lsOpenListFieldModel, List<AttachmentModel> lsAttach, List<BidderAttachModel> lsBidAttach, List<ProjectEvalRuleModel> lsProjectEvalRule, List<List<BidderEvalRuleModel>> lsBidderEvalRules)
        {
            // Writes the bidder-side data of a section in one transaction: evaluation rules,
            // bidder records, bidders, the opening list with its fields and results, attachments
            // and their links. Only tb_Bidder rows are deleted first; this method does not delete
            // the other tables beforehand. Within this class those tables are cleared by
            // DeleteBidder when SynchronousProject replaces an existing project.
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction transaction = conn.BeginTransaction())
                {
                    string Sql;
                    int result;
                    try
                    {
                        if (lsProjectEvalRule != null)
                        {
                            lsProjectEvalRule.ForEach(model =>
                            {
                                // Project evaluation rules are inserted one by one. Each row
                                // carries its own sectionid and SynchronousID from the model.
                                Sql = "INSERT INTO tb_ProjectEvalRule (Id,sectionid,EvalTitle,IsScoreItem,Score,EvalContent,EvalStandard,OrderNo,SynchronousID) VALUES (@Id,@sectionid,@EvalTitle,@IsScoreItem,@Score,@EvalContent,@EvalStandard,@OrderNo,@SynchronousID)";
                                result = conn.Execute(Sql, model, transaction);

                            });
                        }

                        if (lsBidderEvalRules != null)
                        {
                            // Each element is itself a list. Given an enumerable parameter, Dapper
                            // runs the INSERT once per item, so every rule in every inner list is
                            // written, and an empty inner list writes nothing.
                            lsBidderEvalRules.ForEach(model =>
                            {
                                Sql = "INSERT INTO tb_BidderEvalRule (Id,BidderId,BidderName,sectionId,ProjectEvalRuleId,ResDesc,ResAttRelaId,OperatorEvalScroe) VALUES (@Id,@BidderId,@BidderName,@sectionId,@ProjectEvalRuleId,@ResDesc,@ResAttRelaId,@OperatorEvalScroe)";
                                result = conn.Execute(Sql, model, transaction);
                            });
                        }

                        //添加投标人操作顺序表
                        if (lsBidderRecordModel != null)
                        {
                            // Bidder records are plain inserts with no earlier delete in this
                            // method.
                            lsBidderRecordModel.ForEach(model =>
                            {
                                Sql = "INSERT INTO tb_BidderRecord (RecordID,BidderID,BidSectionID,SortNumber,HideName,BidderDate,IsSign,SignTime,BidderAmount,IsWinner,Score,State,Remark,Creator,CreateTime,Updator,UpdateTime,OperatorAuditStatus) VALUES (@RecordID,@BidderID,@BidSectionID,@SortNumber,@HideName,@BidderDate,@IsSign,@SignTime,@BidderAmount,@IsWinner,@Score,@State,@Remark,@Creator,@CreateTime,@Updator,@UpdateTime,@OperatorAuditStatus)";
                                result = conn.Execute(Sql, model, transaction);
                            });
                        }

                        if (lsBidderModel != null)
                        {
                            lsBidderModel.ForEach(model =>
                            {
                                //添加投标人信息
                                Sql = "delete from tb_Bidder where ID=@ID";
                                // Bidders are replaced by ID. The SynchronousID written here is
                                // the value GetSynBidder searches on.
                                result = conn.Execute(Sql, model, transaction);

                                Sql = "INSERT INTO tb_Bidder (ID,Name,SynchronousID,ContactPhone,ContactPerson,Company,Remark,LoginID,Creator,CreateTime,Updator,UpdateTime,EnterpriseID) VALUES (@ID,@Name,@SynchronousID,@ContactPhone,@ContactPerson,@Company,@Remark,@LoginID,@Creator,@CreateTime,@Updator,@UpdateTime,@EnterpriseID)";
                                result = conn.Execute(Sql, model, transaction);


                            });
                        }

                        Sql = "INSERT INTO tb_OpenList (ListID,BidSectionID,StageNum,Remark,Creator,CreateTime,Updator,UpdateTime) VALUES (@ListID,@BidSectionID,@StageNum,@Remark,@Creator,@CreateTime,@Updator,@UpdateTime)";
                        // OpenModel is inserted without a null check, unlike the lists. The field
                        // rows below carry their own ListID.
                        result = conn.Execute(Sql, OpenModel, transaction);

                        if (lsOpenListFieldModel != null)
                        {
                            lsOpenListFieldModel.ForEach(model =>
                            {

                                Sql = "INSERT INTO tb_OpenListField (FieldID,ListID,FieldName,SortNumber,FieldType,Creator,CreateTime,Updator,UpdateTime,IsBiderField,Remark,BidSectionID) VALUES (@FieldID,@ListID,@FieldName,@SortNumber,@FieldType,@Creator,@CreateTime,@Updator,@UpdateTime,@IsBiderField,@Remark,@BidSectionID)";
                                result = conn.Execute(Sql, model, transaction);

                            });
                        }


                        //添加投标人开标列表填写数据
                        if (lsOpenListResultModel != null)
                        {
                            // Opening-list results are plain inserts. Rows already present for the
                            // section are not removed here, unlike in ImportOpenList, which clears
                            // them.
                            lsOpenListResultModel.ForEach(model =>
                            {
                                Sql = "INSERT INTO tb_OpenListResult (ID,FieldID,BidderID,BidSectionID,Value,Remark,Creator,CreateTime,Updator,UpdateTime) VALUES (@ID,@FieldID,@BidderID,@BidSectionID,@Value,@Remark,@Creator,@CreateTime,@Updator,@UpdateTime)";
                                result = conn.Execute(Sql, model, transaction);
                            });
                        }


                        if (lsAttach != null)
                        {
                            // Attachment rows are written before the tb_BidderAttach links that
                            // point at them through AttachMentID.
                            lsAttach.ForEach(model =>
                            {
                                //添加附件
                                Sql = "INSERT INTO tb_Attachment (ID,EnterpriseID,AttRelaID,AttPath,AttFileName,AttViewName,Creater,CreateTime,TendProjectid,AttFileType,FileTitle) VALUES (@ID,@EnterpriseID,@AttRelaID,@AttPath,@AttFileName,@AttViewName,@Creater,@CreateTime,@TendProjectid,@AttFileType,@FileTitle)";
                                result = conn.Execute(Sql, model, transaction);
                            });
                        }

                        if (lsBidAttach != null)
                        {
                            lsBidAttach.ForEach(model =>
                            {
                                Sql = "INSERT INTO tb_BidderAttach (ID,RecordID,BidSectionID,BidderID,AttachMentID,Remark,Creator,CreateTime) VALUES (@ID,@RecordID,@BidSectionID,@BidderID,@AttachMentID,@Remark,@Creator,@CreateTime)";
                                result = conn.Execute(Sql, model, transaction);
                            });
                        }

                        // All ten groups commit together, or none do.
                        transaction.Commit();
                        return true;
                    }


                    catch (Exception e)
                    {
                        // Here Rollback runs before logging; either way the transaction's writes
                        // are discarded and the method returns false.
                        transaction.Rollback();
                        LogHelper.WriteException(e);
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// 同步专家
        /// </summary>
        public bool SynchronousExpert(ProjectPara Para, List<ExperterModel> lsExperterModel, List<ExperterRecordModel> lsExperterRecordModel, List<SupervisionModel> lsSupervisionModel, List<LoginModel> LsLoginModel)
        {
            // Copies a section's experts in one transaction. Experts are replaced by ID, login
            // accounts are added only when their LoginId is new, and expert records are appended.
            // Returns true on commit, or false after a rolled-back, logged exception.
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction transaction = conn.BeginTransaction())
                {
                    string Sql;
                    int result;
                    try
                    {

                        if (lsExperterModel != null)
                        {
                            lsExperterModel.ForEach(Model =>
                            {
                                //添加专家

                                Sql = "delete from tb_Experter where ID =@ID ";
                                // Unlike in SynchronousUsers, the delete matches only ID, so a row
                                // with the same SynchronousID under another ID stays in place.
                                result = conn.Execute(Sql, Model, transaction);


                                Sql = @"INSERT INTO tb_Experter(ID,Name,Company,LoginID,Title,Phone,Creator,CreateTime,EnterpriseID,SynchronousID) VALUES (@ID,@Name,@Company,@LoginID,@Title,@Phone,@Creator,@CreateTime,@EnterpriseID,@SynchronousID)";

                                result = conn.Execute(Sql, Model, transaction);
                            });
                        }


                        if (LsLoginModel != null)
                        {
                            LsLoginModel.ForEach(Model =>
                            {
                                // Existence is checked by LoginId alone, so an existing account
                                // keeps its old user name, password and status, and nothing is
                                // updated.
                                Sql = " select 1 from tb_Login where LoginId =@LoginId ";
                                var count = conn.Query(Sql, Model, transaction, true).Count();
                                if (count == 0)
                                {
                                    Sql = @"INSERT INTO tb_Login(LoginId,UserCode,UserName,UserPWD,UserStatus,IsOnLine,UserType,CANumber,Remark,EnterpriseID) values
                                                    (@LoginId,@UserCode,@UserName,@UserPWD,@UserStatus,@IsOnLine,@UserType,@CANumber,@Remark,@EnterpriseID ) ";
                                    conn.Execute(Sql, Model, transaction);
                                }
                            });
                        }

                        //添加专家操作顺序表
                        if (lsExperterRecordModel != null)
                        {
                            lsExperterRecordModel.ForEach(Model =>
                            {
                                // Expert records are only inserted here; within this class they
                                // are cleared by DeleteExpert when SynchronousProject replaces a
                                // project.
                                Sql = "INSERT INTO tb_ExperterRecord (ID,ExperterID,BidSectionID,IsSign,IsLeader,IsCustomer,EvaluationDate,Creator,CreateTime,EvalNodeStepID,EvalState) VALUES (@ID,@ExperterID,@BidSectionID,@IsSign,@IsLeader,@IsCustomer,@EvaluationDate,@Creator,@CreateTime,@EvalNodeStepID,@EvalState)";
                                result = conn.Execute(Sql, Model, transaction);
                            });
                        }

                        transaction.Commit();
                        return true;
                    }
                    catch (Exception e)
                    {
                        transaction.Rollback();
                        LogHelper.WriteException(e);
                    }
                }

                return false;
            }
        }
        /// <summary>
        /// Replaces the evaluation method of one section. If tb_evalmethod already has a row for
        /// VM.BidSectionID, its step items and results, steps, priorities, price weights, NodeType
        /// 14 system nodes and the method row are removed. Then VM, its steps with their conformity
        /// and technical items, and its priorities are inserted, with sort numbers rewritten as
        /// consecutive values from 1. Returns true on commit or when there is nothing to import,
        /// and false after a logged, rolled-back exception.
        /// </summary>
        public bool ImportEvalMethod(EvalMethodVM VM)
        {
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction transaction = conn.BeginTransaction())
                {
                    string Sql;
                    int result;
                    try
                    {
                        // A null VM or an empty step list returns true before any statement runs,
                        // so an existing method for the section is left as it is.
                        if (VM == null)
                        {
                            return true;
                        }
                        if (VM.EvalStepList == null || VM.EvalStepList.Count == 0)
                        {
                            return true;
                        }

                        Sql = "SELECT ID from tb_evalmethod where bidsectionID=@BidSectionID ;";
                        // ExecuteScalar returns the first column of the first row, or null when
                        // the section has no method yet. In that case the whole delete block is
                        // skipped and only the inserts run.
                        var ObjID = conn.ExecuteScalar(Sql, new { BidSectionID = VM.BidSectionID }, transaction);

                        if (ObjID != null)
                        {
                            string id = ObjID.ToString();
                            // These rows are found by joining to tb_evalstep on StepID, so the
                            // deletes must run before tb_evalstep is cleared below. Otherwise the
                            // join would match nothing and the rows would stay.
                            if (dbHelper.dbType == DBType.MsSql)
                            {
                                #region 删除评审项

                                Sql = @"DELETE t1.* from tb_meetitemresult t1 ,tb_evalstep t2 
                                where t1.StepID=t2.StepID and t2.EvalMethodID=@EvalMethodID ;";
                                result = conn.Execute(Sql, new { EvalMethodID = id }, transaction);

                                Sql = @"DELETE t1.* from tb_technologyresult t1 ,tb_evalstep t2 
                                where t1.StepID=t2.StepID and t2.EvalMethodID=@EvalMethodID;";
                                result = conn.Execute(Sql, new { EvalMethodID = id }, transaction);

                                Sql = @"DELETE t1.* from tb_evalconformitem t1 ,tb_evalstep t2 
                                where t1.StepID=t2.StepID and t2.EvalMethodID=@EvalMethodID ;";
                                result = conn.Execute(Sql, new { EvalMethodID = id }, transaction);

                                Sql = @"DELETE t1.* from tb_technologyitem t1 ,tb_evalstep t2 
                                where t1.StepID=t2.StepID and t2.EvalMethodID=@EvalMethodID ;";
                                result = conn.Execute(Sql, new { EvalMethodID = id }, transaction);


                                #endregion
                            }
                            else if (dbHelper.dbType == DBType.MySql)
                            {

                                #region MYSQL 需要关联删除

                                // The MySQL form selects the matching IDs through an inner join in
                                // a subquery and then deletes by ID, covering the same four tables
                                // as the branch above.
                                Sql = @"delete from tb_meetitemresult where ID in(
                                select t1.ID from tb_meetitemresult t1 inner join tb_evalstep t2
                                on t1.StepID = t2.StepID and t2.EvalMethodID = @EvalMethodID)";
                                result = conn.Execute(Sql, new { EvalMethodID = id }, transaction);


                                Sql = @"delete from tb_technologyresult where ID in(
                                select t1.ID from tb_technologyresult t1 inner join tb_evalstep t2
                                on t1.StepID = t2.StepID and t2.EvalMethodID = @EvalMethodID)";
                                result = conn.Execute(Sql, new { EvalMethodID = id }, transaction);

                                Sql = @"delete from tb_evalconformitem where ID in(
                                select t1.ID from tb_evalconformitem t1 inner join tb_evalstep t2
                                on t1.StepID = t2.StepID and t2.EvalMethodID = @EvalMethodID)";
                                result = conn.Execute(Sql, new { EvalMethodID = id }, transaction);

                                Sql = @"delete from tb_technologyitem where ID in(
                                select t1.ID from tb_technologyitem t1 inner join tb_evalstep t2
                                on t1.StepID = t2.StepID and t2.EvalMethodID = @EvalMethodID)";
                                result = conn.Execute(Sql, new { EvalMethodID = id }, transaction);

                                #endregion

                            }

                            // Only system nodes with NodeType 14 are removed; the section's other
                            // node types stay.
                            Sql = "DELETE  from tb_systemnode where bidsectionID=@BidSectionID and NodeType=14;";
                            result = conn.Execute(Sql, new { BidSectionID = VM.BidSectionID }, transaction);

                            // Steps are deleted after the join-based deletes and before the method
                            // row, which is removed last.
                            Sql = "delete from tb_evalstep where EvalMethodID=@EvalMethodID ;";
                            result = conn.Execute(Sql, new { EvalMethodID = id }, transaction);

                            Sql = "DELETE  from tb_EvalPriority where EvalMethodID=@EvalMethodID ;";
                            result = conn.Execute(Sql, new { EvalMethodID = id }, transaction);//优先级

                            // Price weights are keyed by section, not by method ID, so every row
                            // of the section goes.
                            Sql = "delete from tb_evalpriceconfig where BidSectionID=@BidSectionID ;";
                            result = conn.Execute(Sql, new { BidSectionID = VM.BidSectionID }, transaction);//删除价格权重

                            Sql = "delete from tb_evalmethod where ID=@EvalMethodID ;";
                            result = conn.Execute(Sql, new { EvalMethodID = id }, transaction);


                        }

                        Sql = @"INSERT INTO tb_EvalMethod (ID,BidSectionID,TenderListID,MethodType,ScoreType,StageNum,ResultSetType,IsSubmit,SumScore,EvalSortType,Creator,CreateTime,Updator,UpdateTime) VALUES (@ID,@BidSectionID,@TenderListID,@MethodType,@ScoreType,@StageNum,@ResultSetType,@IsSubmit,@SumScore,@EvalSortType,@Creator,@CreateTime,@Updator,@UpdateTime)";
                        // The method row comes from VM's own properties. VM.ID is also the
                        // fallback EvalMethodID or EvalID for items that lack one.
                        result = conn.Execute(Sql, VM, transaction);

                        // The step lambda captures index and adds one after each step, which gives
                        // consecutive SortNumbers.
                        int index = 1;
                        #region  //添加评审方法下环节对应的序号 

                        if (VM.EvalStepList != null)
                        {
                            // Steps are ordered by their incoming SortNumber and then renumbered
                            // from 1. For example, SortNumbers 5, 2 and 9 are inserted as 1, 2 and
                            // 3 in the order 2, 5, 9. OrderBy is stable, so equal numbers keep
                            // their list order. The sorted list replaces VM.EvalStepList, so the
                            // caller sees the new order and numbers.
                            VM.EvalStepList = VM.EvalStepList.OrderBy(s => s.SortNumber).ToList();
                            VM.EvalStepList.ForEach(model =>
                            {
                                model.SortNumber = index;
                                Sql = "INSERT INTO tb_EvalStep (StepID,EvalMethodID,StepName,StepType,MeetType,StatisticsType,Score,SortNumber,FieldID,HaveBond,Remark,Creator,CreateTime,Updator,UpdateTime,AllowIncluded,EvalMethodType) VALUES (@StepID,@EvalMethodID,@StepName,@StepType,@MeetType,@StatisticsType,@Score,@SortNumber,@FieldID,@HaveBond,@Remark,@Creator,@CreateTime,@Updator,@UpdateTime,@AllowIncluded,@EvalMethodType)";
                                result = conn.Execute(Sql, model, transaction);

                                #region 添加资格性评审展开

                                if (model.ConformItemList != null)
                                {
                                    // Conformity items are numbered 1, 2, 3 in list order within
                                    // each step, without sorting. A missing EvalMethodID takes
                                    // VM.ID, and a missing ItemParentID becomes the string "0".
                                    int indexTemp = 1;
                                    model.ConformItemList.ForEach(c =>
                                    {
                                        if (string.IsNullOrEmpty(c.EvalMethodID)) c.EvalMethodID = VM.ID;
                                        if (string.IsNullOrEmpty(c.ItemParentID)) c.ItemParentID = "0";
                                        c.SortNumber = indexTemp;
                                        Sql = @"INSERT INTO tb_EvalConformItem (ID,StepID,EvalMethodID,ItemName,ItemParentID,SortNumber,DeviationID,DeviationType,MaxNum,Description,Remark,IsCatalog,Level,IsSubmit,Creator,CreateTime,Updator,UpdateTime,ChapterID) VALUES (@ID,@StepID,@EvalMethodID,@ItemName,@ItemParentID,@SortNumber,@DeviationID,@DeviationType,@MaxNum,@Description,@Remark,@IsCatalog,@Level,@IsSubmit,@Creator,@CreateTime,@Updator,@UpdateTime,@ChapterID)";
                                        result = conn.Execute(Sql, c, transaction);
                                        indexTemp++;
                                    });
                                }

                                #endregion

                                #region 添加技术性评审展开

                                if (model.TechnologyItemList != null)
                                {
                                    // Technical items get the same treatment, with EvalID
                                    // defaulting to VM.ID; each step starts its count again at 1.
                                    int indexTemp = 1;
                                    model.TechnologyItemList.ForEach(c =>
                                    {
                                        if (string.IsNullOrEmpty(c.EvalID)) c.EvalID = VM.ID;
                                        if (string.IsNullOrEmpty(c.ItemParentID)) c.ItemParentID = "0";
                                        c.SortNumber = indexTemp;

                                        Sql = @"INSERT INTO tb_TechnologyItem (ID,StepID,EvalID,ItemName,ItemParentID,SortNumber,MaxScore,ScoreRange,ScoreRangeType,TechnologyType,Description,Level,IsCatalog,IsSubmit,Remark,Creator,CreateTime,Updator,UpdateTime,ChapterID) VALUES (@ID,@StepID,@EvalID,@ItemName,@ItemParentID,@SortNumber,@MaxScore,@ScoreRange,@ScoreRangeType,@TechnologyType,@Description,@Level,@IsCatalog,@IsSubmit,@Remark,@Creator,@CreateTime,@Updator,@UpdateTime,@ChapterID)";
                                        result = conn.Execute(Sql, c, transaction);
                                        indexTemp++;
                                    });
                                }
                                #endregion

                                index++;
                            });
                        }

                        #endregion

                        #region 插入优先级 数量不确定先放在此处

                        if (VM.PriorityList != null)
                        {
                            // Priorities are numbered from 1 in list order. index is reset because
                            // the step loop leaves it at the step count plus one; three steps
                            // leave it at 4.
                            index = 1;
                            VM.PriorityList.ForEach(model =>
                            {
                                model.SortNumber = index;
                                Sql = "INSERT INTO tb_EvalPriority (ID,StepID,EvalMethodID,SortNumber,SortType,Remark,Creator,CreateTime,Updator,UpdateTime) VALUES (@ID,@StepID,@EvalMethodID,@SortNumber,@SortType,@Remark,@Creator,@CreateTime,@Updator,@UpdateTime)";
                                result = conn.Execute(Sql, model, transaction);
                                index++;
                            });

                        }

                        #endregion

                        // The method, steps, items and priorities become visible together only at
                        // this commit.
                        transaction.Commit();
                        return true;
                    }
                    catch (Exception e)
                    {
                        LogHelper.WriteException(e);
                        transaction.Rollback();
                    }
                }

                return false;
            }

        }

        /// <summary>
        /// 导入开标一览表
        /// </summary>
        public bool ImportOpenList(OpenListVM VM)
        {
            // Replaces the opening list of one section and stage. The fields of that stage's lists
            // are deleted first, then the lists, then every opening-list result of the section. VM
            // is then inserted as the new list, followed by its fields. Returns true on commit and
            // false after a logged rollback.
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction transaction = conn.BeginTransaction())
                {
                    string Sql;
                    int result;
                    try
                    {

                        // Fields are deleted first because this subquery finds their ListIDs in
                        // tb_openlist, which the next statement removes. VM supplies BidSectionID
                        // and StageNum.
                        Sql = @"delete from tb_openlistfield WHERE BidSectionID=@BidSectionID and ListID  IN 
                        (SELECT ListID from tb_openlist WHERE  BidSectionID=@BidSectionID and StageNum=@StageNum );";
                        result = conn.Execute(Sql, VM, transaction);
                        Sql = @"delete from tb_OpenList where BidSectionID=@BidSectionID and StageNum=@StageNum; ";
                        result = conn.Execute(Sql, VM, transaction);
                        // Results are cleared for the whole section, not only this stage, because
                        // this delete filters by BidSectionID alone.
                        Sql = @"delete from tb_openlistresult where BidSectionID=@BidSectionID";
                        result = conn.Execute(Sql, VM, transaction);
                        Sql = @"INSERT INTO tb_OpenList (ListID,BidSectionID,StageNum,Remark,Creator,CreateTime,Updator,UpdateTime) VALUES (@ListID,@BidSectionID,@StageNum,@Remark,@Creator,@CreateTime,@Updator,@UpdateTime)";
                        // VM itself is written as the list row. Each field below is inserted with
                        // its own ListID, which is not copied from VM.
                        result = conn.Execute(Sql, VM, transaction);

                        if (VM.lsOpenListField != null)
                        {
                            VM.lsOpenListField.ForEach(model =>
                            {

                                Sql = @"INSERT INTO tb_OpenListField (FieldID,ListID,FieldName,SortNumber,FieldType,Creator,CreateTime,Updator,UpdateTime,IsBiderField,Remark,BidSectionID, Unit) VALUES 
                                (@FieldID,@ListID,@FieldName,@SortNumber,@FieldType,@Creator,@CreateTime,@Updator,@UpdateTime,@IsBiderField,@Remark,@BidSectionID, @Unit)";
                                result = conn.Execute(Sql, model, transaction);

                            });
                        }
                        transaction.Commit();
                        return true;
                    }
                    catch (Exception E)
                    {
                        // Unlike in the other methods, the catch returns false itself, so no
                        // return follows the using blocks.
                        LogHelper.WriteException(E);
                        transaction.Rollback();
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// 导入专家投标人打分结果一览表
        /// </summary>
        public bool ImportOpenListResult(List<OpenListResultVM> ls)
        {
            // Replaces one bidder's opening-list values for a section. Only the first item's
            // BidSectionID and BidderID choose which rows are deleted, so items with other values
            // are added next to any rows already stored for them.
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction transaction = conn.BeginTransaction())
                {
                    string Sql;
                    int result;
                    try
                    {
                        if (ls != null)
                        {
                            Sql = "delete from tb_OpenListResult where BidSectionID=@BidSectionID and BidderID=@BidderID";
                            // An empty list makes ls[0] throw ArgumentOutOfRangeException, which
                            // is caught and rolled back, and the method returns false. A null list
                            // skips both steps, commits an empty transaction and returns true.
                            result = conn.Execute(Sql, ls[0], transaction);

                            ls.ForEach(model =>
                            {
                                // Unlike the result insert in SynchronousBidder, this insert also
                                // stores IsSubmit.
                                Sql = "INSERT INTO tb_OpenListResult (ID,FieldID,BidderID,BidSectionID,Value,IsSubmit,Remark,Creator,CreateTime,Updator,UpdateTime) VALUES (@ID,@FieldID,@BidderID,@BidSectionID,@Value,@IsSubmit,@Remark,@Creator,@CreateTime,@Updator,@UpdateTime)";
                                result = conn.Execute(Sql, model, transaction);
                            });

                        }
                        transaction.Commit();
                        return true;
                    }
                    catch (Exception e)
                    {
                        transaction.Rollback();
                        LogHelper.WriteException(e);
                    }
                }

                return false;
            }
        }




    }

}
