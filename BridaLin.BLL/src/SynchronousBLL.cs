/*
 * Turns XML replies from a remote source into model objects and hands them to the data layer,
 * which stores projects, bid sections, managers, bidders, experts and users. The public methods
 * pass straight through to ISynchronousDAL, some by unpacking a SynchronousDto into separate
 * arguments. Each private synchronisation method follows the same path: it checks the reply with
 * Verify, reloads it as an XmlDocument, walks the nodes under Xml/Body, builds models with the
 * XmlTo* helpers and saves them once per project or per section. A failed save stops the loop, and
 * what was saved before stays saved. Several helpers create a fresh SynchronousBLL to find stored
 * records whose IDs then replace the incoming ones.
 */
using Newtonsoft.Json;
using BridaLin.DB.Common.Utility;
using BridaLin.DAL;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using BridaLin.IBLL;
using BridaLin.DAL.Synchronous;
using System.Data;

namespace BridaLin.BLL
{
    /// <summary>
    /// 远程数据同步
    /// </summary>
    public class SynchronousBLL : ISynchronousBLL
    {
        /// <summary>
        /// Every public method delegates to this. SynchronousBidderSub also saves through it
        /// directly, while the other synchronisation methods and the lookup helpers go through new
        /// SynchronousBLL instances built with the default constructor.
        /// </summary>
        private readonly ISynchronousDAL dal;

        /// <summary>
        /// Uses the DAL passed in for the public methods. The private methods still create
        /// instances of their own with the default DAL for lookups and for most saves.
        /// </summary>
        public SynchronousBLL(ISynchronousDAL _dal)
        {
            this.dal = _dal;
        }
        /// <summary>
        /// Builds its own SynchronousDAL. This is the constructor the private methods use whenever
        /// they create a helper instance.
        /// </summary>
        public SynchronousBLL()
        {
            this.dal = new SynchronousDAL();
        }

        /// <summary>
        /// Returns whatever the DAL finds for the given login. XmlToManagerModelList and
        /// SynchronousExpertSub treat a null result as "not stored yet" and otherwise copy the
        /// stored LoginId over the incoming one.
        /// </summary>
        public LoginModel GetSynLogin(LoginModel model)
        {
            return dal.GetSynLogin(model);
        }

        /// <summary>
        /// XmlToBidderEvalRuleModel calls this with only SynchronousID set. A non-null result
        /// supplies the local bidder ID and name.
        /// </summary>
        public BidderModel GetSynBidder(BidderModel model)
        {
            return dal.GetSynBidder(model);
        }

        public ExperterModel GetSynExperter(ExperterModel model)
        {
            return dal.GetSynExperter(model);
        }

        /// <summary>
        /// XmlToBidder calls this with a fully filled model. A non-null result supplies the local
        /// bidder ID in place of the one from the XML.
        /// </summary>
        public BidderModel GetBidder(BidderModel model)
        {
            return dal.GetBidder(model);
        }

        public ExperterModel GetExperter(ExperterModel model)
        {
            return dal.GetExperter(model);
        }

        /// <summary>
        /// SynchronousProjectSub passes its ProjectPara here. A non-null result provides the stored
        /// ProjectID, which is written back into that same ProjectPara.
        /// </summary>
        public ProjectModel GetHisProject(ProjectPara Para)
        {
            return dal.GetHisProject(Para);
        }

        public BidSectionModel GetHisSection(ProjectPara Para)
        {
            return dal.GetHisSection(Para);
        }

        public bool SynchronousProject(SynchronousDto dto)
        {
            // Unpacks the DTO in a fixed argument order: parameters, project, sections, tender
            // agency, department, managers, manager records and logins. Fields the caller left
            // unset are passed on as they are.
            return dal.SynchronousProject(dto.Para, dto.PModel, dto.lsSection, dto.TModel, dto.DModel, dto.lsManagerModel, dto.lsManagerRecordModel, dto.lsLoginModel);
        }
        public bool SynchronousUsers(SynchronousDto dto)
        {
            // Only the parameters, departments, experts, managers and logins are read from the
            // DTO. SynchronousUsers below fills exactly these.
            return dal.SynchronousUsers(dto.Para, dto.lsDepartment, dto.lsExperterModel, dto.lsManagerModel, dto.lsLoginModel);
        }

        public bool SynchronousBidder(SynchronousDto dto)
        {
            // Passes the ten bidder-related collections in the order the DAL signature expects.
            // SynchronousBidderSub calls the DAL with the same order directly, without building a
            // DTO.
            return dal.SynchronousBidder(dto.Para, dto.lsBidderModel, dto.lsBidderRecord, dto.OpenModel, dto.lsOpenListResultModel,dto.lsOpenListFieldModel,dto.lsAttach,dto.lsBidAttach, dto.lsProjectEvalRule, dto.lsBidderEvalRules);
        }

        public bool SynchronousExpert(SynchronousDto dto)
        {
            // Reads the parameters, experts, expert records, supervisors and logins.
            // SynchronousExpertSub fills these for one section at a time.
            return dal.SynchronousExpert(dto.Para, dto.lsExperterModel, dto.lsExperterRecordModel, dto.lsSupervisionModel, dto.lsLoginModel);
        }
        public bool ImportEvalMethod(EvalMethodVM VM)
        {
            // The three Import methods hand their view models to the DAL unchanged and return its
            // result.
            return dal.ImportEvalMethod(VM);
        }
        public bool ImportOpenList(OpenListVM VM)
        {
            return dal.ImportOpenList(VM);
        }
        public bool ImportOpenListResult(List<OpenListResultVM> ls)
        {
            return dal.ImportOpenListResult(ls);
        }

        /// <summary>
        /// Saves every project in the reply. For each Project node it builds the project, sections,
        /// agency, department and manager models, runs two guards that can stop the whole run
        /// before the save, stores everything through SynchronousProject, and then creates
        /// evaluation nodes for each section. It returns false on the first guard or save failure.
        /// Projects handled earlier in the loop stay stored.
        /// </summary>
        private bool SynchronousProjectSub(ProjectPara Para, string Xml)
        {
            string Msg = string.Empty;
            bool IsVerify = Verify(Xml, out Msg);
            if (!IsVerify)
            {
                return false;
            }
            //加载返回消息XML
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            // With no resolver, no external resources named in the document are fetched while it
            // loads. Verify sets the same option on its own copy.
            xmlDoc.XmlResolver = null;
            // Verify has already parsed this string successfully, so this second load is expected
            // to succeed.
            xmlDoc.LoadXml(Xml);
            //返回项目信息的XML节点
            System.Xml.XmlNodeList ProjectNodes = xmlDoc.SelectNodes("Xml/Body/Projects/Project");
            List<BidSectionModel> lsSection;
            // A separate instance with the default DAL does the lookups and saves in this method.
            SynchronousBLL BLL = new SynchronousBLL();

            #region 循环多个项目，针对一个账户下多个项目获取的情况
            // An account can own several projects, so each Project node is converted and saved on
            // its own pass.
            for (int i = 0; i < ProjectNodes.Count; i++)
            {
                System.Xml.XmlNode ProjectNode = ProjectNodes[i];
                //项目信息
                ProjectModel PModel = XmlToProjectModel(ProjectNode, Para);
                //标段信息
                lsSection = XmlToBidSectionModel(ProjectNode, PModel, true);
                //代理机构信息
                TenderModel TModel = XmlToTenderModel(ProjectNode);
                //部门信息
                DepartmentModel DModel = XmlToDepartmentModel(ProjectNode);
                //管理员信息
                List<ManagerModel> lsManagerModel;
                List<ManagerRecordModel> lsManagerRecordModel;
                List<LoginModel> lsLoginModel;
                // The three lists come back in step: one manager, one manager record and one login
                // for each Users/User node under this project.
                XmlToManagerModelList(ProjectNode, PModel, out lsManagerModel, out lsManagerRecordModel, out lsLoginModel);
                // The lookup uses only Para, not the current node. When a stored project is found,
                // its ProjectID is written into Para, which is then sent with the DTO.
                ProjectModel HisProject = BLL.GetHisProject(Para);
                if (HisProject != null)
                {
                    Para.ProjectID = HisProject.ProjectID;
                }
                //招投标登录和资格预审登录中验证截标日期是否小于当前时间 2017-06-09添加
                if (Para.BusinessType == ((int)EnumBussinessType.招投标).ToString())
                {
                    // Only the first section's OpenDate is compared. Other sections of the same
                    // project are not checked.
                    if (lsSection.Count > 0)
                    {
                        if (lsSection[0].OpenDate != null)
                        {
                            // The project's Version from the XML serves as the current time. For
                            // example, with OpenDate 10:00 and Version 09:00, Compare returns a
                            // positive value, so the method returns false and no later project is
                            // processed.
                            DateTime Dtime = DateTime.Parse(lsSection[0].OpenDate.ToString());
                            DateTime NowTime = DateTime.Parse(PModel.Version.ToString());
                            //如果截标时间晚于当前时间就不能同步
                            if (DateTime.Compare(Dtime, NowTime) > 0)
                            {
                                //登录方式（1投标人、2评标办）  
                                if (Para.EvalType == ((int)EnumEvalType.评标办).ToString())
                                {
                                    Msg = "询价截止时间未到,不能进行同步下载!";
                                }
                                else
                                {
                                    Msg = "报名截止时间未到,不能进行同步下载!";
                                }
                                return false;
                            }
                        }
                    }
                }
                // This runs before anything for this project is saved. A single section that is
                // already under evaluation locally blocks the save of the whole project.
                if (lsSection != null)
                {
                    BidSectionBLL BLL1 = new BidSectionBLL();
                    foreach (var b in lsSection)
                    {
                        // Guid.Parse throws a FormatException when BidSectionID is not in GUID
                        // form, so section IDs from the XML must be GUIDs.
                        var sectionvm = BLL1.GetVM(Guid.Parse(b.BidSectionID));
                        if (sectionvm != null && sectionvm.EvalState == (int)EnumEvalState.正在评审)
                        {
                            Msg = "评审已开始,不能进行同步下载!";
                            return false;
                        }
                    }
                }
                #region 项目及标段信息保存

                SynchronousDto dto = new SynchronousDto();
                dto.Para = Para;
                dto.PModel = PModel;
                dto.lsSection = lsSection;
                dto.TModel = TModel;
                dto.DModel = DModel;
                dto.lsManagerModel = lsManagerModel;
                dto.lsManagerRecordModel = lsManagerRecordModel;
                dto.lsLoginModel = lsLoginModel;

                // The result is stored back into IsVerify. A false result ends the method, and
                // earlier projects in the loop remain saved.
                IsVerify = BLL.SynchronousProject(dto);
                if (!IsVerify)
                {
                    Msg = "保存项目信息报错";
                    return false;
                }
                #endregion
                #region 初始化标段评审流程信息
                //初始化评审节点
                if (lsSection != null)
                {
                    SystemNodeBLL sysnodeBLL = new SystemNodeBLL();
                    EvalNodeBLL nodeBLL = new EvalNodeBLL();
                    // Nodes are created only after the project save has succeeded, so the sections
                    // they refer to are already stored.
                    lsSection.ForEach(Model =>
                    {
                        SystemNodeTemplateVM vm = new SystemNodeTemplateVM();

                        //BusinessType为1时，资格预审和招投标模板不一样
                        vm.BusinessType = Model.ProjectType.ToString();
                        vm.EnterpriseID = Para.CompanyID;
                        // The EvalType sent in the parameters, not the one in the XML, decides the
                        // audit type of the template.
                        if (Para.EvalType == ((int)EnumEvalType.评标办).ToString())
                            vm.AuditType = (int)EnumAuditType.询价;
                        else
                            vm.AuditType = (int)EnumAuditType.开标;

                        // InitSysNode takes a view model, so the stored section model is converted
                        // before the call.
                        var secvm = Model.ToModel<BidSectionModel, BidSectionVM>();

                        sysnodeBLL.InitSysNode(new SystemNodeDto()
                        {
                            bidSectionVM = secvm,
                            systemNodeTemplateVM = vm,
                        });

                        //项目类型为投标人大厅，初始化投标人评审节点
                        if (Para.EvalType == ((int)EnumEvalType.投标人).ToString())
                        {
                            // Bidder evaluation nodes are rebuilt only for the bidder evaluation
                            // type, with an empty creator.
                            nodeBLL.ReInsertData(new EvalNodeDto()
                            {
                                bidid = Model.BidSectionID,
                                creater = "",
                            });
                        }
                    });
                }
                #endregion
            }
            // Also reached when the reply contains no Project nodes, in which case nothing is
            // saved.
            return true;
            #endregion
        }
        #region 项目XML格式转换

        /// <summary>
        /// Copies the project fields from required child elements. A missing child makes
        /// SelectSingleNode return null, and reading InnerText then throws. The remote ProjectID
        /// fills both ProjectID and ProjectSourceID, and EnterpriseID comes from the parameters
        /// rather than the XML.
        /// </summary>
        private ProjectModel XmlToProjectModel(XmlNode ProjectNode, ProjectPara Para)
        {
            #region 项目信息
            ProjectModel PModel = new ProjectModel();
            PModel.ProjectID = ProjectNode.SelectSingleNode("ProjectID").InnerText;
            PModel.ProjectSourceID = ProjectNode.SelectSingleNode("ProjectID").InnerText;
            PModel.ProjectNumber = ProjectNode.SelectSingleNode("ProjectNo").InnerText;
            PModel.ProjectName = ProjectNode.SelectSingleNode("ProjectName").InnerText;
            PModel.BusinessType = ProjectNode.SelectSingleNode("ProjectType").InnerText;
            PModel.EvalType = ProjectNode.SelectSingleNode("EvalType").InnerText;
            PModel.TenderID = ProjectNode.SelectSingleNode("TenderID").InnerText;
            PModel.AgencyID = ProjectNode.SelectSingleNode("AgencyID").InnerText;
            PModel.OrganizationType = ParseHelper.ToIntNull(ProjectNode.SelectSingleNode("OrganizationType").InnerText);
            PModel.Creator = ProjectNode.SelectSingleNode("Creator").InnerText;
            PModel.CreateTime = ParseHelper.ToDateTimeNull(ProjectNode.SelectSingleNode("CreateTime").InnerText);
            PModel.Version = ParseHelper.ToDateTimeNull(ProjectNode.SelectSingleNode("Version").InnerText);
            PModel.EnterpriseID = Para.CompanyID;
            #endregion
            return PModel;
        }

        /// <summary>
        /// Builds one model per Sections/Section node, linked to the project through
        /// PModel.ProjectID. ProjectType, QuoteType and OpenEvalState are always set to fixed enum
        /// values here, not read from the XML. The remote BidSectionID fills both BidSectionID and
        /// SectionSourceID.
        /// </summary>
        private List<BidSectionModel> XmlToBidSectionModel(XmlNode ProjectNode, ProjectModel PModel, bool isList = false)
        {
            #region 标段信息
            List<BidSectionModel> lsSection = new List<BidSectionModel>();

            System.Xml.XmlNodeList SectionNodes = ProjectNode.SelectNodes("Sections/Section");
            for (int i = 0; i < SectionNodes.Count; i++)
            {
                System.Xml.XmlNode SectionNode = SectionNodes[i];
                BidSectionModel SectionModel = new BidSectionModel();
                SectionModel.BidSectionID = SectionNode.SelectSingleNode("BidSectionID").InnerText;
                SectionModel.SectionSourceID = SectionNode.SelectSingleNode("BidSectionID").InnerText;
                SectionModel.ProjectID = PModel.ProjectID;
                SectionModel.BidSectionNum = SectionNode.SelectSingleNode("BidSectionNo").InnerText;
                SectionModel.BidSectionName = SectionNode.SelectSingleNode("BidSectionName").InnerText;
                SectionModel.ProjectType = ParseHelper.ToIntNull(BridaLin.Model.ProjectType.招投标.ToNumericString());
                SectionModel.QuoteType = ParseHelper.ToIntNull(QuoteType.综合打分.ToNumericString());
                SectionModel.OpenDate = ParseHelper.ToDateTimeNull(SectionNode.SelectSingleNode("OpenDate").InnerText);
                SectionModel.OpenAddress = SectionNode.SelectSingleNode("OpenAddress").InnerText;
                SectionModel.EvalDate = ParseHelper.ToDateTimeNull(SectionNode.SelectSingleNode("EvalDate").InnerText);
                SectionModel.EvalAddress = SectionNode.SelectSingleNode("EvalAddress").InnerText;
                SectionModel.OpenEvalState = ParseHelper.ToIntNull(OpenEvalState.未开始.ToNumericString());
                // PreEvalRole is read from the project node, not the section node, so every
                // section of a project gets the same value.
                SectionModel.PreEvalRole = ParseHelper.ToIntNull(ProjectNode.SelectSingleNodeText("PreEvalRole"));
                SectionModel.BulletinContent = SectionNode.SelectSingleNodeText("BulletinContent");
                SectionModel.BulletinTitle = SectionNode.SelectSingleNodeText("BulletinTitle");
                SectionModel.BulletinType = SectionNode.SelectSingleNodeText("BulletinType");
                lsSection.Add(SectionModel);
            }
            #endregion
            return lsSection;
        }
        /// <summary>
        /// Creates a manager, a manager record and a login for each Users/User node. The department
        /// always comes from the project node. Each manager record gets a new GUID and links the
        /// manager's XML ID to the project.
        /// </summary>
        private void XmlToManagerModelList(XmlNode ProjectNode, ProjectModel PModel,
            out List<ManagerModel> lsManagerModel, out List<ManagerRecordModel> lsManagerRecordModel, out List<LoginModel> lsLoginModel)
        {
            #region 管理员基本信息和管理记录信息
            lsManagerRecordModel = new List<ManagerRecordModel>();
            lsManagerModel = new List<ManagerModel>();
            lsLoginModel = new List<LoginModel>();
            System.Xml.XmlNodeList ManagerNodes = ProjectNode.SelectNodes("Users/User");
            if (ManagerNodes != null)
            {
                for (int i = 0; i < ManagerNodes.Count; i++)
                {
                    System.Xml.XmlNode ManagerNode = ManagerNodes[i];
                    ManagerModel mModel = new ManagerModel();
                    mModel.ID = ManagerNode.SelectSingleNode("ID").InnerText;
                    mModel.Name = ManagerNode.SelectSingleNode("Name").InnerText;
                    // Every manager of the project shares the project's DepartmentID.
                    mModel.DepartmentID = ProjectNode.SelectSingleNode("DepartmentID").InnerText;
                    mModel.CurrentProjectID = PModel.ProjectID;
                    mModel.LoginID = ManagerNode.SelectSingleNode("ID").InnerText;
                    mModel.EnterpriseID = PModel.EnterpriseID;
                    mModel.Pwd = ManagerNode.SelectSingleNodeText("PassWord");
                    lsManagerModel.Add(mModel);
                    //招标代理机构管理记录信息
                    ManagerRecordModel mrModel = new ManagerRecordModel();
                    // A new GUID is created on every run, so repeated synchronisations produce new
                    // record IDs.
                    mrModel.ID = Guid.NewGuid().ToString();
                    mrModel.ManagerID = mModel.ID;
                    mrModel.ProjectID = PModel.ProjectID;
                    lsManagerRecordModel.Add(mrModel);
                    //招标代理机构管理员登录基本信息
                    LoginModel lModel = new LoginModel();
                    lModel.LoginId = ManagerNode.SelectSingleNode("ID").InnerText;
                    lModel.EnterpriseID = PModel.EnterpriseID;
                    lModel.UserName = ManagerNode.SelectSingleNode("Name").InnerText;
                    // The login and the manager share one password value, read from the PassWord
                    // child.
                    lModel.UserPWD = mModel.Pwd;
                    lModel.UserStatus = 1;
                    lModel.UserCode = ManagerNode.SelectSingleNodeText("UserCode");
                    // Uses the same UserType value that the expert and user login conversions
                    // below use.
                    lModel.UserType = (int)EnumUserType.评标专家;
                    // The login is added to the list before the lookup. Because the list holds a
                    // reference, the LoginId change made below is also seen in the list.
                    lsLoginModel.Add(lModel);
                    LoginModel loginModel = new SynchronousBLL().GetSynLogin(lModel);
                    if (loginModel != null)
                    {
                        // A stored login replaces the LoginId on both the login and the manager.
                        // The manager ID and the manager record keep the ID from the XML.
                        lModel.LoginId = loginModel.LoginId;
                        mModel.LoginID = loginModel.LoginId;
                    }
                }

            }

            #endregion
        }
        private TenderModel XmlToTenderModel(XmlNode ProjectNode)
        {
            #region 招标代理机构信息
            TenderModel TModel = new TenderModel();
            // TenderID is read from the project node, the same element XmlToProjectModel uses for
            // PModel.TenderID.
            TModel.TenderID = ProjectNode.SelectSingleNode("TenderID").InnerText;
            TModel.TenderName = ProjectNode.SelectSingleNode("TenderName").InnerText;
            #endregion
            return TModel;
        }
        private DepartmentModel XmlToDepartmentModel(XmlNode ProjectNode)
        {
            #region 部门信息
            DepartmentModel DModel = new DepartmentModel();
            // Reads the same DepartmentID that XmlToManagerModelList assigns to each manager.
            DModel.ID = ProjectNode.SelectSingleNode("DepartmentID").InnerText;
            DModel.DepartmentName = ProjectNode.SelectSingleNode("DepartmentName").InnerText;
            #endregion
            return DModel;
        }

        #endregion
        #region 投标人信息XML格式转换
        /// <summary>
        /// 下载投标人
        /// </summary>
        /// <param name="Xml"></param>
        /// <returns></returns>
        private bool SynchronousBidderSub(string Xml, ProjectPara Para)
        {
            // Saves bidder data for each section in the reply. Section details come from the local
            // store, then one open list with one price field is built, followed by the project
            // evaluation rules. For each bidder it adds the bidder, bid record, open list result,
            // attachments and bidder rules. Missing prices are then filled in, and the section is
            // saved through the DAL field. The first failed save returns false; earlier sections
            // stay saved.
            string Msg = string.Empty;
            //验证XML
            bool IsVerify = Verify(Xml, out Msg);
            if (!IsVerify)
            {
                return false;
            }
            //加载返回消息XML
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(Xml);
            //返回标段的XML节点
            System.Xml.XmlNodeList SectionNodes = xmlDoc.SelectNodes("Xml/Body/Sections/Section");
            // Created once and reused for every section lookup.
            BidSectionBLL BBLL = new BidSectionBLL();
            SynchronousBLL SBLL = new SynchronousBLL();
            for (int j = 0; j < SectionNodes.Count; j++)
            {
                //投标人节点
                System.Xml.XmlNodeList BidderNodes = SectionNodes[j].SelectNodes("Bidders/Bidder");
                //标段ID
                string BidSectionID = SectionNodes[j].SelectSingleNode("BidSectionID").InnerText;
                //标段信息
                var s = BBLL.GetVM(Guid.Parse(BidSectionID));
                // The stored section is converted back to a model, so its local BidSectionID is
                // used for the open list, the records and the rules.
                BidSectionModel SectionModel = s.ToModel<BidSectionVM, BidSectionModel>();
                //开标一览表 货物类型
                OpenListModel OpenModel = XmlToOpenListModel(SectionModel);
                //开标一览表字段
                List<OpenListFieldModel> lsOpenListFieldModel = new List<OpenListFieldModel>();
                // Each section gets exactly one field, and every bidder's open list result points
                // to its FieldID.
                OpenListFieldModel OlfModel = XmlToOpenListFieldModel(OpenModel);
                lsOpenListFieldModel.Add(OlfModel);
                //开标一览表结果
                List<OpenListResultModel> lsOpenListResultModel = new List<OpenListResultModel>();
                //项目评审规则
                List<ProjectEvalRuleModel> lsProjectEvalRule = XmlToProjectEvalRuleModel(SectionNodes[j], SectionModel);
                //投标人信息
                List<BidderModel> lsBidderModel = new List<BidderModel>();
                //投标记录信息
                List<BidderRecordModel> lsBidderRecord = new List<BidderRecordModel>();
                //附件信息
                List<AttachmentModel> lsAttach = new List<AttachmentModel>();
                List<BidderAttachModel> lsBidAttach = new List<BidderAttachModel>();
                //投标人评审规则
                List<List<BidderEvalRuleModel>> lsBidderEvalRules = new List<List<BidderEvalRuleModel>>();
                for (int k = 0; k < BidderNodes.Count; k++)
                {
                    //投标人节点
                    System.Xml.XmlNode BidderNode = BidderNodes[k];
                    BidderModel BModel = XmlToBidder(BidderNode, Para);
                    //投标记录信息
                    BidderRecordModel RModel = XmlToBidderRecord(BidderNode, BModel, SectionModel);
                    //开标一览表结果
                    OpenListResultModel OrModel = XmlToOpenListResultModel(OpenModel, BModel, RModel, OlfModel);
                    lsOpenListResultModel.Add(OrModel);

                    lsBidderModel.Add(BModel);
                    lsBidderRecord.Add(RModel);
                    // Both lists grow across all bidders of the section. Each attachment pair is
                    // tied to this bidder's record.
                    XmlToAttachmentListModel(BidderNode, BModel, RModel, ref lsAttach, ref lsBidAttach);
                    //投标人评审规则
                    List<BidderEvalRuleModel> lsBidderEvalRule = XmlToBidderEvalRuleModel(BidderNode, SectionModel, lsProjectEvalRule);
                    // One inner list per bidder, in the same order as lsBidderModel.
                    lsBidderEvalRules.Add(lsBidderEvalRule);
                }
                //修正在没有合计报价的时候特殊处理（由于网辨同步数据存在缺失现象）
                decimal? MaxBidderAmount = lsBidderRecord.Select(a => a.BidderAmount).Max();
                if (MaxBidderAmount.HasValue)
                {
                    foreach (var item in lsBidderRecord)
                    {
                        if (!item.BidderAmount.HasValue)
                        {
                            item.BidderAmount = MaxBidderAmount;
                            item.Remark = "补价";
                        }
                    }
                }
                BidderBLL BidBLL = new BidderBLL();

                #region 保存投标人信息到数据库

                // All of one section's data goes to the DAL in a single call. A false result ends
                // the method before later sections are handled.
                IsVerify = dal.SynchronousBidder(Para, lsBidderModel, lsBidderRecord, OpenModel, lsOpenListResultModel,
                            lsOpenListFieldModel, lsAttach, lsBidAttach, lsProjectEvalRule, lsBidderEvalRules);
                if (!IsVerify)
                {
                    Msg = "同步投标信息报错";
                    return false;
                }
                #endregion

            }
            return true;
        }
        /// <summary>
        /// Builds the bidder from required child elements and keeps the remote ID in SynchronousID.
        /// If a stored bidder matches, its local ID replaces ID. The record, open list result and
        /// attachments built afterwards all use that final ID.
        /// </summary>
        private BidderModel XmlToBidder(System.Xml.XmlNode BidderNode, ProjectPara Para)
        {
            #region 投标人基本信息
            BidderModel BModel = new BidderModel();
            BModel.ID = BidderNode.SelectSingleNode("ID").InnerText;
            BModel.Name = BidderNode.SelectSingleNode("Name").InnerText;
            BModel.ContactPhone = BidderNode.SelectSingleNode("ContactPhone").InnerText;
            BModel.ContactPerson = BidderNode.SelectSingleNode("ContactPerson").InnerText;
            BModel.SynchronousID = BidderNode.SelectSingleNode("ID").InnerText;
            BModel.Remark = BidderNode.SelectSingleNode("Remark").InnerText;
            BModel.EnterpriseID = Para.CompanyID;
            BidderModel haisBidders = new SynchronousBLL().GetBidder(BModel);
            if (haisBidders != null)
            {
                BModel.ID = haisBidders.ID;
            }
            #endregion
            return BModel;
        }
        /// <summary>
        /// Builds one rule entry per BidderEvalRules/BidderEvalRule node under the bidder, each
        /// with a new GUID. The remote rule ID is mapped to the new Id of the project rule whose
        /// SynchronousID matches; if none matches, the remote value is kept. The bidder is resolved
        /// through GetSynBidder on its remote ID; if nothing is found, the ID and name from the XML
        /// are kept.
        /// </summary>
        private List<BidderEvalRuleModel> XmlToBidderEvalRuleModel(System.Xml.XmlNode BidderNode, BidSectionModel SectionModel, List<ProjectEvalRuleModel> lsProRule)
        {
            System.Xml.XmlNodeList BidderEvalRuleNodes = BidderNode.SelectNodes("BidderEvalRules/BidderEvalRule");
            List<BidderEvalRuleModel> lsBidderEvalRuleModels = new List<BidderEvalRuleModel>();
            for (int i = 0; i < BidderEvalRuleNodes.Count; i++)
            {
                System.Xml.XmlNode BidderEvalRuleNode = BidderEvalRuleNodes[i];
                BidderEvalRuleModel BidderEvalRuleModel = new BidderEvalRuleModel();
                BidderEvalRuleModel.BidderId = BidderEvalRuleNode.SelectSingleNode("BidderId").InnerText;
                BidderEvalRuleModel.BidderName = BidderEvalRuleNode.SelectSingleNode("BidderName").InnerText;
                BidderEvalRuleModel.Id = Guid.NewGuid().ToString();
                //专家打分情况
                BidderEvalRuleModel.OperatorEvalScroe = BidderEvalRuleNode.SelectSingleNode("OperatorEvalScroe").InnerText;
                BidderEvalRuleModel.ProjectEvalRuleId = BidderEvalRuleNode.SelectSingleNode("ProjectEvalRuleId").InnerText;
                // FirstOrDefault takes the first match, so if rule IDs repeat, only the first
                // project rule is used.
                ProjectEvalRuleModel expModel = lsProRule.Where(l => l.SynchronousID == BidderEvalRuleNode.SelectSingleNode("ProjectEvalRuleId").InnerText).FirstOrDefault();
                if (expModel != null)
                {
                    BidderEvalRuleModel.ProjectEvalRuleId = expModel.Id;
                }
                BidderEvalRuleModel.ResAttRelaId = BidderEvalRuleNode.SelectSingleNode("ResAttRelaId").InnerText;
                BidderEvalRuleModel.ResDesc = BidderEvalRuleNode.SelectSingleNode("ResDesc").InnerText;
                // Links the entry to the local section ID taken from the stored section.
                BidderEvalRuleModel.sectionId = SectionModel.BidSectionID;
                //投标人信息
                BidderModel BMModel = new BidderModel() { SynchronousID = BidderEvalRuleNode.SelectSingleNode("BidderId").InnerText };
                BidderModel haisBidders = new SynchronousBLL().GetSynBidder(BMModel);
                if (haisBidders != null)
                {
                    BidderEvalRuleModel.BidderId = haisBidders.ID;
                    BidderEvalRuleModel.BidderName = haisBidders.Name;
                }
                lsBidderEvalRuleModels.Add(BidderEvalRuleModel);
            }
            return lsBidderEvalRuleModels;

        }
        /// <summary>
        /// Reads rules under whatever node is passed in; SynchronousBidderSub passes a Section
        /// node. Each rule gets a new GUID as Id, and its remote ID is kept in SynchronousID so
        /// bidder rules can be mapped to the new Id.
        /// </summary>
        private List<ProjectEvalRuleModel> XmlToProjectEvalRuleModel(System.Xml.XmlNode ProjectNode, BidSectionModel SectionModel)
        {
            #region 项目评审规则
            List<ProjectEvalRuleModel> lsProjectEvalRuleModels = new List<ProjectEvalRuleModel>();
            System.Xml.XmlNodeList ProjectEvalRuleNodes = ProjectNode.SelectNodes("ProjectEvalRules/ProjectEvalRule");
            for (int i = 0; i < ProjectEvalRuleNodes.Count; i++)
            {
                System.Xml.XmlNode ProjectEvalRuleNode = ProjectEvalRuleNodes[i];
                ProjectEvalRuleModel ProjectEvalRuleModel = new ProjectEvalRuleModel();
                ProjectEvalRuleModel.EvalContent = ProjectEvalRuleNode.SelectSingleNode("EvalContent").InnerText;
                ProjectEvalRuleModel.EvalStandard = ProjectEvalRuleNode.SelectSingleNode("EvalStandard").InnerText;
                ProjectEvalRuleModel.EvalTitle = ProjectEvalRuleNode.SelectSingleNode("EvalTitle").InnerText;
                ProjectEvalRuleModel.Id = Guid.NewGuid().ToString();
                ProjectEvalRuleModel.IsScoreItem = ParseHelper.ToIntNull(ProjectEvalRuleNode.SelectSingleNode("IsScoreItem").InnerText);
                ProjectEvalRuleModel.OrderNo = ParseHelper.ToIntNull(ProjectEvalRuleNode.SelectSingleNode("OrderNo").InnerText);
                ProjectEvalRuleModel.Score = ProjectEvalRuleNode.SelectSingleNode("Score").InnerText;
                ProjectEvalRuleModel.sectionid = SectionModel.BidSectionID;
                ProjectEvalRuleModel.SynchronousID = ProjectEvalRuleNode.SelectSingleNode("ProjectEvalRuleId").InnerText;
                lsProjectEvalRuleModels.Add(ProjectEvalRuleModel);
            }
            #endregion
            return lsProjectEvalRuleModels;
        }
        /// <summary>
        /// Creates a new record with a new GUID for each bidder in the section, always marked as
        /// signed. It must run after XmlToBidder, because it copies the bidder's final ID.
        /// </summary>
        private static BidderRecordModel XmlToBidderRecord(System.Xml.XmlNode BidderNode, BidderModel BModel, BidSectionModel SectionModel)
        {
            #region 投标记录信息
            BidderRecordModel RModel = new BidderRecordModel();
            RModel.RecordID = Guid.NewGuid().ToString();
            RModel.BidderID = BModel.ID;
            RModel.IsSign = 1;
            RModel.BidSectionID = SectionModel.BidSectionID;
            // An empty TotalPrice is left unset so it can be filled in later; an unparsable one is read as zero.
            RModel.BidderAmount = string.IsNullOrWhiteSpace(BidderNode.SelectSingleNode("TotalPrice").InnerText) ? (decimal?)null : ParseHelper.ToDecimal(BidderNode.SelectSingleNode("TotalPrice").InnerText, decimal.Zero);
            RModel.OperatorAuditStatus = ParseHelper.ToIntNull(BidderNode.SelectSingleNode("OperatorAuditStatus").InnerText);
            #endregion
            return RModel;
        }
        /// <summary>
        /// Value holds the amount as text at the moment the result is built. A null amount gives an
        /// empty string.
        /// </summary>
        private OpenListResultModel XmlToOpenListResultModel(OpenListModel OpenModel, BidderModel BModel, BidderRecordModel RModel, OpenListFieldModel OlfModel)
        {
            #region 开标一览表结果
            OpenListResultModel OrModel = new OpenListResultModel();
            OrModel.BidderID = BModel.ID;
            OrModel.BidSectionID = OpenModel.BidSectionID;
            OrModel.FieldID = OlfModel.FieldID;
            OrModel.Value = RModel.BidderAmount.ToString();
            OrModel.IsSubmit = 1;
            OrModel.ID = Guid.NewGuid().ToString();
            #endregion
            return OrModel;
        }
        /// <summary>
        /// Creates the single price field for the section's open list, with a new FieldID that
        /// every result refers to.
        /// </summary>
        private OpenListFieldModel XmlToOpenListFieldModel(OpenListModel OpenModel)
        {
            #region 开标一览表字段
            OpenListFieldModel OlfModel = new OpenListFieldModel();
            OlfModel.ListID = OpenModel.ListID;
            OlfModel.BidSectionID = OpenModel.BidSectionID;
            OlfModel.FieldID = Guid.NewGuid().ToString();
            OlfModel.FieldName = "报价";
            OlfModel.FieldType = ParseHelper.ToIntNull(FieldType.单列.ToNumericString());
            #endregion
            return OlfModel;
        }
        /// <summary>
        /// Creates one list per section with a new GUID and stage number 0.
        /// </summary>
        private OpenListModel XmlToOpenListModel(BidSectionModel SectionModel)
        {
            #region 开标一览表 货物类型
            OpenListModel OpenModel = new OpenListModel();
            OpenModel.ListID = Guid.NewGuid().ToString();
            OpenModel.BidSectionID = SectionModel.BidSectionID;
            OpenModel.StageNum = 0;
            #endregion
            return OpenModel;
        }
        /// <summary>
        /// For each AttachMents/AttachMent node, creates an attachment and a bidder-attachment
        /// link, each with its own new GUID. The link ties the attachment to the bidder, the
        /// section and the bid record. Both lists are only appended to, so results collect across
        /// all bidders of the section.
        /// </summary>
        private void XmlToAttachmentListModel(XmlNode BidderNode, BidderModel BModel, BidderRecordModel RModel, ref List<AttachmentModel> lsAttach, ref List<BidderAttachModel> lsBidAttach)
        {
            #region 附件信息以及投标附件信息
            System.Xml.XmlNodeList AttachMents = BidderNode.SelectNodes("AttachMents/AttachMent");
            if (AttachMents != null)
            {
                for (int j = 0; j < AttachMents.Count; j++)
                {
                    AttachmentModel attachModel = new AttachmentModel();
                    attachModel.AttFileName = AttachMents[j].SelectSingleNode("AttFileName").InnerText;
                    attachModel.AttRelaID = AttachMents[j].SelectSingleNode("AttRelaID").InnerText;
                    attachModel.AttPath = AttachMents[j].SelectSingleNode("AttPath").InnerText;
                    attachModel.AttViewName = AttachMents[j].SelectSingleNode("AttViewName").InnerText;
                    attachModel.ID = Guid.NewGuid().ToString();
                    attachModel.EnterpriseID = BModel.EnterpriseID;
                    attachModel.TendProjectid = AttachMents[j].SelectSingleNode("TendProjectId").InnerText;
                    lsAttach.Add(attachModel);

                    BidderAttachModel bAttach = new BidderAttachModel();
                    bAttach.ID = Guid.NewGuid().ToString();
                    bAttach.AttachMentID = attachModel.ID;
                    bAttach.BidSectionID = RModel.BidSectionID;
                    bAttach.BidderID = BModel.ID;
                    bAttach.RecordID = RModel.RecordID;
                    lsBidAttach.Add(bAttach);
                }
            }
            #endregion
        }
        #endregion
        #region 专家信息XML格式转换
        /// <summary>
        /// 下载专家
        /// </summary>
        /// <param name="Xml"></param>
        /// <returns></returns>
        private bool SynchronousExpertSub(string Xml, ProjectPara Para)
        {
            // Saves the experts and supervisors of each section in the reply. Each Experts/Expert
            // node yields an expert, a login and an expert record. Each Supervisors/Supervisor
            // node yields a supervisor. One save runs per section, and the first failure returns
            // false while earlier sections stay saved.
            string Msg = string.Empty;
            //验证XML
            bool IsVerify = Verify(Xml, out Msg);
            if (!IsVerify)
            {
                return false;
            }
            //加载返回消息XML
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(Xml);
            //返回标段的XML节点
            System.Xml.XmlNodeList SectionNodes = xmlDoc.SelectNodes("Xml/Body/Sections/Section");
            SynchronousBLL BLL = new SynchronousBLL();
            for (int i = 0; i < SectionNodes.Count; i++)
            {
                //标段ID
                string BidSectionID = SectionNodes[i].SelectSingleNode("BidSectionID").InnerText;
                //专家基本信息
                List<ExperterModel> lsExperterModel = new List<ExperterModel>();
                //专家记录信息
                List<ExperterRecordModel> lsExperterRecordModel = new List<ExperterRecordModel>();
                //专家监督员
                List<SupervisionModel> lsSupervisionModel = new List<SupervisionModel>();
                //专家登录基本信息
                List<LoginModel> lsLoginModel = new List<LoginModel>();

                XmlNodeList ExpertNodes = SectionNodes[i].SelectNodes("Experts/Expert");

                for (int j = 0; j < ExpertNodes.Count; j++)
                {
                    //专家基本信息
                    XmlNode ExpertNode = ExpertNodes[j];
                    ExperterModel eModel = XmlToExperterModel(ExpertNode, Para);
                    //专家登录基本信息
                    LoginModel loginModel = XmlToLoginModel(ExpertNode, eModel, Para);
                    // Only the login's LoginId is replaced by a stored value. The expert model and
                    // its record keep the ExpertNo.
                    LoginModel loginModel1 = new SynchronousBLL().GetSynLogin(loginModel);
                    if (loginModel1 != null)
                    {
                        loginModel.LoginId = loginModel1.LoginId;
                    }
                    lsLoginModel.Add(loginModel);
                    //专家记录信息
                    ExperterRecordModel erModel = XmlToExperterRecordModel(ExpertNode, BidSectionID, eModel);
                    lsExperterModel.Add(eModel);
                    lsExperterRecordModel.Add(erModel);
                }
                //监督员
                XmlNodeList SuperNodes = SectionNodes[i].SelectNodes("Supervisors/Supervisor");
                for (int k = 0; k < SuperNodes.Count; k++)
                {
                    //监督员
                    SupervisionModel suModel = XmlToSupervisionModel(SuperNodes[k], BidSectionID);
                    lsSupervisionModel.Add(suModel);
                }
                #region 保存专家信息到数据库

                SynchronousDto dto = new SynchronousDto();
                dto.Para = Para;
                dto.lsExperterModel = lsExperterModel;
                dto.lsExperterRecordModel = lsExperterRecordModel;
                dto.lsSupervisionModel = lsSupervisionModel;
                dto.lsLoginModel = lsLoginModel;

                // Goes through a SynchronousBLL instance built with the default DAL.
                IsVerify = BLL.SynchronousExpert(dto);
                if (!IsVerify)
                {
                    Msg = "同步专家信息报错";
                    return false;
                }
                #endregion
            }
            return true;
        }

        /// <summary>
        /// ExpertNo fills ID, LoginID and SynchronousID, so all three identify the expert by the
        /// remote number.
        /// </summary>
        private ExperterModel XmlToExperterModel(System.Xml.XmlNode Node, ProjectPara Para)
        {
            #region 专家基本信息
            ExperterModel eModel = new ExperterModel();
            eModel.ID = Node.SelectSingleNode("ExpertNo").InnerText;
            eModel.Name = Node.SelectSingleNode("ExpertName").InnerText;
            eModel.Company = Node.SelectSingleNode("CompanyName").InnerText;
            eModel.Phone = Node.SelectSingleNode("MobilePhone").InnerText;
            eModel.LoginID = Node.SelectSingleNode("ExpertNo").InnerText;
            eModel.EnterpriseID = Para.CompanyID;
            eModel.SynchronousID = Node.SelectSingleNode("ExpertNo").InnerText;
            #endregion
            return eModel;
        }
        private LoginModel XmlToLoginModel(System.Xml.XmlNode Node, ExperterModel EModel, ProjectPara Para)
        {
            #region 专家登录基本信息
            LoginModel loginModel = new LoginModel();
            // The login ID starts as the ExpertNo and can be replaced by a stored login in
            // SynchronousExpertSub.
            loginModel.LoginId = Node.SelectSingleNode("ExpertNo").InnerText;
            loginModel.EnterpriseID = Para.CompanyID;
            loginModel.UserName = EModel.Name;
            loginModel.UserPWD = Node.SelectSingleNodeText("PassWord");
            loginModel.UserStatus = 1;
            loginModel.UserCode = Node.SelectSingleNodeText("UserCode");
            loginModel.UserType = (int)EnumUserType.评标专家;
            #endregion
            return loginModel;
        }
        /// <summary>
        /// Derives two flags from MemberType by exact text comparison. "1" gives IsLeader 1 and
        /// IsCustomer 0, "2" gives IsLeader 0 and IsCustomer 1, and any other value, including "01"
        /// or " 1", gives 0 for both.
        /// </summary>
        private ExperterRecordModel XmlToExperterRecordModel(System.Xml.XmlNode Node, string sectionID, ExperterModel EModel)
        {
            #region 专家记录信息
            ExperterRecordModel erModel = new ExperterRecordModel();
            erModel.ID = Guid.NewGuid().ToString();
            erModel.ExperterID = EModel.ID;
            erModel.BidSectionID = sectionID;
            erModel.IsLeader = Node.SelectSingleNode("MemberType").InnerText == "1" ? 1 : 0;
            erModel.IsCustomer = Node.SelectSingleNode("MemberType").InnerText == "2" ? 1 : 0;
            #endregion
            return erModel;
        }
        /// <summary>
        /// Each supervisor gets a new GUID and is tied to the section ID passed in. Technical is
        /// stored as Title.
        /// </summary>
        private SupervisionModel XmlToSupervisionModel(System.Xml.XmlNode Node, string sectionID)
        {
            #region 监督员
            SupervisionModel suModel = new SupervisionModel();
            suModel.ID = Guid.NewGuid().ToString();
            suModel.BidSectionID = sectionID;
            suModel.Name = Node.SelectSingleNode("SupervisorName").InnerText;
            suModel.Phone = Node.SelectSingleNode("MobilePhone").InnerText;
            suModel.Company = Node.SelectSingleNode("CompanyName").InnerText;
            suModel.Title = Node.SelectSingleNode("Technical").InnerText;
            #endregion
            return suModel;
        }
        #endregion
        #region 基准信息XML格式转换
        /// <summary>
        /// 下载基准信息
        /// </summary>
        /// <param name="Xml"></param>
        /// <returns></returns>
        private bool SynchronousUsers(ProjectPara Para, string xml)
        {
            // Saves all users in the reply in one call. Each Users/User node yields a login, a
            // department, a manager and an expert, all keyed by the user's ID. The login is built
            // first because the manager and expert copy its LoginId.
            string Msg = string.Empty;
            //验证XML
            bool IsVerify = Verify(xml, out Msg);
            if (!IsVerify)
            {
                return false;
            }
            //加载返回消息XML
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(xml);

            List<DepartmentModel> lsDepartment = new List<DepartmentModel>();
            List<ExperterModel> lsExperter = new List<ExperterModel>();
            List<ManagerModel> lsManger = new List<ManagerModel>();
            List<LoginModel> lsLogin = new List<LoginModel>();
            System.Xml.XmlNodeList UserNodes = xmlDoc.SelectNodes("Xml/Body/Users/User");

            // Departments are added once per user, so two users in the same department give two
            // entries with the same department ID.
            for (int i = 0; i < UserNodes.Count; i++)
            {
                XmlNode UserNode = UserNodes[i];
                LoginModel loginModel = XmlToLoginFromXML(UserNode, Para);
                DepartmentModel depModel = XmlToDepartment(UserNode, Para);
                ManagerModel mgrModel = XmlToManagerModel(loginModel, UserNode, Para);
                ExperterModel expModel = XmlToExperterFromUser(loginModel, UserNode, Para);
                lsLogin.Add(loginModel);
                lsDepartment.Add(depModel);
                lsManger.Add(mgrModel);
                lsExperter.Add(expModel);
            }
            SynchronousBLL BLL1 = new SynchronousBLL();
            SynchronousDto dto = new SynchronousDto();
            dto.Para = Para;
            dto.lsManagerModel = lsManger;
            dto.lsDepartment = lsDepartment;
            dto.lsExperterModel = lsExperter;
            dto.lsLoginModel = lsLogin;

            IsVerify = BLL1.SynchronousUsers(dto);
            return IsVerify;
        }

        /// <summary>
        /// Must run after XmlToLoginFromXML, because the expert's ID, LoginID and SynchronousID all
        /// copy the login's LoginId.
        /// </summary>
        private ExperterModel XmlToExperterFromUser(LoginModel login, XmlNode Node, ProjectPara Para)
        {
            ExperterModel expModel = new ExperterModel();
            expModel.ID = login.LoginId;
            expModel.Name = Node.SelectSingleNode("Name").InnerText;
            expModel.Phone = Node.SelectSingleNode("PhoneNumber").InnerText;
            expModel.LoginID = login.LoginId;
            expModel.EnterpriseID = Para.CompanyID;
            expModel.SynchronousID = login.LoginId;
            return expModel;
        }
        private ManagerModel XmlToManagerModel(LoginModel login, XmlNode Node, ProjectPara Para)
        {
            ManagerModel mgrModel = new ManagerModel();
            mgrModel.ID = login.LoginId;
            mgrModel.Name = Node.SelectSingleNode("Name").InnerText;
            mgrModel.DepartmentID = Node.SelectSingleNode("DepartmentID").InnerText;
            // This reply uses a child named Password, unlike the PassWord child read in the
            // project and expert conversions.
            mgrModel.Pwd = Node.SelectSingleNode("Password").InnerText;
            mgrModel.LoginID = login.LoginId;
            mgrModel.EnterpriseID = Para.CompanyID;
            return mgrModel;
        }
        private DepartmentModel XmlToDepartment(XmlNode Node, ProjectPara Para)
        {
            #region 部门信息
            DepartmentModel depModel = new DepartmentModel();
            // The department name is read from a child named Department, not DepartmentName as in
            // XmlToDepartmentModel.
            depModel.ID = Node.SelectSingleNode("DepartmentID").InnerText;
            depModel.DepartmentName = Node.SelectSingleNode("Department").InnerText;
            depModel.EnterpriseID = Para.CompanyID;
            #endregion
            return depModel;
        }
        /// <summary>
        /// Every field comes from a required child. A missing ID, Name, Password or UserCode throws
        /// when InnerText is read.
        /// </summary>
        private LoginModel XmlToLoginFromXML(XmlNode Node, ProjectPara Para)
        {
            #region 用户登录基本信息
            LoginModel loginModel = new LoginModel();
            loginModel.LoginId = Node.SelectSingleNode("ID").InnerText;
            loginModel.EnterpriseID = Para.CompanyID;
            loginModel.UserName = Node.SelectSingleNode("Name").InnerText;
            loginModel.UserPWD = Node.SelectSingleNode("Password").InnerText;
            loginModel.UserStatus = 1;
            loginModel.UserCode = Node.SelectSingleNode("UserCode").InnerText;
            loginModel.UserType = (int)EnumUserType.评标专家;
            #endregion
            return loginModel;
        }
        #endregion
        #region 辅助
        /// <summary>
        /// Creates the element in the parent's own document, which AppendChild requires, then sets
        /// its text and attaches it.
        /// </summary>
        private void AppendNode(XmlNode NodeParent, string NodeName, string NodeValue)
        {
            System.Xml.XmlNode node = NodeParent.OwnerDocument.CreateElement(NodeName);
            node.InnerText = NodeValue;
            NodeParent.AppendChild(node);
        }
        /// <summary>
        /// Checks the fields in order and returns false on the first empty one. EvalType is
        /// required only when BusinessType equals the numeric string of the bidding business type.
        /// </summary>
        private bool VerifyProjectPara(ProjectPara Para)
        {
            string Msg = string.Empty;
            if (string.IsNullOrWhiteSpace(Para.CompanyID))
            {
                Msg = "企业ID不能传空！";
                return false;
            }
            else if (string.IsNullOrWhiteSpace(Para.ProjectSourceID))
            {
                Msg = "项目ID不能传空！";
                return false;
            }
            else if (string.IsNullOrWhiteSpace(Para.BusinessType))
            {
                Msg = "项目类型不能传空！";
                return false;
            }
            else if (Para.BusinessType == EnumBussinessType.招投标.ToNumericString() && string.IsNullOrWhiteSpace(Para.EvalType))
            {
                Msg = "评审类型不能传空！";
                return false;
            }
            return true;
        }
        /// <summary>
        /// Runs all the project checks first, then also requires SectionID.
        /// </summary>
        private bool VerifySectionPara(ProjectPara Para)
        {
            string Msg = string.Empty;
            if (!VerifyProjectPara(Para))
                return false;
            if (string.IsNullOrWhiteSpace(Para.SectionID))
            {
                Msg = "标段ID不能传空！";
                return false;
            }
            return true;
        }
        /// <summary>
        /// 验证返回消息XML
        /// </summary>
        /// <param name="Xml"></param>
        /// <param name="Msg"></param>
        /// <returns></returns>
        private bool Verify(string Xml, out string Msg)
        {
            // Fails when the string does not parse or when Xml/Body/OperTag is missing. An OperTag
            // that reads N after upper-casing and trimming, for example " n ", also fails, with
            // OperException as the message if it has text and a default message otherwise. Any
            // other OperTag value, including an empty one, passes.
            Msg = "";
            //加载返回消息XML
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.XmlResolver = null;
            try
            {
                xmlDoc.LoadXml(Xml);
            }
            catch
            {
                Msg = "加载返回信息失败";
                return false;
            }
            System.Xml.XmlNode OperTagNode = xmlDoc.SelectSingleNode("Xml/Body/OperTag");
            if (OperTagNode == null)
            {
                Msg = "加载返回标识失败";
                return false;
            }
            //返回失败
            else if (OperTagNode.InnerText.ToUpper().Trim() == "N")
            {
                System.Xml.XmlNode OperExceptionNode = xmlDoc.SelectSingleNode("Xml/Body/OperException");
                if (OperExceptionNode != null && OperExceptionNode.InnerText != "")
                {
                    Msg = OperExceptionNode.InnerText;
                }
                else
                {
                    Msg = "操作异常!";
                }
                return false;
            }
            return true;
        }
        #endregion
    }
}
