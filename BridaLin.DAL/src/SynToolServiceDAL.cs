/*
 * Copies one tendering project, with everything hanging off it, between the EasyBid database and a
 * SynProjectModel object graph. The public read method loads the project row and then fills the
 * graph top-down. Its bid sections come first, because every later loader walks
 * SynModel.lsBidSection and attaches that section's bidders, attachments, open lists, nodes,
 * experts, evaluation method and evaluation nodes. The public save method writes the same graph
 * back inside a single transaction: it deletes and re-inserts the project, then runs a fixed chain
 * of per-section savers, and rolls back everything if any statement throws. A third method only
 * flags a project as synchronized. All methods run their statements through Dapper on a connection
 * opened per call, and they share the mutable Sql and i fields.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using BridaLin.Model;
using Dapper;
using BridaLin.DB.Common.Utility;
using BridaLin.IDAL;
using BridaLin.Model.Common;
using BridaLin.QueryDTO;
using BridaLin.Log.Utility;
using BridaLin.ViewModel;
using Maticsoft.DBUtility;

namespace BridaLin.DAL
{
    /// <summary>
    /// Data-access class behind ISynToolServiceDAL. Every public method opens its own connection
    /// and closes it before returning, so the only state kept between calls is the two scratch
    /// fields below.
    /// </summary>
    public class SynToolServiceDAL : ISynToolServiceDAL
    {
        /// <summary>
        /// Source of connections. OpenConnection is called with the EasyBid database id, and the
        /// save method calls BeginTransaction on the result straight away, so the connection it
        /// returns must already be open.
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();
        /// <summary>
        /// Holds the SQL text for the next Dapper call. Every step overwrites it just before
        /// executing, so its value only matters between an assignment and the call that follows.
        /// Lambdas inside ForEach loops write it as well.
        /// </summary>
        private string Sql;
        /// <summary>
        /// Receives the affected-row count from each Execute call. Each assignment replaces the
        /// previous count.
        /// </summary>
        private int i;

        /// <summary>
        /// Builds the full sync graph for one project id. It returns null when no tb_project row
        /// matches. Otherwise it returns a SynProjectModel holding the project, the tender, the bid
        /// sections with all their child data, and one price-method row. All queries share the
        /// single connection opened here.
        /// </summary>
        public SynProjectModel GetSynProjectModel(string ProjectID)
        {

            // The project id is passed as a Dapper parameter, and Dapper binds @ProjectID from the
            // anonymous object's property of the same name.
            Sql = "select * from tb_project where ProjectID=@ProjectID";
            using (IDbConnection conn= dbHelper.OpenConnection(DBHelper.DatabaseId.EasyBid))
            {
                // FirstOrDefault yields null when the query returns no rows. That null is the only
                // case that makes this method return null.
                ProjectModel ProjectModel = conn.Query<ProjectModel>(Sql, new { ProjectID = ProjectID }).FirstOrDefault();
                if (ProjectModel == null)
                    return null;
                // This query has no WHERE clause, so it reads the whole tb_EvalPriceMethod table
                // and keeps only the first row returned, whichever project is being loaded. It is
                // read before the section loaders run and stored on the model at the end.
                Sql = "select * from tb_EvalPriceMethod ";
                EvalPriceMethodModel EvalPriceMethodModel = conn.Query<EvalPriceMethodModel>(Sql).FirstOrDefault();//工具库用
                SynProjectModel SynModel = new SynProjectModel();
                // lsLogin is created up front because the expert loader appends login rows to it,
                // and so does the manager loader. Leaving it null would make those Add calls
                // throw.
                SynModel.lsLogin = new List<LoginModel>();
                SynModel._ProjectModel = ProjectModel;
                // GetSection must run before every loader inside the branch below, because each of
                // them iterates SynModel.lsBidSection and reads _BidSectionModel.BidSectionID from
                // each entry.
                GetSection(conn, SynModel);
                // GetTender depends only on _ProjectModel.TenderID, so its place in this order is
                // free, as long as it comes after _ProjectModel is set.
                GetTender(conn, SynModel);
                // GetSection always assigns a list, because Dapper's ToList never returns null. So
                // this branch runs even for a project with no sections, and each loader then
                // iterates an empty list and adds nothing.
                if (SynModel.lsBidSection != null)
                {
                    GetBidder(conn, SynModel);
                    GetBidderAttach(conn, SynModel);
                    GetOpen(conn, SynModel);
                    GetBidNode(conn, SynModel);
                    GetExpert(conn, SynModel);
                    GetMethod(conn, SynModel);
                    GetEvalNode(conn, SynModel);
                }
                // Stored after the section loaders run. The price method does not depend on them,
                // so this could sit anywhere once the row has been read.
                SynModel._EvalPriceMethodModel = EvalPriceMethodModel;
                return SynModel;
            }           
        }

        /// <summary>
        /// 取标段
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="SynModel"></param>
        private void GetSection(IDbConnection conn, SynProjectModel SynModel)
        {
            // Selects every bid section whose ProjectID equals the loaded project's id.
            StringBuilder strSqlBigSection = new StringBuilder();
            strSqlBigSection.Append("select * from tb_BidSection");
            strSqlBigSection.Append("  where ProjectID=@ProjectID");

            List<BidSectionModel> BidSectionList = conn.Query<BidSectionModel>(strSqlBigSection.ToString(), new { ProjectID = SynModel._ProjectModel.ProjectID }).ToList();
            // ToList gives an empty list when nothing matches, so this test passes for zero
            // sections too and leaves lsBidSection empty rather than null.
            if (BidSectionList != null)
            {
                SynModel.lsBidSection = new List<BridaLin.Model.SynBidSection>();
                BidSectionList.ForEach(model =>
                {
                    // Each section row is wrapped in a SynBidSection, and the later loaders hang
                    // that section's child lists on this wrapper. The section order is whatever
                    // order the database returns, since the query has no ORDER BY.
                    BridaLin.Model.SynBidSection SynBid = new BridaLin.Model.SynBidSection();
                    SynBid._BidSectionModel = model;
                    SynModel.lsBidSection.Add(SynBid);
                });
            }
         }
        /// <summary>
        /// 取监督人
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="SynModel"></param>
        private void GetManage(IDbConnection conn, SynProjectModel SynModel)
        {
            //参数化传值
            Sql = "select * from tb_ManagerRecord  where ProjectID=@ProjectID";
            // Loads the link rows between the project and its supervising managers. Each link row
            // carries a ManagerID that is resolved in the loop below.
            SynModel.lsManagerRecord = conn.Query<ManagerRecordModel>(Sql, new { ProjectID = SynModel._ProjectModel.ProjectID }).ToList();
            if (SynModel.lsManagerRecord != null)
            {
                SynModel.lsManager = new List<ManagerModel>();
                // Issues one tb_Manager query per link row. A link whose manager row no longer
                // exists is skipped silently.
                SynModel.lsManagerRecord.ForEach(model =>
                {
                    Sql = "select * from tb_Manager where ID=@ID";
                    ManagerModel ManagerModel = conn.Query<ManagerModel>(Sql, new { ID = model.ManagerID }).FirstOrDefault();
                    if (ManagerModel!= null)
                    {
                        SynModel.lsManager.Add(ManagerModel);

                        // The manager's own login row goes into the project-level lsLogin list,
                        // not into anything on a section. That list was created in
                        // GetSynProjectModel before this point.
                        Sql = "select * from tb_login where LoginId=@LoginId";
                        LoginModel ManagerLoginModel = conn.Query<LoginModel>(Sql, new { LoginId = ManagerModel.LoginID }).FirstOrDefault();
                        if (ManagerLoginModel != null)
                            SynModel.lsLogin.Add(ManagerLoginModel);
                    }
                });
            }
        }
        /// <summary>
        /// 取招标人
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="SynModel"></param>
        private void GetTender(IDbConnection conn, SynProjectModel SynModel)
        {
            //参数化传值
            Sql = "select * from tb_Tender  where TenderID=@TenderID";
            // Leaves _TenderModel null when the project's TenderID matches no tb_Tender row. The
            // save method then deletes any tender row with that id and inserts nothing.
            SynModel._TenderModel = conn.Query<TenderModel>(Sql, new { TenderID = SynModel._ProjectModel.TenderID }).FirstOrDefault();
        }
        /// <summary>
        /// 取投标人
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="SynModel"></param>
        private void GetBidder(IDbConnection conn, SynProjectModel SynModel)
        {
            // For each section, loads its bidder link records, resolves each record to a tb_Bidder
            // row, and then loads the section's deposit rows.
            SynModel.lsBidSection.ForEach(SynSection =>
            {
                //参数化传值
                Sql = "select * from tb_BidderRecord  where BidSectionID=@BidSectionID";
                // lsBidderRecord keeps every link row for the section. lsBidder keeps only the
                // bidders that still exist, so the two lists can differ in length.
                SynSection.lsBidderRecord = conn.Query<BidderRecordModel>(Sql, new { BidSectionID = SynSection._BidSectionModel.BidSectionID }).ToList();
                if (SynSection.lsBidderRecord != null)
                {
                    SynSection.lsBidder = new List<BidderModel>();
                    SynSection.lsBidderRecord.ForEach(model =>
                    {
                        Sql = "select * from tb_Bidder where ID=@ID";
                        // One query runs per bidder record. When two records point to the same
                        // BidderID, the same bidder is added twice to lsBidder.
                        BidderModel BidderModel = conn.Query<BidderModel>(Sql, new { ID = model.BidderID }).FirstOrDefault();                        
                        if (BidderModel != null)
                            SynSection.lsBidder.Add(BidderModel);
                    });
                }
                //参数化传值
                Sql = "select * from tb_Deposit  where BidSectionID=@BidSectionID";
                // Deposits are read per section regardless of whether the section has any bidder
                // records.
                SynSection.lsDepositModel = conn.Query<DepositModel>(Sql, new { BidSectionID = SynSection._BidSectionModel.BidSectionID }).ToList();
            });
        }
        /// <summary>
        /// 取投标人附件关联
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="SynModel"></param>
        private void GetBidderAttach(IDbConnection conn, SynProjectModel SynModel)
        {
            // Attachments follow the same two-step shape as bidders. The section's tb_BidderAttach
            // link rows are loaded first, and then each link's AttachMentID is resolved to a
            // tb_Attachment row.
            SynModel.lsBidSection.ForEach(SynSection =>
            {
                //参数化传值
                Sql = "select * from tb_BidderAttach  where BidSectionID=@BidSectionID";
                SynSection.lsBidderAttach = conn.Query<BidderAttachModel>(Sql, new { BidSectionID = SynSection._BidSectionModel.BidSectionID }).ToList();
                if (SynSection.lsBidderAttach != null)
                {
                    SynSection.lsAttachment = new List<AttachmentModel>();
                    SynSection.lsBidderAttach.ForEach(model =>
                    {
                        Sql = "select * from tb_Attachment  where ID=@ID";
                        // A link whose attachment row no longer exists is skipped, so lsAttachment
                        // can be shorter than lsBidderAttach.
                        AttachmentModel AttachmentModel = conn.Query<AttachmentModel>(Sql, new { ID = model.AttachMentID }).FirstOrDefault();
                        if(AttachmentModel!= null)
                            SynSection.lsAttachment.Add(AttachmentModel);
                    });
                }
            });
        }
        /// <summary>
        /// 获取开标信息
        /// </summary>
        private void GetOpen(IDbConnection conn, SynProjectModel SynModel)
        {
            // Loads the section's bid-opening data. tb_OpenList yields a single row (the first
            // one) or null, while its fields, its results and the opening settings each yield a
            // list.
            SynModel.lsBidSection.ForEach(SynSection =>
            {
                Sql = "select * from tb_OpenList  where BidSectionID=@BidSectionID";
                 SynSection._OpenListModel=  conn.Query<OpenListModel>(Sql, new { BidSectionID = SynSection._BidSectionModel.BidSectionID }).FirstOrDefault();
                Sql = "select * from tb_OpenListField  where BidSectionID=@BidSectionID";
                 SynSection.lsOpenListField= conn.Query<OpenListFieldModel>(Sql, new { BidSectionID = SynSection._BidSectionModel.BidSectionID }).ToList();
                Sql = "select * from tb_OpenListResult  where BidSectionID=@BidSectionID";
                SynSection.lsOpenListResult = conn.Query<OpenListResultModel>(Sql, new { BidSectionID = SynSection._BidSectionModel.BidSectionID }).ToList();
                Sql = "select * from tb_BidOpenSetting  where BidSectionID=@BidSectionID";
                SynSection.lsBidOpenSetting = conn.Query<BidOpenSettingModel>(Sql, new { BidSectionID = SynSection._BidSectionModel.BidSectionID }).ToList();
            });
        }
        /// <summary>
        /// 评标过程
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="SynModel"></param>
        private void GetBidNode(IDbConnection conn, SynProjectModel SynModel)
        {
            SynModel.lsBidSection.ForEach(SynSection =>
            {
                // Loads both sets of bid-process node rows for the section, keyed by BidSectionID.
                Sql = "select * from tb_BidNodeChildren  where BidSectionID=@BidSectionID";
                SynSection.lsBidNodeChildren = conn.Query<BidNodeChildrenModel>(Sql, new { BidSectionID = SynSection._BidSectionModel.BidSectionID }).ToList();
                Sql = "select * from tb_BidNodeControl  where BidSectionID=@BidSectionID";
                SynSection.lsBidNodeControl = conn.Query<BidNodeControlModel>(Sql, new { BidSectionID = SynSection._BidSectionModel.BidSectionID }).ToList();
            });
        }        
        /// <summary>
        /// 评标专家
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="SynModel"></param>
        private void GetExpert(IDbConnection conn, SynProjectModel SynModel)
        {
            SynModel.lsBidSection.ForEach(SynSection =>
            {
                // Uses an explicit column list instead of select *. Dapper maps each listed column
                // onto the ExperterRecordModel property with the same name.
                Sql = "select IsSubmit,EvalState,IsSignture,ID,HideName,ExperterID,BidSectionID,IsSign,IsLeader,IsCustomer,EvaluationDate,Creator,CreateTime,Updator,UpdateTime,EvalNodeStepID,RecommendID,IsSignture from tb_ExperterRecord  where BidSectionID=@BidSectionID";
                SynSection.lsExperterRecord = conn.Query<ExperterRecordModel>(Sql, new { BidSectionID = SynSection._BidSectionModel.BidSectionID }).ToList();
                if (SynSection.lsExperterRecord != null)
                {
                    SynSection.lsExperter = new List<ExperterModel>();
                    SynSection.lsExperterRecord.ForEach(model =>
                    {
                        // Each expert record is resolved to its tb_Experter row, and records whose
                        // expert no longer exists are skipped.
                        Sql = "select * from tb_Experter   where ID=@ID";
                        ExperterModel ExperterModel = conn.Query<ExperterModel>(Sql, new { ID = model.ExperterID }).FirstOrDefault();
                        if (ExperterModel != null)
                        {
                            SynSection.lsExperter.Add(ExperterModel);

                            // As with managers, the expert's login goes into the project-level
                            // lsLogin list. Experts found in several sections therefore add their
                            // login once per section.
                            Sql = "select * from tb_login where LoginId=@LoginId";
                            LoginModel ExperterLoginModel = conn.Query<LoginModel>(Sql, new { LoginId = ExperterModel.LoginID }).FirstOrDefault();
                            if (ExperterLoginModel != null)
                                SynModel.lsLogin.Add(ExperterLoginModel);
                        }
                    });
                }
                // Supervision rows are loaded for every section, outside the expert-record branch,
                // so they are read even when the section has no experts.
                Sql = "select * from tb_Supervision  where BidSectionID=@BidSectionID";
                SynSection.lsSupervision = conn.Query<SupervisionModel>(Sql, new { BidSectionID = SynSection._BidSectionModel.BidSectionID }).ToList();
            });

        }
        /// <summary>
        /// 评标方法
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="SynModel"></param>
        private void GetMethod(IDbConnection conn, SynProjectModel SynModel)
        {
            SynModel.lsBidSection.ForEach(SynSection =>
            {
                // Takes only the first tb_EvalMethod row for the section. When the section has
                // none, every step, score and item list below stays null.
                Sql = "select * from tb_EvalMethod  where BidSectionID=@BidSectionID";
                SynSection._EvalMethodModel = conn.Query<EvalMethodModel>(Sql, new { BidSectionID = SynSection._BidSectionModel.BidSectionID }).FirstOrDefault();
                if (SynSection._EvalMethodModel != null)
                {
                    // Steps and step scores are both looked up by the method's ID, not by the
                    // section id.
                    Sql = "select * from tb_EvalStep  where EvalMethodID=@EvalMethodID";
                    SynSection.lsEvalStep = conn.Query<EvalStepModel>(Sql, new { EvalMethodID = SynSection._EvalMethodModel.ID }).ToList();
                    
                    Sql = "select * from tb_StepScore  where EvalMethodID=@EvalMethodID";
                    SynSection.lsStepScore = conn.Query<StepScoreModel>(Sql, new { EvalMethodID = SynSection._EvalMethodModel.ID }).ToList();

                    if (SynSection.lsEvalStep != null)
                    {
                        // These five lists are created once per section, before the step loop.
                        // Items from all of the section's steps are therefore collected into the
                        // same flat lists. For example, two steps with three conformity items each
                        // give six entries: the first step's items in SortNumber order, then the
                        // second step's.
                        SynSection.lsEvalConformItem=new List<EvalConformItemModel>();
                        SynSection.lsTechnologyItem=new List<TechnologyItemModel>();
                        SynSection.lsEvalPriceConfig= new List<EvalPriceConfigModel>();
                        SynSection.lsEvalPriority= new List<EvalPriorityModel>();
                        SynSection.lsDeviationConfig=new List<DeviationConfigModel>();
                        SynSection.lsEvalStep.ForEach(model =>
                        {
                            // Conformity items are read in SortNumber order for each step, and
                            // that order carries into lsEvalConformItem.
                            Sql = "select * from tb_EvalConformItem  where StepID=@StepID order by SortNumber";
                            List<EvalConformItemModel>  EvalConformItemList = conn.Query<EvalConformItemModel>(Sql, new { StepID = model.StepID }).ToList();
                            if (EvalConformItemList != null)
                            {
                                foreach (var item in EvalConformItemList)
                                {
                                    SynSection.lsEvalConformItem.Add(item);
                                    // Each conformity item triggers its own deviation-config
                                    // query. The results are flattened into lsDeviationConfig, and
                                    // the ConformItemID stored on each row still links it back to
                                    // its item.
                                    Sql = "select * from tb_DeviationConfig  where ConformItemID=@ConformItemID";
                                    List<DeviationConfigModel> DeviationConfig = conn.Query<DeviationConfigModel>(Sql, new { ConformItemID = item.ID }).ToList();
                                    if (DeviationConfig != null)
                                    {
                                        foreach (var dt in DeviationConfig)
                                        {
                                            SynSection.lsDeviationConfig.Add(dt);
                                        }
                                    }
                                }
                            }

                            // Technology items are read per step in SortNumber order and appended
                            // to the section-wide list.
                            Sql = "select * from tb_TechnologyItem  where StepID=@StepID  order by SortNumber";
                            List<TechnologyItemModel> TechnologyItemModel = conn.Query<TechnologyItemModel>(Sql, new { StepID = model.StepID }).ToList();
                            if (TechnologyItemModel != null)
                            {
                                foreach (var item in TechnologyItemModel)
                                {
                                    SynSection.lsTechnologyItem.Add(item);                                   
                                }
                            }
                            // Price-config rows are read per step and appended without any
                            // ordering.
                            Sql = "select * from tb_EvalPriceConfig  where StepID=@StepID";
                            List<EvalPriceConfigModel> EvalPriceConfig = conn.Query<EvalPriceConfigModel>(Sql, new { StepID = model.StepID }).ToList();
                            if (EvalPriceConfig != null)
                            {
                                foreach (var ls in EvalPriceConfig)
                                {
                                    SynSection.lsEvalPriceConfig.Add(ls);
                                }
                            }
                            // Priority rows are read per step and appended to lsEvalPriority.
                            Sql = "select * from tb_EvalPriority  where StepID=@StepID";
                            List<EvalPriorityModel> EvalPriorityModel = conn.Query<EvalPriorityModel>(Sql, new { StepID = model.StepID }).ToList();
                            if (EvalPriceConfig != null)
                            {
                                foreach (var pf in EvalPriorityModel)
                                {
                                    SynSection.lsEvalPriority.Add(pf);
                                }
                            }
                        });
                    }
                }
            });
        }
        /// <summary>
        /// 评审环节及评标过程
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="SynModel"></param>
        private void GetEvalNode(IDbConnection conn, SynProjectModel SynModel)
        {
            SynModel.lsBidSection.ForEach(SynSection =>
            {
                // Evaluation nodes and process configs are keyed by BidSectionID.
                Sql = "select * from tb_EvalNode  where BidSectionID=@BidSectionID";
                SynSection.lsEvalNode = conn.Query<EvalNodeModel>(Sql, new { BidSectionID = SynSection._BidSectionModel.BidSectionID }).ToList();
                Sql = "select * from tb_EvalProcessConfig  where BidSectionID=@BidSectionID";
                SynSection.lsEvalProcessConfig = conn.Query<EvalProcessConfigModel>(Sql, new { BidSectionID = SynSection._BidSectionModel.BidSectionID }).ToList();
                // tb_EvalProcess stores the section id in a column named BidItemID, so the SQL
                // compares that column with the @BidSectionID parameter. The save path uses the
                // same column when it deletes these rows.
                Sql = "select * from tb_EvalProcess  where BidItemID=@BidSectionID";
                SynSection.lsEvalProcess = conn.Query<EvalProcessModel>(Sql, new { BidSectionID = SynSection._BidSectionModel.BidSectionID }).ToList();
            });
        }

        /// <summary>
        /// Writes a whole SynProjectModel back to the database as one transaction. For each table
        /// the pattern is delete, then insert, so saving the same model twice ends with the same
        /// rows. It returns true after a commit. On any failure it rolls back and rethrows, so it
        /// never returns false.
        /// </summary>
        public bool SaveSynProjectModel(SynProjectModel Model)
        {
            // The transaction is passed to every Execute below, including those in the private
            // savers. The connection's using block disposes the connection after the transaction
            // has been committed or rolled back.
            using (IDbConnection conn= dbHelper.OpenConnection(DBHelper.DatabaseId.EasyBid))
                using (IDbTransaction transaction = conn.BeginTransaction())
                {
                    try
                    {
                        // This removes only tb_BidSection rows. Each section's child tables are
                        // cleared later by the per-section savers, using that section's
                        // BidSectionID.
                        Sql = "delete from tb_BidSection where ProjectID=@ProjectID";
                        i = conn.Execute(Sql, new { ProjectID = Model._ProjectModel.ProjectID }, transaction); //先删子表

                        Sql = "delete from tb_Project where ProjectID=@ProjectID";
                        i = conn.Execute(Sql, new { ProjectID = Model._ProjectModel.ProjectID }, transaction);

                        // Dapper binds each @Name in the statement to the ProjectModel property of
                        // the same name. The insert follows the delete just above, so an existing
                        // project row is replaced rather than duplicated.
                        Sql = "INSERT INTO tb_Project (ProjectID,EnterpriseID,ProjectNumber,ProjectName,ProjectManager,TenderID,AgencyID,OrganizationType,IsDivideNumber,State,Creator,CreateTime,Updator,UpdateTime,Remark,BusinessType,EvalType,Version,ProjectSourceID) VALUES (@ProjectID,@EnterpriseID,@ProjectNumber,@ProjectName,@ProjectManager,@TenderID,@AgencyID,@OrganizationType,@IsDivideNumber,@State,@Creator,@CreateTime,@Updator,@UpdateTime,@Remark,@BusinessType,@EvalType,@Version,@ProjectSourceID)";
                        i = conn.Execute(Sql, Model._ProjectModel, transaction);
                        //保存价格方法
                        if (Model._EvalPriceMethodModel != null)
                        {
                            // The price-method row is replaced by its own ID, and only when the
                            // model carries one. A null _EvalPriceMethodModel leaves
                            // tb_EvalPriceMethod untouched.
                            Sql = "delete from tb_EvalPriceMethod where ID=@ID";
                            i = conn.Execute(Sql, Model._EvalPriceMethodModel, transaction);
                            
                            Sql = "INSERT INTO tb_EvalPriceMethod (ID,Name,HtmlContent,ExternalParameter,UsageFrequency,Introduction,IsSubmit,CreateTime,Creator,Updator,UpdateTime,Score,Remark,Version) VALUES (@ID,@Name,@HtmlContent,@ExternalParameter,@UsageFrequency,@Introduction,@IsSubmit,@CreateTime,@Creator,@Updator,@UpdateTime,@Score,@Remark,@Version)";
                            i = conn.Execute(Sql, Model._EvalPriceMethodModel, transaction);
                        }
                        // Managers are replaced one row at a time by ID. Manager rows not present
                        // in the list are left as they are.
                        if (Model.lsManager != null)
                        {
                            Model.lsManager.ForEach(m =>
                            {
                                Sql = "delete from tb_Manager where ID=@ID";
                                i = conn.Execute(Sql, m, transaction);
                                Sql = "INSERT INTO tb_Manager (ID,Name,DepartmentID,CurrentProjectID,LoginID,Creator,CreateTime,Remark,EnterpriseID) VALUES";
                                Sql += " ( @ID,@Name,@DepartmentID,@CurrentProjectID,@LoginID,@Creator,@CreateTime,@Remark,@EnterpriseID )";
                                conn.Execute(Sql, m, transaction);
                            });
                        }

                        if (Model.lsManagerRecord != null)
                        {
                            // Manager link rows are cleared for the whole project before
                            // re-insertion, but only when lsManagerRecord is non-null. A null list
                            // keeps the existing links.
                            Sql = "delete from tb_managerrecord where ProjectID=@ProjectID";
                            i = conn.Execute(Sql, new { ProjectID = Model._ProjectModel.ProjectID }, transaction);
                            Model.lsManagerRecord.ForEach(m =>
                            {
                                Sql = "INSERT INTO tb_ManagerRecord (ID,ProjectID,ManagerID,Remark,Creater,CreateTime) VALUES (@ID,@ProjectID,@ManagerID,@Remark,@Creater,@CreateTime)";
                                conn.Execute(Sql, m, transaction);
                            });
                        }
                        // The tender delete runs unconditionally, using the project's TenderID. So
                        // a model whose _TenderModel is null removes the stored tender row and
                        // inserts nothing in its place.
                        Sql = "delete from tb_Tender where TenderID=@TenderID ";
                        i = conn.Execute(Sql, new { TenderID = Model._ProjectModel.TenderID }, transaction);
                        if (Model._TenderModel != null)
                        {
                            Sql = "INSERT INTO tb_Tender (TenderID,TenderName,ContactPerson,ContactPhone,Creator,CreateTime,Remark)";
                            Sql += " VALUES( @TenderID,@TenderName,@ContactPerson,@ContactPhone,@Creator,@CreateTime,@Remark ) ";
                            conn.Execute(Sql, Model._TenderModel, transaction);
                        }
                        //保存标段信息
                        if (Model.lsBidSection != null)
                        {
                            // Each section is inserted before its children are saved. The deletes
                            // earlier in this method already removed the project's old section
                            // rows, so this insert does not collide with them.
                            Model.lsBidSection.ForEach(section =>
                            {
                                Sql = "INSERT INTO tb_BidSection(BidSectionID,ProjectID,BidSectionNum,BidSectionName,ProjectType,DepositAmount,SectionContent,WinnerBindder,SupervisionID,QuoteType,";
                                Sql += " Unit,WinnerAmount,IsTwoStage,PackageOrder,OpenDate,OpenAddress,EvalDate,EvalAddress,OpenEvalState,IsHaveControlPrice,AuditType,Remark,ControlPrice,OpenPerson,EvalPerson,";
                                Sql += "PreStatus,Creator,CreateTime,Updator,UpdateTime,BidRange,SectionSourceID,PreEvalRole,BulletinTitle,BulletinType,BulletinContent,IsOnline,BidTimeInterval,IsUseCA ";
                                Sql += ") VALUES (@BidSectionID,@ProjectID,@BidSectionNum,@BidSectionName,@ProjectType,@DepositAmount,@SectionContent,@WinnerBindder,@SupervisionID,@QuoteType,";
                                Sql += "@Unit,@WinnerAmount,@IsTwoStage,@PackageOrder,@OpenDate,@OpenAddress,@EvalDate,@EvalAddress,@OpenEvalState,@IsHaveControlPrice,@AuditType,@Remark,@ControlPrice,@OpenPerson,@EvalPerson,";
                                Sql += "@PreStatus,@Creator,@CreateTime,@Updator,@UpdateTime,@BidRange,@SectionSourceID,@PreEvalRole,@BulletinTitle,@BulletinType,@BulletinContent,@IsOnline,@BidTimeInterval,@IsUseCA)";
                                
                                // The section insert binds its parameters from _BidSectionModel.
                                // The savers below also take the section-level BidSectionID for
                                // their deletes from that same object.
                                i = conn.Execute(Sql, section._BidSectionModel, transaction);
                                //保存开标一览表
                                SaveOpen(section, conn, transaction);
                                //保存投标人
                                SaveBid(section, conn, transaction);
                                //保存投标附件
                                SaveAttach(section, conn, transaction);
                                //保存评标节点
                                SaveBidNode(section, conn, transaction);
                                //保存评委
                                SaveExpert(section, conn, transaction);
                                //保存评标方法
                                SaveMethod(section, conn, transaction);
                                //保存评审环节
                                SaveEvalNode(section, conn, transaction);
                            });
                        }                       
                        // Commit is reached only if every delete and insert for the project and
                        // all of its sections has succeeded.
                        transaction.Commit();
                        return true;
                    }
                    catch (Exception e)
                    {
                        // Rolling back undoes every delete and insert made so far, including those
                        // made in the per-section savers, because they all ran in this
                        // transaction. The exception is then rethrown to the caller.
                        transaction.Rollback();
                        throw e;
                    }
                }
           
        }
        /// <summary>
        /// 开标一览表
        /// </summary>
        /// <param name="Section"></param>
        /// <param name="conn"></param>
        /// <param name="transaction"></param>
        private void SaveOpen(SynBidSection Section, IDbConnection conn, IDbTransaction transaction)
        {
            // Every delete here runs even when the matching list is null or empty. A model without
            // opening data therefore clears the section's stored opening rows.
            Sql = "delete from tb_OpenList where BidSectionID=@BidSectionID ";
            i = conn.Execute(Sql, Section._BidSectionModel, transaction);
            // tb_OpenList holds at most one row per section in this model, mirroring the
            // FirstOrDefault used when reading.
            if (Section._OpenListModel != null)
            {
                Sql = "INSERT INTO tb_OpenList (ListID,BidSectionID,StageNum,Remark,IsSubmit,Creator,CreateTime,Updator,UpdateTime) VALUES (@ListID,@BidSectionID,@StageNum,@Remark,@IsSubmit,@Creator,@CreateTime,@Updator,@UpdateTime)";

                i = conn.Execute(Sql, Section._OpenListModel, transaction);
            }
            // Open-list fields are replaced as a set for the section. The delete takes
            // BidSectionID from _BidSectionModel, and each insert binds from its own field model.
            Sql = "delete from tb_OpenListField where BidSectionID=@BidSectionID ";
            i = conn.Execute(Sql, Section._BidSectionModel, transaction);
            if (Section.lsOpenListField!=null)
            {
                Section.lsOpenListField.ForEach(m =>
                {
                    Sql = "INSERT INTO tb_OpenListField (FieldID,ListID,BidSectionID,FieldName,SortNumber,FieldType,Creator,CreateTime,Updator,UpdateTime,IsBiderField,Remark) VALUES (@FieldID,@ListID,@BidSectionID,@FieldName,@SortNumber,@FieldType,@Creator,@CreateTime,@Updator,@UpdateTime,@IsBiderField,@Remark)";
                    i = conn.Execute(Sql, m, transaction);

                });
            }
            // Result rows are cleared for the section and re-inserted from lsOpenListResult.
            Sql = "delete from tb_OpenListResult where BidSectionID=@BidSectionID ";
            i = conn.Execute(Sql, Section._BidSectionModel, transaction);
            if (Section.lsOpenListResult != null)
            {
                 Section.lsOpenListResult.ForEach(m =>
                {
                    Sql = "INSERT INTO tb_OpenListResult (ID,FieldID,BidderID,BidSectionID,Value,IsSubmit,Remark,Creator,CreateTime,Updator,UpdateTime) VALUES (@ID,@FieldID,@BidderID,@BidSectionID,@Value,@IsSubmit,@Remark,@Creator,@CreateTime,@Updator,@UpdateTime)";
                    i = conn.Execute(Sql, m, transaction);

                });
            }
            // Opening settings follow the same clear-then-insert rule for the section.
            Sql = "delete from tb_BidOpenSetting where BidSectionID=@BidSectionID ";
            i = conn.Execute(Sql, Section._BidSectionModel, transaction);
            if (Section.lsBidOpenSetting != null)
            {
                Section.lsBidOpenSetting.ForEach(m =>
                {
                    Sql = "INSERT INTO tb_BidOpenSetting (OpenSetID,BidSectionID,StepName,SortID,OpenProcessType,IsSubmit,Remark,OpenTime,Creator,CreateTime,Updator,UpdateTime) VALUES (@OpenSetID,@BidSectionID,@StepName,@SortID,@OpenProcessType,@IsSubmit,@Remark,@OpenTime,@Creator,@CreateTime,@Updator,@UpdateTime)";
                    i = conn.Execute(Sql, m, transaction);
                });
            }
        }
        /// <summary>
        /// 保存投标人
        /// </summary>
        /// <param name="Section"></param>
        /// <param name="conn"></param>
        /// <param name="transaction"></param>
        private void SaveBid(SynBidSection Section, IDbConnection conn, IDbTransaction transaction)
        {
            // Bidder link records are replaced as a set for the section. The bidder rows
            // themselves are replaced one by one by ID in the next block.
            Sql = "delete from tb_BidderRecord where BidSectionID=@BidSectionID ";
            i = conn.Execute(Sql, Section._BidSectionModel, transaction);
            if (Section.lsBidderRecord != null)
            {
                Section.lsBidderRecord.ForEach(m =>
                {
                    Sql = "INSERT INTO tb_BidderRecord (RecordID,BidderID,BidSectionID,SortNumber,HideName,BidderDate,IsSign,SignTime,BidderAmount,IsWinner,Score,IsSubmit,State,Remark,Creator,CreateTime,Updator,UpdateTime,IsPass,PassedStepId,Ranking) VALUES";
                    Sql += "(@RecordID,@BidderID,@BidSectionID,@SortNumber,@HideName,@BidderDate,@IsSign,@SignTime,@BidderAmount,@IsWinner,@Score,@IsSubmit,@State,@Remark,@Creator,@CreateTime,@Updator,@UpdateTime,@IsPass,@PassedStepId,@Ranking)";                    
                    i = conn.Execute(Sql, m, transaction);
                });
            }
            // Bidders are deleted and re-inserted by their own ID, not by section. A bidder that
            // appears in several sections is rewritten once per section, each time with the same
            // values.
            if (Section.lsBidder != null)
            {
                Section.lsBidder.ForEach(m =>
                {
                    Sql = "delete from tb_Bidder where ID=@ID ";
                    i = conn.Execute(Sql, m, transaction);
                    Sql = "INSERT INTO tb_Bidder (ID,Name,SynchronousID,ContactPhone,ContactPerson,Company,BusinessLicense,EnterpriseID,Remark,LoginID,Creator,CreateTime,Updator,UpdateTime) VALUES";
                    Sql += "(@ID,@Name,@SynchronousID,@ContactPhone,@ContactPerson,@Company,@BusinessLicense,@EnterpriseID,@Remark,@LoginID,@Creator,@CreateTime,@Updator,@UpdateTime)";
                    i = conn.Execute(Sql, m, transaction);
                });
            }
            // Deposits for the section are always cleared first, whether or not lsDepositModel is
            // null.
            Sql = "delete from tb_Deposit where BidSectionID=@BidSectionID ";
            i = conn.Execute(Sql, Section._BidSectionModel, transaction);
            if (Section.lsDepositModel != null)
            {
                Section.lsDepositModel.ForEach(m =>
                {
                    Sql = "INSERT INTO tb_Deposit (DepositID,BidSectionID,BidderName,PayAccount,PayDate,Money,IsBasic) VALUES";
                    Sql += "( @DepositID,@BidSectionID,@BidderName,@PayAccount,@PayDate,@Money,@IsBasic)";
                    i = conn.Execute(Sql, m, transaction);
                });
            }
        }
        /// <summary>
        /// 投标人附件关系及附件保存
        /// </summary>
        /// <param name="Section"></param>
        /// <param name="conn"></param>
        /// <param name="transaction"></param>
        private void SaveAttach(SynBidSection Section, IDbConnection conn, IDbTransaction transaction)
        {
            // Attachment link rows are cleared by section unconditionally, then re-inserted from
            // lsBidderAttach.
            Sql = "delete from tb_BidderAttach where BidSectionID=@BidSectionID ";
            i = conn.Execute(Sql, Section._BidSectionModel, transaction);
            if (Section.lsBidderAttach != null)
            {
                Section.lsBidderAttach.ForEach(m =>
                {
                    Sql = "INSERT INTO tb_BidderAttach (ID,RecordID,BidSectionID,BidderID,AttachMentID,Remark,Creator,CreateTime) VALUES (@ID,@RecordID,@BidSectionID,@BidderID,@AttachMentID,@Remark,@Creator,@CreateTime)";
                    i = conn.Execute(Sql, m, transaction);
                });
            }
            // Attachment files are replaced per ID. Attachments missing from lsAttachment keep
            // their stored rows.
            if (Section.lsAttachment != null)
            {
                Section.lsAttachment.ForEach(m =>
                {
                    Sql = "delete from tb_Attachment where ID=@ID ";
                    i = conn.Execute(Sql, m, transaction);

                    Sql = "INSERT INTO tb_Attachment (ID,EnterpriseID,AttRelaID,AttPath,AttFileName,AttViewName,Creater,CreateTime,TendProjectid,AttFileType) VALUES ";
                    Sql += " ( @ID,@EnterpriseID,@AttRelaID,@AttPath,@AttFileName,@AttViewName,@Creater,@CreateTime,@TendProjectid,@AttFileType)";
                    i = conn.Execute(Sql, m, transaction);
                });
            }
        }
        /// <summary>
        /// 评标过程
        /// </summary>
        /// <param name="Section"></param>
        /// <param name="conn"></param>
        /// <param name="transaction"></param>
        private void SaveBidNode(SynBidSection Section, IDbConnection conn, IDbTransaction transaction)
        {
            // Both node tables are cleared by section unconditionally before their lists are
            // re-inserted.
            Sql = "delete from tb_BidNodeChildren where BidSectionID=@BidSectionID ";
            i = conn.Execute(Sql, Section._BidSectionModel, transaction);
            if (Section.lsBidNodeChildren != null)
            {
                Section.lsBidNodeChildren.ForEach(m =>
                {
                    Sql = "INSERT INTO tb_BidNodeChildren (ID,ParentNodeID,NodeName,NodeChinese,NodeSate,Remark,BidSectionID,DynamicID) VALUES (@ID,@ParentNodeID,@NodeName,@NodeChinese,@NodeSate,@Remark,@BidSectionID,@DynamicID)";
                    i = conn.Execute(Sql, m, transaction);
                });
            }
            Sql = "delete from tb_BidNodeControl where BidSectionID=@BidSectionID ";
            i = conn.Execute(Sql, Section._BidSectionModel, transaction);
            if (Section.lsBidNodeControl != null)
            {
                Section.lsBidNodeControl.ForEach(m =>
                {
                    Sql = "INSERT INTO tb_BidNodeControl (ID,BidSectionID,NodeName,NodeChinese,NodeSate,Remark,Creator,CreateTime,EvalNodeType) VALUES (@ID,@BidSectionID,@NodeName,@NodeChinese,@NodeSate,@Remark,@Creator,@CreateTime,@EvalNodeType)";
                    i = conn.Execute(Sql, m, transaction);
                });
            }
        }
        /// <summary>
        /// 评委
        /// </summary>
        /// <param name="Section"></param>
        /// <param name="conn"></param>
        /// <param name="transaction"></param>
        private void SaveExpert(SynBidSection Section, IDbConnection conn, IDbTransaction transaction)
        {
            // Expert rows are replaced per ID, while the expert records and supervisions below are
            // cleared by section.
            if (Section.lsExperter != null)
            {
                Section.lsExperter.ForEach(m =>
                {
                    Sql = "delete from tb_Experter where ID=@ID ";
                    i = conn.Execute(Sql, m, transaction);
                    Sql = "INSERT INTO tb_Experter (ID,Name,Company,LoginID,Title,Phone,EnterpriseID,IsOnline,Creator,CreateTime,Updator,UpdateTime) VALUES (@ID,@Name,@Company,@LoginID,@Title,@Phone,@EnterpriseID,@IsOnline,@Creator,@CreateTime,@Updator,@UpdateTime)";
                    i = conn.Execute(Sql, m, transaction);
                });
            }
            // The insert lists fewer columns than the read query selected. Columns not named here
            // receive the table's defaults.
            Sql = "delete from tb_ExperterRecord where BidSectionID=@BidSectionID ";
            i = conn.Execute(Sql, Section._BidSectionModel, transaction);
            if (Section.lsExperterRecord != null)
            {
                Section.lsExperterRecord.ForEach(m =>
                {
                    Sql = "INSERT INTO tb_ExperterRecord (ID,HideName,ExperterID,BidSectionID,IsSign,IsLeader,IsCustomer,EvaluationDate,IsSubmit,Creator,CreateTime,Updator,UpdateTime,EvalNodeStepID,EvalState) VALUES (@ID,@HideName,@ExperterID,@BidSectionID,@IsSign,@IsLeader,@IsCustomer,@EvaluationDate,@IsSubmit,@Creator,@CreateTime,@Updator,@UpdateTime,@EvalNodeStepID,@EvalState)";
                    i = conn.Execute(Sql, m, transaction);
                });
            }

            // Supervision rows are cleared for the section whether or not lsSupervision is null.
            Sql = "delete from tb_Supervision where BidSectionID=@BidSectionID ";
            i = conn.Execute(Sql, Section._BidSectionModel, transaction);
            if (Section.lsSupervision != null)
            {
                Section.lsSupervision.ForEach(m =>
                {
                    Sql = "INSERT INTO tb_Supervision (ID,Name,BidSectionID,Phone,Title,Company,IsSubmit,LoginID,Creator,CreateTime,Updator,UpdateTime) VALUES (@ID,@Name,@BidSectionID,@Phone,@Title,@Company,@IsSubmit,@LoginID,@Creator,@CreateTime,@Updator,@UpdateTime)";
                    i = conn.Execute(Sql, m, transaction);
                });
            }
        }
        /// <summary>
        /// 保存评审环节
        /// </summary>
        /// <param name="Section"></param>
        /// <param name="conn"></param>
        /// <param name="transaction"></param>
        private void SaveEvalNode(SynBidSection Section, IDbConnection conn, IDbTransaction transaction)
        {
            // Unlike the other savers, each delete here runs only when its list is non-null. A
            // null list keeps the stored rows, while an empty list clears them and inserts
            // nothing.
            if(Section.lsEvalNode!=null)
            {
                Sql = "delete from tb_EvalNode where BidSectionID=@BidSectionID ";
                i = conn.Execute(Sql, Section, transaction);
                Section.lsEvalNode.ForEach(m =>
                {
                    Sql = "INSERT INTO tb_EvalNode (IsPlay,ID,BidSectionID,NodeName,EvalState,EvalStepID,StepType,IsEvalStep,UserDefinedEvalStepID,NoEvalModeType,SortNum,ReviewType,Creator,CreateTime,Updator,UpdateTime) VALUES (@IsPlay,@ID,@BidSectionID,@NodeName,@EvalState,@EvalStepID,@StepType,@IsEvalStep,@UserDefinedEvalStepID,@NoEvalModeType,@SortNum,@ReviewType,@Creator,@CreateTime,@Updator,@UpdateTime)";
                    i = conn.Execute(Sql, m, transaction);
                });
            }
            if (Section.lsEvalProcess != null)
            {
                // The delete matches BidItemID against the section id, using the same column the
                // read query used.
                Sql = "delete from tb_EvalProcess where BidItemID=@BidSectionID ";
                i = conn.Execute(Sql, Section, transaction);
                Section.lsEvalProcess.ForEach(m =>
                {
                    Sql = "INSERT INTO tb_EvalProcess (ID,BidItemID,ProcessMode,Creator,CreateTime,Updator,UpdateTime) VALUES (@ID,@BidItemID,@ProcessMode,@Creator,@CreateTime,@Updator,@UpdateTime)";
                    i = conn.Execute(Sql, m, transaction);
                });
            }
            if (Section.lsEvalProcessConfig != null)
            {
                Sql = "delete from tb_EvalProcessConfig where BidSectionID=@BidSectionID ";
                i = conn.Execute(Sql, Section, transaction);
                Section.lsEvalProcessConfig.ForEach(m =>
                {
                    Sql = "INSERT INTO tb_EvalProcessConfig (ID,BidSectionID,ProcessType,Creator,CreateTime,Updator,UpdateTime) VALUES (@ID,@BidSectionID,@ProcessType,@Creator,@CreateTime,@Updator,@UpdateTime)";
                    i = conn.Execute(Sql, m, transaction);
                });
            }
        }
        /// <summary>
        /// 保存评标方法
        /// </summary>
        /// <param name="Section"></param>
        /// <param name="conn"></param>
        /// <param name="transaction"></param>
        private void SaveMethod(SynBidSection Section, IDbConnection conn, IDbTransaction transaction)
        {
            // Unlike most other savers, SaveMethod never clears by section. Every table is
            // replaced row by row by ID, so stored rows whose IDs are absent from the model
            // remain.
            if (Section._EvalMethodModel != null)
            {
                Sql = "delete from tb_EvalMethod where ID=@ID ";
                i = conn.Execute(Sql, Section._EvalMethodModel, transaction);
                Sql = "INSERT INTO tb_EvalMethod (ID,BidSectionID,TenderListID,MethodType,ScoreType,StageNum,ResultSetType,IsHideBid,IsSubmit,SumScore,EvalSortType,Creator,CreateTime,Updator,UpdateTime) VALUES ";
                Sql += " (@ID,@BidSectionID,@TenderListID,@MethodType,@ScoreType,@StageNum,@ResultSetType,@IsHideBid,@IsSubmit,@SumScore,@EvalSortType,@Creator,@CreateTime,@Updator,@UpdateTime)";
                i = conn.Execute(Sql, Section._EvalMethodModel, transaction);
            }
            // Steps are replaced by StepID. The conformity, technology, price, deviation and
            // priority lists that follow were flattened across all steps when the graph was read.
            if (Section.lsEvalStep != null)
            {
                Section.lsEvalStep.ForEach(m =>
                {
                    Sql = "delete from tb_EvalStep where StepID=@StepID ";
                    i = conn.Execute(Sql, m, transaction);
                    Sql = "INSERT INTO tb_EvalStep (StepID,EvalMethodID,StepName,StepType,MeetType,StatisticsType,Score,SortNumber,FieldID,HaveBond,Remark,Creator,CreateTime,Updator,UpdateTime) VALUES";
                    Sql += "(@StepID,@EvalMethodID,@StepName,@StepType,@MeetType,@StatisticsType,@Score,@SortNumber,@FieldID,@HaveBond,@Remark,@Creator,@CreateTime,@Updator,@UpdateTime)";
                    i = conn.Execute(Sql, m, transaction);
                });
            }
            // Each conformity item is replaced by its ID, so the order of this list does not
            // affect the stored result.
            if (Section.lsEvalConformItem != null)
            {
                Section.lsEvalConformItem.ForEach(m =>
                {

                    Sql = "delete from tb_EvalConformItem where ID=@ID ";
                    i = conn.Execute(Sql, m, transaction);
                    Sql = "INSERT INTO tb_EvalConformItem (ID,StepID,EvalMethodID,ItemName,ItemParentID,SortNumber,DeviationID,DeviationType,MaxNum,Description,Remark,IsCatalog,Level,IsSubmit,Creator,CreateTime,Updator,UpdateTime,ChapterID) VALUES";
                    Sql += "(@ID,@StepID,@EvalMethodID,@ItemName,@ItemParentID,@SortNumber,@DeviationID,@DeviationType,@MaxNum,@Description,@Remark,@IsCatalog,@Level,@IsSubmit,@Creator,@CreateTime,@Updator,@UpdateTime,@ChapterID)";
                    i = conn.Execute(Sql, m, transaction);
                });
            }
            // Technology items are replaced per ID.
            if (Section.lsTechnologyItem != null)
            {
                Section.lsTechnologyItem.ForEach(m =>
                {
                    Sql = "delete from tb_TechnologyItem where ID=@ID ";
                    i = conn.Execute(Sql, m, transaction);
                    Sql = "INSERT INTO tb_TechnologyItem (ID,StepID,EvalID,ItemName,ItemParentID,SortNumber,MaxScore,ScoreRange,ScoreRangeType,SummaryType,TechnologyType,Description,Level,IsCatalog,IsSubmit,Remark,Creator,CreateTime,Updator,UpdateTime,ChapterID) VALUES ";
                    Sql += "(@ID,@StepID,@EvalID,@ItemName,@ItemParentID,@SortNumber,@MaxScore,@ScoreRange,@ScoreRangeType,@SummaryType,@TechnologyType,@Description,@Level,@IsCatalog,@IsSubmit,@Remark,@Creator,@CreateTime,@Updator,@UpdateTime,@ChapterID)";
                    i = conn.Execute(Sql, m, transaction);
                });
            }
            // Price configs are replaced per ID.
            if (Section.lsEvalPriceConfig != null)
            {
                Section.lsEvalPriceConfig.ForEach(m =>
                {
                    Sql = "delete from tb_EvalPriceConfig where ID=@ID ";
                    i = conn.Execute(Sql, m, transaction);
                    Sql = "INSERT INTO tb_EvalPriceConfig (ID,StepID,EvalID,BidSectionID,EvalPriceMethodID,EvalPriceConfig,EvalPriceData,IsSubmit,Remark,Creator,CreateTime,Updator,UpdateTime) VALUES ";
                    Sql += "(@ID,@StepID,@EvalID,@BidSectionID,@EvalPriceMethodID,@EvalPriceConfig,@EvalPriceData,@IsSubmit,@Remark,@Creator,@CreateTime,@Updator,@UpdateTime)";
                    i = conn.Execute(Sql, m, transaction);
                });
            }
            // Deviation configs are replaced per ID, and each row keeps its ConformItemID.
            if (Section.lsDeviationConfig != null)
            {
                Section.lsDeviationConfig.ForEach(m =>
                {

                    Sql = "delete from tb_DeviationConfig where ID=@ID ";
                    i = conn.Execute(Sql, m, transaction);
                    Sql = "INSERT INTO tb_DeviationConfig (ID,ConformItemID,MaxNum,DeviationType,DeviationConfigType,MeetItemArray,Description,Creator,CreateTime,Updator,UpdateTime,Remark) VALUES ";
                    Sql += "(@ID,@ConformItemID,@MaxNum,@DeviationType,@DeviationConfigType,@MeetItemArray,@Description,@Creator,@CreateTime,@Updator,@UpdateTime,@Remark)";
                    i = conn.Execute(Sql, m, transaction);
                });
            }
            // Priority rows are replaced per ID.
            if (Section.lsEvalPriority != null)
            {
                Section.lsEvalPriority.ForEach(m =>
                {
                    Sql = "delete from tb_EvalPriority where ID=@ID ";
                    i = conn.Execute(Sql, m, transaction);
                    Sql = "INSERT INTO tb_EvalPriority (ID,StepID,EvalMethodID,SortNumber,SortType,Remark,Creator,CreateTime,Updator,UpdateTime) VALUES ";
                    Sql += "(@ID,@StepID,@EvalMethodID,@SortNumber,@SortType,@Remark,@Creator,@CreateTime,@Updator,@UpdateTime)";
                    i = conn.Execute(Sql, m, transaction);
                });
            }
            // Step scores are replaced per ID.
            if (Section.lsStepScore != null)
            {
                Section.lsStepScore.ForEach(m =>
                {
                    Sql = "delete from tb_StepScore where ID=@ID ";
                    i = conn.Execute(Sql, m, transaction);
                    Sql = "INSERT INTO tb_StepScore (ID,StepID,EvalMethodID,Score,Remark,Creator,CreateTime,Updator,UpdateTime) VALUES ";
                    Sql += "(@ID,@StepID,@EvalMethodID,@Score,@Remark,@Creator,@CreateTime,@Updator,@UpdateTime)";
                    i = conn.Execute(Sql, m, transaction);
                });
            }
            
        }
        //同步已云端项目
        public bool UpdateSynProject(string ProjectID)
        {
            // Marks one project as synchronized by writing the string '1' into its InSyn column.
            Sql = "update tb_project set InSyn ='1'  where ProjectID=@ProjectID";
            using (IDbConnection conn= dbHelper.OpenConnection(DBHelper.DatabaseId.EasyBid))
            {
                // Execute runs without a transaction. Its row count goes into i, and the method
                // does not check it.
                i = conn.Execute(Sql, new { ProjectID = ProjectID });
            }
            // Returns true whenever Execute does not throw, including when no project matched the
            // id and zero rows were updated.
            return true;
        }
    }
}
