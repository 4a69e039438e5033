using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml;
using VELTATEC.Model.Synchronous;
using BridaLin.Common.Utility;
using BridaLin.IBLL;
using BridaLin.Model;
using BridaLin.Model.Word;
using BridaLin.Proxy.Utility;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using BridaLin.ProxyService;
using BridaLin.ServiceLib.Utility;

namespace BridaLin.Interface.Utility
{
    /// <summary>
    /// Facade over the tendering platform's web service and the local business proxies. Every
    /// failure path leaves its reason in the static ErrorMessage, so callers read that field after
    /// a false or null result. The singleton and the static field are shared by all callers, so
    /// concurrent calls overwrite each other's messages.
    /// </summary>
    public class SynchronousHelper : SynchronousInterface
    {
        /// <summary>
        /// These three strings name the remote type and method that InvokeWebservice calls. Every
        /// G00x request goes to Request and is told apart only by the MethodCode written into the
        /// envelope head, while GetBiddingSubName and SaveReportAttach call other methods on the
        /// same type.
        /// </summary>
        private static string NameSpace = "VELTATEC.Tools.SynService";
        private static string ClassName = "ToolService";
        private static string MethodName = "Request";

        private static string Url
        {
            // The URL is read through GlobalInI on each access rather than held in a field here.
            get { return GlobalInI.ToolServiceUrl; }
        }

        /// <summary>
        /// Section list from the latest SynchronousProjectSub pass. SynchronousBidderSub and
        /// SynchronousExpertSub look sections up here by source ID, so they must run after it
        /// within the same project sync.
        /// </summary>
        private List<BidSectionModel> lsBidSectionModel;

        /// <summary>
        /// Passed as the out argument of InvokeWebservice and Verify, so a later call replaces
        /// whatever an earlier one left. Verify empties it when a reply passes.
        /// </summary>
        public static string ErrorMessage;

        /// <summary>
        /// Set by callers on the shared instance and invoked with each parsed section model. A null
        /// value skips the callback without affecting the sync result.
        /// </summary>
        public Action<BidSectionModel> BidSectionAction;

        /// <summary>
        /// Single shared instance. The instance field lsBidSectionModel is also shared through it.
        /// </summary>
        private static readonly SynchronousInterface _Instance = new SynchronousHelper();

        /// <summary>
        /// Instance
        /// </summary>
        public static SynchronousInterface Instace
        {
            // Returns the same object on every access, so BidSectionAction and lsBidSectionModel
            // set through it are seen by all users of Instace.
            get { return _Instance; }
        }

        #region 获取项目列表
        /// <summary>
        /// 获取项目列表
        /// </summary>
        /// <param name="Para"></param>
        /// <returns></returns>
        public List<ProjectVM> GetProjectList(ProjectPara Para)
        {

            // G001 selects the project-information method on the service. The code and name are
            // written into the request head by CreateInXml.
            Para.MethodCode = "G001";
            Para.MethodName = "项目信息";
            // CreateInXml copies CompanyID, ProjectSourceID, BusinessType, EvalType and SectionID
            // from Para without checks. Unlike SynchronousProject, no VerifyProjectPara runs
            // first, so empty values go to the service as they are.
            string Xml = CreateInXml(Para);
            // InvokeWebservice returns null on failure and reports the cause through ErrorMessage,
            // so null here ends the call with that message in place.
            object objResult = WebServiceHelper.InvokeWebservice(Url, NameSpace, ClassName, MethodName, new object[] { Xml }, out ErrorMessage);
            if (objResult == null)
            {
                return null;
            }
            // Para goes along so each parsed project gets the caller's CompanyID as its
            // EnterpriseID.
            return CreateProjectList(objResult.ToString(), Para);
        }

        /// <summary>
        /// 解析项目列表的xml
        /// </summary>
        /// <param name="Xml">xml</param>
        /// <param name="Para">统一参数</param>
        /// <returns></returns>
        private List<ProjectVM> CreateProjectList(string Xml, ProjectPara Para)
        {
            // Verify checks the OperTag before any node is read, so a service-side failure comes
            // back as null with the service's message.
            bool bVerify = Verify(Xml, out ErrorMessage);
            if (!bVerify)
            {
                return null;
            }
            XmlDocument Document = new XmlDocument();
            // A null resolver stops the parser from fetching external DTDs or entities named in
            // the service response.
            Document.XmlResolver = null;
            // Verify's document is local to it, so the reply is parsed a second time here to read
            // its nodes.
            Document.LoadXml(Xml);
            // Paths are relative to the root element named Xml. A response with no projects yields
            // an empty list, not null.
            XmlNodeList LsProjectNode = Document.SelectNodes("Xml/Body/Projects/Project");
            List<ProjectVM> LsProjectVM = new List<ProjectVM>();
            // Each Project node becomes one ProjectVM with its sections attached. This path makes
            // no BLL calls and saves nothing.
            for (int i = 0; i < LsProjectNode.Count; i++)
            {
                XmlNode ProjectNode = LsProjectNode[i];
                ProjectModel PModel = XmlToProjectModel(ProjectNode, Para);
                ProjectVM ProjectVM = PModel.ToModel<ProjectModel, ProjectVM>();
                // isList is left false, so every section gets a fresh GUID and no local lookup is
                // made. These section IDs are not tied to any stored section.
                List<BidSectionModel> LsSectionModel = XmlToBidSectionModel(ProjectNode, PModel);
                List<BidSectionVM> lsSectionVM = new List<BidSectionVM>();
                LsSectionModel.ForEach(Model =>
                {
                    BidSectionVM sectionVM = Model.ToModel<BidSectionModel, BidSectionVM>();
                    lsSectionVM.Add(sectionVM);
                });
                ProjectVM.BidSectionList = lsSectionVM;
                LsProjectVM.Add(ProjectVM);
            }
            return LsProjectVM;
        }
        #endregion

        #region 同步打包下载
        /// <summary>
        /// 同步打包下载
        /// </summary>
        /// <param name="Para">参数</param>
        public bool SynchronousProject(ProjectPara Para)
        {
            // Validation runs before any request, so a missing CompanyID, ProjectSourceID,
            // BusinessType or, for prequalification, EvalType fails without contacting the
            // service.
            if (!VerifyProjectPara(Para))
                return false;
            Para.MethodCode = "G001";
            Para.MethodName = "项目信息";
            string Xml = CreateInXml(Para);
            object objResult = WebServiceHelper.InvokeWebservice(Url, NameSpace, ClassName, MethodName, new object[] { Xml }, out ErrorMessage);
            if (objResult == null)
            {
                return false;
            }

            // The whole reply string is handed on and parsed again there. Nothing from this
            // request is cached.
            return SynchronousProjectSub(Para, objResult.ToString());
        }

        /// <summary>
        /// 同步项目信息
        /// </summary>
        /// <param name="Para">统一参数</param>
        /// <param name="Xml">服务所返回的xml</param>
        private bool SynchronousProjectSub(ProjectPara Para, string Xml)
        {
            bool bVerify = Verify(Xml, out ErrorMessage);
            if (!bVerify)
            {
                return false;
            }
            XmlDocument Document = new XmlDocument();
            Document.XmlResolver = null;
            Document.LoadXml(Xml);
            XmlNodeList LsProjectNode = Document.SelectNodes("Xml/Body/Projects/Project");
            // One proxy serves every project in the reply. The section, user and bidder helpers
            // create their own proxies for their lookups.
            ISynchronousBLL SynchronousBLL = ContractMrg.CreateProxy<ISynchronousBLL>();
            // Projects are saved one at a time. A false return part-way leaves projects from
            // earlier iterations already saved, along with their bidders and experts.
            for (int i = 0; i < LsProjectNode.Count; i++)
            {
                #region 数据整理
                XmlNode ProjectNode = LsProjectNode[i];
                // XmlToProjectModel reads required children with SelectSingleNode(...).InnerText,
                // so a missing element raises NullReferenceException, which is not caught here.
                ProjectModel PModel = XmlToProjectModel(ProjectNode, Para);

                // isList true reuses the local ID of a section already synced from the same source
                // ID. A re-sync then updates the existing section instead of adding a duplicate.
                lsBidSectionModel = XmlToBidSectionModel(ProjectNode, PModel, true);

                // Tender and department come from the same project node. XmlToDepartmentModel and
                // XmlToManagerModelList both read DepartmentID, so the managers point at the
                // department saved with them.
                TenderModel TModel = XmlToTenderModel(ProjectNode);
                DepartmentModel DModel = XmlToDepartmentModel(ProjectNode);
                List<ManagerModel> lsManagerModel;
                List<ManagerRecordModel> lsManagerRecordModel;
                List<LoginModel> lsLoginModel;

                // The three user lists are filled in step: the k-th entry of each comes from the
                // k-th User node.
                XmlToManagerModelList(ProjectNode, PModel, out lsManagerModel, out lsManagerRecordModel, out lsLoginModel);
                #endregion

                #region buniness
                // If this project was synced before, Para.ProjectID points at the existing local
                // project so the save targets it. PModel itself still carries the new GUID made in
                // XmlToProjectModel.
                ProjectModel model = SynchronousBLL.GetHisProject(Para);
                if (model != null)
                {
                    // Para is passed in the dto below, which is how the BLL receives this ID. The
                    // sections built above took PModel.ProjectID, not this value.
                    Para.ProjectID = model.ProjectID;
                }

                // The deadline check runs only for the prequalification/post-qualification type.
                if (Para.BusinessType == (EnumBussinessType.PrequalificationOrPostQualification).ToNumericString())
                {
                    // Only the first section's OpenDate is compared. It is skipped when there are
                    // no sections or that date did not parse.
                    if (lsBidSectionModel.Count > 0 && lsBidSectionModel[0].OpenDate != null)
                    {
                        // Both values round-trip through ToString and DateTime.Parse, so they must
                        // format and parse in the same culture. Version must not be null here, or
                        // Parse fails.
                        DateTime compare = DateTime.Parse(lsBidSectionModel[0].OpenDate.ToString());
                        DateTime openTime = DateTime.Parse(PModel.Version.ToString());
                        // Rejects when the open date is later than the project Version. For
                        // example, an open date of 10:00 against a Version of 09:30 gives Compare
                        // > 0 and the sync is refused.
                        if (DateTime.Compare(compare, openTime) > 0)
                        {
                            // Only the message differs between inquiry audit and other evaluation
                            // types.
                            if (Para.EvalType == (EnumEvalType.InquiryAudit).ToNumericString())
                            {
                                ErrorMessage = "询价截止时间未到,不能进行同步下载!";
                            }
                            else
                            {
                                ErrorMessage = "报名截止时间未到,不能进行同步下载!";
                            }
                            return false;
                        }
                    }
                }


                if (lsBidSectionModel != null)
                {
                    // The check runs before the save, so a section whose local evaluation has
                    // started blocks the whole project and nothing of it is written.
                    IBidSectionBLL bll = ContractMrg.CreateProxy<IBidSectionBLL>();
                    //如果是评标处于进行中的时候不允许同步数据
                    foreach (BidSectionModel item in lsBidSectionModel)
                    {
                        // Guid.Parse throws if the section ID is not a GUID. Section IDs are
                        // GUIDs, either generated or taken from a previous sync.
                        BidSectionVM li = bll.GetVM(Guid.Parse(item.BidSectionID));
                        // A null result lets the section through. Only an EvalState of exactly 1
                        // stops the sync.
                        if (li != null && li.EvalState == 1)
                        {
                            ErrorMessage = "评审已开始,不能进行同步下载!";
                            return false;
                        }
                    }
                }



                //组装整理数据
                QueryDTO.SynchronousDto dto = new SynchronousDto();
                // Para goes in with the ProjectID chosen above, and the section list is the shared
                // field that the bidder and expert passes read next.
                dto.Para = Para;
                dto.PModel = PModel;
                dto.lsSection = lsBidSectionModel;
                dto.TModel = TModel;
                dto.DModel = DModel;
                dto.lsManagerModel = lsManagerModel;
                dto.lsManagerRecordModel = lsManagerRecordModel;
                dto.lsLoginModel = lsLoginModel;
                // One BLL call saves the project, sections, tender, department, managers, records
                // and logins together.
                bVerify = SynchronousBLL.SynchronousProject(dto);

                if (!bVerify)
                {
                    // The BLL gives only a boolean, so a fixed message replaces whatever
                    // ErrorMessage held.
                    ErrorMessage = "保存项目信息报错";
                    return false;
                }
                #endregion

                //同步投标人信息
                if (!SynchronousBidder(Para))
                {
                    // SynchronousBidder sent G002 with this same Para, so it named
                    // Para.ProjectSourceID. Returning here keeps its ErrorMessage, with the
                    // project itself already saved.
                    return false;
                }

                //同步专家信息
                if (!SynchronousExpert(Para))
                {
                    // The project and its bidders are already saved when the expert step fails,
                    // and BidSectionAction is not called for this project.
                    return false;
                }

                // Callbacks fire only after the project, bidders and experts all succeeded for
                // this project.
                if (lsBidSectionModel != null)
                {
                    // Callbacks run in the section order of the parsed reply.
                    lsBidSectionModel.ForEach(Model =>
                    {
                        if (BidSectionAction != null)
                            BidSectionAction(Model);
                    });
                }

            }
            // An empty Projects list also reaches this line, so true does not mean a project was
            // found.
            return true;
        }

        /// <summary>
        /// 解析项目信息
        /// </summary>
        /// <param name="ProjectNode">Xmlnode节点</param>
        /// <param name="Para">统一参数</param>
        /// <returns></returns>
        private ProjectModel XmlToProjectModel(XmlNode ProjectNode, ProjectPara Para)
        {
            ProjectModel PModel = new ProjectModel();
            // A new GUID is made on every parse. The local ID of a known project reaches the BLL
            // through Para.ProjectID instead.
            PModel.ProjectID = System.Guid.NewGuid().ToString();
            // ProjectSourceID keeps the platform's own project ID, separate from the local
            // ProjectID.
            PModel.ProjectSourceID = ProjectNode.SelectSingleNode("ProjectID").InnerText;
            PModel.ProjectNumber = ProjectNode.SelectSingleNode("ProjectNo").InnerText;
            PModel.ProjectName = ProjectNode.SelectSingleNode("ProjectName").InnerText;
            PModel.BusinessType = ProjectNode.SelectSingleNode("ProjectType").InnerText;
            PModel.EvalType = ProjectNode.SelectSingleNode("EvalType").InnerText;
            PModel.TenderID = ProjectNode.SelectSingleNode("TenderID").InnerText;
            PModel.AgencyID = ProjectNode.SelectSingleNode("AgencyID").InnerText;
            // ParseHelper turns OrganizationType, CreateTime and Version into nullable values. The
            // deadline check in SynchronousProjectSub parses Version again from its string form.
            PModel.OrganizationType = ParseHelper.ToIntNull(ProjectNode.SelectSingleNode("OrganizationType").InnerText);
            PModel.Creator = ProjectNode.SelectSingleNode("Creator").InnerText;
            PModel.CreateTime = ParseHelper.ToDateTimeNull(ProjectNode.SelectSingleNode("CreateTime").InnerText);
            PModel.Version = ParseHelper.ToDateTimeNull(ProjectNode.SelectSingleNode("Version").InnerText);
            // The enterprise comes from the caller's parameters, not from the XML.
            PModel.EnterpriseID = Para.CompanyID;

            return PModel;
        }

        /// <summary>
        /// 解析标段列表
        /// </summary>
        /// <param name="ProjectNode">Xmlnode节点</param>
        /// <param name="PModel">项目model</param>
        /// <param name="isList">是否取已有标段ID</param>
        private List<BidSectionModel> XmlToBidSectionModel(XmlNode ProjectNode, ProjectModel PModel, bool isList = false)
        {
            // Returns an empty list when the project node has no Sections/Section children, so
            // callers can read Count without a null check.
            List<BidSectionModel> lsSection = new List<BidSectionModel>();

            XmlNodeList LsSectionNode = ProjectNode.SelectNodes("Sections/Section");
            for (int j = 0; j < LsSectionNode.Count; j++)
            {
                XmlNode SectionNode = LsSectionNode[j];

                //解析标段信息
                BidSectionModel SectionModel = new BidSectionModel();
                // Every section starts with a new GUID. With isList set, it is replaced by a
                // stored section's ID when one is found.
                SectionModel.BidSectionID = System.Guid.NewGuid().ToString();
                if (isList)
                {
                    // A proxy and a GetHisSection call are made for every section, keyed only by
                    // the platform BidSectionID placed in Para.SectionID.
                    ISynchronousBLL sbll = ContractMrg.CreateProxy<ISynchronousBLL>();
                    BidSectionModel isHasList = sbll.GetHisSection(new ProjectPara { SectionID = SectionNode.SelectSingleNode("BidSectionID").InnerText });
                    // Falls back to a new GUID when no section with this source ID exists locally.
                    SectionModel.BidSectionID = isHasList == null ? System.Guid.NewGuid().ToString() : isHasList.BidSectionID;
                }
                // SectionSourceID is the key that SynchronousBidderSub and SynchronousExpertSub
                // use to find this section in lsBidSectionModel.
                SectionModel.SectionSourceID = SectionNode.SelectSingleNode("BidSectionID").InnerText;
                // Sections take the GUID made in XmlToProjectModel. The history lookup that
                // follows in SynchronousProjectSub changes only Para.ProjectID.
                SectionModel.ProjectID = PModel.ProjectID;
                SectionModel.BidSectionNum = SectionNode.SelectSingleNode("BidSectionNo").InnerText;
                SectionModel.BidSectionName = SectionNode.SelectSingleNode("BidSectionName").InnerText;
                // Project type, quote type and open/eval state are fixed defaults, not read from
                // the XML.
                SectionModel.ProjectType = ParseHelper.ToIntNull((ProjectType.ConstructionEngineering).ToNumericString());
                SectionModel.QuoteType = ParseHelper.ToIntNull((QuoteType.RequirementsRelated).ToNumericString());
                // Inquiry audit maps to EvalType.InquiryAudit. Every other evaluation type becomes
                // document audit.
                SectionModel.AuditType = PModel.EvalType == (EnumEvalType.InquiryAudit).ToNumericString() ? (int)EvalType.InquiryAudit : (int)EvalType.DocumentAudit;
                SectionModel.OpenDate = ParseHelper.ToDateTimeNull(SectionNode.SelectSingleNode("OpenDate").InnerText);
                SectionModel.OpenAddress = SectionNode.SelectSingleNode("OpenAddress").InnerText;
                SectionModel.EvalDate = ParseHelper.ToDateTimeNull(SectionNode.SelectSingleNode("EvalDate").InnerText);
                SectionModel.EvalAddress = SectionNode.SelectSingleNode("EvalAddress").InnerText;
                SectionModel.OpenEvalState = ParseHelper.ToIntNull((OpenEvalState.Initial).ToNumericString());
                // PreEvalRole is read from the project node, so every section gets the same value.
                // SelectSingleNodeText is used where the element may be absent.
                SectionModel.PreEvalRole = ParseHelper.ToIntNull(ProjectNode.SelectSingleNodeText("PreEvalRole"));
                SectionModel.BulletinContent = SectionNode.SelectSingleNodeText("BulletinContent");
                SectionModel.BulletinTitle = SectionNode.SelectSingleNodeText("BulletinTitle");
                SectionModel.BulletinType = SectionNode.SelectSingleNodeText("BulletinType");
                lsSection.Add(SectionModel);
            }
            return lsSection;
        }

        /// <summary>
        /// 解析用户列表信息
        /// </summary>
        /// <param name="ProjectNode">Xmlnode节点</param>
        /// <param name="PModel">项目model</param>
        private void XmlToManagerModelList(XmlNode ProjectNode, ProjectModel PModel, out List<ManagerModel> lsManagerModel, out List<ManagerRecordModel> lsManagerRecordModel, out List<LoginModel> lsLoginModel)
        {
            // All three lists are created up front, so callers get empty lists, not null, when the
            // project has no users.
            lsManagerRecordModel = new List<ManagerRecordModel>();
            lsManagerModel = new List<ManagerModel>();
            lsLoginModel = new List<LoginModel>();
            // The path is relative to the project node, so only this project's users are read.
            XmlNodeList LsUserNode = ProjectNode.SelectNodes("Users/User");
            if (LsUserNode != null)
            {
                for (int k = 0; k < LsUserNode.Count; k++)
                {
                    XmlNode UserNode = LsUserNode[k];
                    //管理员表
                    ManagerModel ManagerModel = new ManagerModel();
                    // The platform user ID fills both ID and LoginID. LoginID may later change to
                    // a matched local login, while ID keeps the platform value.
                    ManagerModel.ID = UserNode.SelectSingleNode("ID").InnerText;
                    ManagerModel.Name = UserNode.SelectSingleNode("Name").InnerText;
                    // The department comes from the project node, so all users of a project share
                    // it.
                    ManagerModel.DepartmentID = ProjectNode.SelectSingleNode("DepartmentID").InnerText;
                    ManagerModel.CurrentProjectID = PModel.ProjectID;
                    ManagerModel.LoginID = UserNode.SelectSingleNode("ID").InnerText;
                    ManagerModel.EnterpriseID = PModel.EnterpriseID;
                    // The password element is PassWord here, while SynchronousUsers reads
                    // Password. XPath element names are case-sensitive, so each reply must use its
                    // own spelling.
                    ManagerModel.Pwd = UserNode.SelectSingleNodeText("PassWord");
                    lsManagerModel.Add(ManagerModel);
                    //管理员记录
                    ManagerRecordModel ManagerRecordModel = new ManagerRecordModel();
                    // A new record ID is made on every sync, so the BLL receives a fresh record
                    // even for a project synced before.
                    ManagerRecordModel.ID = System.Guid.NewGuid().ToString();
                    ManagerRecordModel.ManagerID = ManagerModel.ID;
                    ManagerRecordModel.ProjectID = PModel.ProjectID;
                    lsManagerRecordModel.Add(ManagerRecordModel);
                    //登录信息
                    LoginModel login = new LoginModel();
                    // LoginId starts as the platform user ID and is swapped below for an existing
                    // local login when one matches.
                    login.LoginId = UserNode.SelectSingleNode("ID").InnerText; ;
                    login.EnterpriseID = PModel.EnterpriseID;
                    login.UserName = UserNode.SelectSingleNode("Name").InnerText;
                    login.UserPWD = ManagerModel.Pwd;
                    login.UserStatus = 1;
                    login.UserCode = UserNode.SelectSingleNodeText("UserCode");
                    login.UserType = (int)UserType.SynchronousUser;
                    lsLoginModel.Add(login);
                    //数据库查询相同的真实loginid
                    LoginModel loginmodel = ContractMrg.CreateProxy<ISynchronousBLL>().GetSynLogin(login);
                    if (loginmodel != null)
                    {
                        login.LoginId = loginmodel.LoginId;
                        // ManagerModel.LoginID is set to the same local login, so the manager row
                        // points at the login that already exists.
                        ManagerModel.LoginID = loginmodel.LoginId;
                    }
                }
            }
        }

        /// <summary>
        /// 解析招标文件
        /// </summary>
        /// <param name="ProjectNode">Xmlnode节点</param>
        private TenderModel XmlToTenderModel(XmlNode ProjectNode)
        {
            TenderModel TModel = new TenderModel();
            // TenderID is the same element that XmlToProjectModel stored in PModel.TenderID, which
            // links the project to this tender.
            TModel.TenderID = ProjectNode.SelectSingleNode("TenderID").InnerText;
            TModel.TenderName = ProjectNode.SelectSingleNode("TenderName").InnerText;
            return TModel;
        }

        /// <summary>
        /// 解析部门
        /// </summary>
        /// <param name="ProjectNode">Xmlnode节点</param>
        private DepartmentModel XmlToDepartmentModel(XmlNode ProjectNode)
        {
            DepartmentModel DModel = new DepartmentModel();
            // This ID is what the project's managers carry as DepartmentID, so the department and
            // its users are saved with matching keys.
            DModel.ID = ProjectNode.SelectSingleNode("DepartmentID").InnerText;
            DModel.DepartmentName = ProjectNode.SelectSingleNode("DepartmentName").InnerText;
            return DModel;
        }
        #endregion

        #region 同步投标人信息
        /// <summary>
        /// 同步投标人信息
        /// </summary>
        /// <param name="Para">统一参数</param>
        public bool SynchronousBidder(ProjectPara Para)
        {
            // G002 returns bidders grouped by section. Called on its own, it needs
            // lsBidSectionModel from an earlier project pass, because a null list makes the
            // section lookup throw ArgumentNullException.
            Para.MethodCode = "G002";
            Para.MethodName = "投标信息";
            string Xml = CreateInXml(Para);
            object objResult = WebServiceHelper.InvokeWebservice(Url, NameSpace, ClassName, MethodName, new object[] { Xml }, out ErrorMessage);
            if (objResult == null)
            {
                return false;
            }
            return SynchronousBidderSub(objResult.ToString(), Para);
        }

        /// <summary>
        /// 同步投标人信息
        /// </summary>
        /// <param name="Para">统一参数</param>
        private bool SynchronousBidderSub(string Xml, ProjectPara Para)
        {
            bool verify = Verify(Xml, out ErrorMessage);
            if (!verify)
            {
                return false;
            }
            XmlDocument Document = new XmlDocument();
            Document.XmlResolver = null;
            Document.LoadXml(Xml);

            //投标人
            XmlNodeList LsSection = Document.SelectNodes("Xml/Body/Sections/Section");
            ISynchronousBLL bll = ContractMrg.CreateProxy<ISynchronousBLL>();

            // A false return leaves sections from earlier iterations already saved.
            for (int section = 0; section < LsSection.Count; section++)
            {
                #region 获取一致节点
                XmlNodeList LsBidder = LsSection[section].SelectNodes("Bidders/Bidder");
                string SectionId = LsSection[section].SelectSingleNode("BidSectionID").InnerText;
                // Matches the response section to the locally parsed one by platform section ID.
                BidSectionModel SModel = lsBidSectionModel.Where(l => l.SectionSourceID == LsSection[section].SelectSingleNode("BidSectionID").InnerText).FirstOrDefault();
                // Each section gets one opening list with a single price field. Every bidder's
                // result row points at that field.
                OpenListModel OpenModel = XmlToOpenListModel(SModel);
                List<OpenListFieldModel> lsOpenListFieldModel = new List<OpenListFieldModel>();
                OpenListFieldModel OlfModel = XmlToOpenListFieldModel(OpenModel);
                lsOpenListFieldModel.Add(OlfModel);
                List<OpenListResultModel> lsOpenListResultModel = new List<OpenListResultModel>();
                // Evaluation rules are parsed per section before bidders, so bidder rule scores
                // can map platform rule IDs to the new local rule IDs.
                List<ProjectEvalRuleModel> lstProRule = XmlToProjectEvalRuleModel(LsSection[section], SModel);
                List<BidderModel> lsBidderModel = new List<BidderModel>();
                List<BidderRecordModel> lsBidderRecord = new List<BidderRecordModel>();
                List<AttachmentModel> lsAttach = new List<AttachmentModel>();
                List<BidderAttachModel> lsBidAttach = new List<BidderAttachModel>();
                List<List<BidderEvalRuleModel>> ListRuleModel = new List<List<BidderEvalRuleModel>>();
                #endregion
                for (int bidder = 0; bidder < LsBidder.Count; bidder++)
                {
                    //解析投标人
                    XmlNode BidderNode = LsBidder[bidder];
                    // XmlToBidder swaps in a local bidder ID when one exists. The record, result
                    // and attachments built next all use BModel.ID.
                    BidderModel BModel = XmlToBidder(BidderNode, Para);
                    BidderRecordModel RModel = XmlToBidderRecord(BidderNode, BModel, SModel);
                    OpenListResultModel OlrModel = XmlToOpenListResultModel(OpenModel, BModel, RModel, OlfModel);
                    lsOpenListResultModel.Add(OlrModel);
                    lsBidderModel.Add(BModel);
                    lsBidderRecord.Add(RModel);
                    // lsAttach and lsBidAttach grow across every bidder of the section, and the
                    // k-th attachment pairs with the k-th link entry.
                    XmlToAttachmentListModel(BidderNode, BModel, RModel, ref lsAttach, ref lsBidAttach);
                    // Each bidder adds one inner list, even an empty one, so ListRuleModel stays
                    // aligned with lsBidderModel by index.
                    List<BidderEvalRuleModel> modelerule = XmlToBidderEvalRuleModel(BidderNode, SModel, lstProRule);
                    ListRuleModel.Add(modelerule);
                }
                #region 整理补价的金额
                // Max skips null amounts and is null only when every amount is null or there are
                // no bidders. Missing bids are then filled with the highest bid and marked "补价".
                // For example, 100, null and 250 become 100, 250 (补价) and 250.
                decimal? MaxPrice = lsBidderRecord.Select(a => a.BidderAmount).Max();
                if (MaxPrice != null)
                {
                    foreach (BidderRecordModel item in lsBidderRecord)
                    {
                        if (item.BidderAmount == null)
                        {
                            item.BidderAmount = MaxPrice;
                            item.Remark = "补价";
                        }
                    }
                }
                #endregion
                #region business
                IBidderBLL bidderBLL = ContractMrg.CreateProxy<IBidderBLL>();

                QueryDTO.SynchronousDto dto = new SynchronousDto();
                dto.Para = Para;
                dto.lsBidderModel = lsBidderModel;
                // The full section list is passed, not only the current section.
                dto.lsSection = lsBidSectionModel;
                dto.lsBidderRecord = lsBidderRecord;
                dto.OpenModel = OpenModel;
                dto.lsOpenListResultModel = lsOpenListResultModel;
                dto.lsOpenListFieldModel = lsOpenListFieldModel;
                dto.lsAttach = lsAttach;
                dto.lsBidAttach = lsBidAttach;
                dto.lsProjectEvalRule = lstProRule;
                dto.lsBidderEvalRules = ListRuleModel;

                // The BLL stores this section's bidders, records, opening list, attachments and
                // rules. Its boolean is the only failure signal.
                verify = bll.SynchronousBidder(dto);
                #endregion
                if (!verify)
                {
                    ErrorMessage = "同步投标信息报错";
                    return false;
                }
            }
            return true;
        }



        /// <summary>
        /// 解析投标人
        /// </summary>
        /// <param name="BidderNode">Xmlnode节点</param>
        /// <param name="Para">统一参数</param>
        private BidderModel XmlToBidder(XmlNode BidderNode, ProjectPara Para)
        {
            BidderModel BModel = new BidderModel();
            // ID and SynchronousID both start as the platform ID. Only ID is replaced by a matched
            // local bidder, so SynchronousID keeps the link back to the platform.
            BModel.ID = BidderNode.SelectSingleNode("ID").InnerText;
            BModel.Name = BidderNode.SelectSingleNode("Name").InnerText;
            BModel.ContactPhone = BidderNode.SelectSingleNode("ContactPhone").InnerText;
            BModel.ContactPerson = BidderNode.SelectSingleNode("ContactPerson").InnerText;
            BModel.SynchronousID = BidderNode.SelectSingleNode("ID").InnerText;
            BModel.Remark = BidderNode.SelectSingleNode("Remark").InnerText;
            // EnterpriseID comes from Para, and the bidder's attachments later copy it from here.
            BModel.EnterpriseID = Para.CompanyID;
            // One proxy and one GetBidder call are made per bidder. The whole model is passed,
            // unlike the SynchronousID-only lookup in XmlToBidderEvalRuleModel.
            BidderModel model = ContractMrg.CreateProxy<ISynchronousBLL>().GetBidder(BModel);
            if (model != null)
            {
                BModel.ID = model.ID;
            }
            return BModel;
        }

        /// <summary>
        /// 解析投标人的评审结果
        /// </summary>
        /// <param name="BidderNode">Xmlnode节点</param>
        /// <param name="SectionModel">标段实体类</param>
        /// <param name="lsProRule">项目评审细则</param>
        private List<BidderEvalRuleModel> XmlToBidderEvalRuleModel(XmlNode BidderNode, BidSectionModel SectionModel, List<ProjectEvalRuleModel> lsProRule)
        {
            // The path is relative to the bidder node, so a bidder with no rule nodes yields an
            // empty list.
            XmlNodeList xmllist = BidderNode.SelectNodes("BidderEvalRules/BidderEvalRule");
            List<BidderEvalRuleModel> ListRuleModel = new List<BidderEvalRuleModel>();
            for (int i = 0; i < xmllist.Count; i++)
            {
                XmlNode Node = xmllist[i];
                BidderEvalRuleModel BModel = new BidderEvalRuleModel();
                BModel.BidderId = Node.SelectSingleNode("BidderId").InnerText;
                BModel.BidderName = Node.SelectSingleNode("BidderName").InnerText;
                // A new row ID is made on every sync.
                BModel.Id = System.Guid.NewGuid().ToString();
                BModel.OperatorEvalScroe = Node.SelectSingleNode("OperatorEvalScroe").InnerText;
                // ProjectEvalRuleId first holds the platform rule ID and keeps it when no rule in
                // lsProRule has that SynchronousID.
                BModel.ProjectEvalRuleId = Node.SelectSingleNode("ProjectEvalRuleId").InnerText;
                // lsProRule must come from the same section, because rule IDs are new GUIDs
                // generated per section.
                ProjectEvalRuleModel rulemodel = lsProRule.Where(l => l.SynchronousID == Node.SelectSingleNode("ProjectEvalRuleId").InnerText).FirstOrDefault();
                if (rulemodel != null)
                {
                    BModel.ProjectEvalRuleId = rulemodel.Id;
                }
                BModel.ResAttRelaId = Node.SelectSingleNode("ResAttRelaId").InnerText;
                BModel.ResDesc = Node.SelectSingleNode("ResDesc").InnerText;
                // The local section ID is used, so these rows join to the lsProRule entries of the
                // same section.
                BModel.sectionId = SectionModel.BidSectionID;
                BidderModel bidmodel = new BidderModel() { SynchronousID = Node.SelectSingleNode("BidderId").InnerText };
                // Looks up by SynchronousID only. A matched local bidder's ID and name replace the
                // values from the XML.
                BidderModel bidder = ContractMrg.CreateProxy<ISynchronousBLL>().GetSynBidder(bidmodel);
                if (bidder != null)
                {
                    BModel.BidderId = bidder.ID;
                    BModel.BidderName = bidder.Name;
                }
                ListRuleModel.Add(BModel);
            }
            return ListRuleModel;
        }

        /// <summary>
        /// 解析项目的评审细则
        /// </summary>
        /// <param name="ProjectNode">Xmlnode节点</param>
        /// <param name="SectionModel">标段实体类</param>
        private List<ProjectEvalRuleModel> XmlToProjectEvalRuleModel(XmlNode ProjectNode, BidSectionModel SectionModel)
        {
            List<ProjectEvalRuleModel> LsProjectModel = new List<ProjectEvalRuleModel>();
            // Despite the parameter name, the caller passes a section node, so the rules are read
            // per section.
            XmlNodeList xmllist = ProjectNode.SelectNodes("ProjectEvalRules/ProjectEvalRule");
            for (int i = 0; i < xmllist.Count; i++)
            {
                XmlNode Node = xmllist[i];
                ProjectEvalRuleModel PModel = new ProjectEvalRuleModel();
                PModel.EvalContent = Node.SelectSingleNode("EvalContent").InnerText;
                PModel.EvalStandard = Node.SelectSingleNode("EvalStandard").InnerText;
                PModel.EvalTitle = Node.SelectSingleNode("EvalTitle").InnerText;
                // SynchronousID below holds the platform rule ID, which is the only field that
                // bidder scores are matched against.
                PModel.Id = System.Guid.NewGuid().ToString();
                PModel.IsScoreItem = ParseHelper.ToIntNull(Node.SelectSingleNode("IsScoreItem").InnerText);
                PModel.OrderNo = ParseHelper.ToIntNull(Node.SelectSingleNode("OrderNo").InnerText);
                // Score is kept as the raw string from the reply, while IsScoreItem and OrderNo go
                // through ParseHelper into nullable ints.
                PModel.Score = Node.SelectSingleNode("Score").InnerText;
                PModel.sectionid = SectionModel.BidSectionID;
                PModel.SynchronousID = Node.SelectSingleNode("ProjectEvalRuleId").InnerText;
                LsProjectModel.Add(PModel);
            }
            return LsProjectModel;
        }



        /// <summary>
        /// 解析投标人记录
        /// </summary>
        /// <param name="BidderNode">Xmlnode节点</param>
        /// <param name="BModel">投标人实体类</param>
        /// <param name="SectionModel">标段实体类</param>
        private static BidderRecordModel XmlToBidderRecord(XmlNode BidderNode, BidderModel BModel, BidSectionModel SectionModel)
        {
            BidderRecordModel RModel = new BidderRecordModel();
            // A new record is made for every bidder on every sync.
            RModel.RecordID = System.Guid.NewGuid().ToString();
            // BModel.ID is the local ID when XmlToBidder found a match, so the record links to the
            // existing bidder.
            RModel.BidderID = BModel.ID;
            // Every synced bidder record is marked as signed in on site.
            RModel.IsSign = (int)BidderRecordEnum.OnSite;
            RModel.BidSectionID = SectionModel.BidSectionID;
            // TotalPrice parsing goes through ParseHelper.ToDecimal. The later fill-in of missing
            // amounts happens only for values that come out null.
            RModel.BidderAmount = ParseHelper.ToDecimal(BidderNode.SelectSingleNode("TotalPrice").InnerText);

            RModel.OperatorAuditStatus = ParseHelper.ToIntNull(BidderNode.SelectSingleNode("OperatorAuditStatus").InnerText);
            return RModel;
        }

        /// <summary>
        /// 生成开标一览表结果
        /// </summary>
        /// <param name="OpenModel">开标一览表实体类</param>
        /// <param name="BModel">投标人实体类</param>
        /// <param name="RModel">投标人记录实体类</param>
        /// <param name="OlfModel">开标一览表字段实体类</param>
        private OpenListResultModel XmlToOpenListResultModel(OpenListModel OpenModel, BidderModel BModel, BidderRecordModel RModel, OpenListFieldModel OlfModel)
        {
            OpenListResultModel OlrModel = new OpenListResultModel();
            // BModel.ID is the local bidder ID after XmlToBidder, matching the record's BidderID.
            OlrModel.BidderID = BModel.ID;
            OlrModel.BidSectionID = OpenModel.BidSectionID;
            OlrModel.FieldID = OlfModel.FieldID;
            // The value is copied before the fill-in step, so a filled-in price does not reach the
            // opening-list result.
            OlrModel.Value = RModel.BidderAmount.ToString();
            // Every generated result row is marked as submitted.
            OlrModel.IsSubmit = (int)OpenListResultEnum.Yes;
            OlrModel.ID = System.Guid.NewGuid().ToString();
            return OlrModel;
        }

        /// <summary>
        /// 解析开标一览表的字段
        /// </summary>
        /// <param name="OpenModel">开标一览表实体类</param>
        private OpenListFieldModel XmlToOpenListFieldModel(OpenListModel OpenModel)
        {
            OpenListFieldModel OlfModel = new OpenListFieldModel();
            OlfModel.ListID = OpenModel.ListID;
            OlfModel.BidSectionID = OpenModel.BidSectionID;
            // The field ID is new on every sync and is copied into each bidder's result row.
            OlfModel.FieldID = System.Guid.NewGuid().ToString();
            OlfModel.FieldName = "报价";
            OlfModel.FieldType = ParseHelper.ToIntNull((FieldType.Quote).ToNumericString());
            return OlfModel;
        }

        /// <summary>
        /// 解析开标一览表
        /// </summary>
        /// <param name="SectionModel">标段实体类</param>
        private OpenListModel XmlToOpenListModel(BidSectionModel SectionModel)
        {
            OpenListModel OpenModel = new OpenListModel();
            // A new list ID is made per section per sync, and the field model copies it.
            OpenModel.ListID = System.Guid.NewGuid().ToString();
            OpenModel.BidSectionID = SectionModel.BidSectionID;
            // Synced opening lists always use stage 0.
            OpenModel.StageNum = 0;
            return OpenModel;
        }

        /// <summary>
        /// 解析附件
        /// </summary>
        /// <param name="BidderNode">Xmlnode节点</param>
        /// <param name="BModel">投标人model</param>
        /// <param name="RModel">投标人记录model</param>
        /// <param name="lsAttach">附件</param>
        /// <param name="lsBidAttach">附件关系表</param>
        private void XmlToAttachmentListModel(XmlNode BidderNode, BidderModel BModel,
            BidderRecordModel RModel, ref List<AttachmentModel> lsAttach, ref List<BidderAttachModel> lsBidAttach)
        {
            // The path is relative to the bidder node, so a bidder with no attachments adds
            // nothing to either list.
            XmlNodeList LsAttachList = BidderNode.SelectNodes("AttachMents/AttachMent");
            if (LsAttachList != null)
            {
                for (int i = 0; i < LsAttachList.Count; i++)
                {
                    AttachmentModel AttModel = new AttachmentModel();
                    AttModel.AttFileName = LsAttachList[i].SelectSingleNode("AttFileName").InnerText;
                    // AttRelaID and TendProjectId are copied unchanged from the reply.
                    AttModel.AttRelaID = LsAttachList[i].SelectSingleNode("AttRelaID").InnerText;
                    AttModel.AttPath = LsAttachList[i].SelectSingleNode("AttPath").InnerText;
                    AttModel.AttViewName = LsAttachList[i].SelectSingleNode("AttViewName").InnerText;
                    AttModel.ID = System.Guid.NewGuid().ToString();
                    // EnterpriseID comes from the bidder model, which took it from Para.CompanyID.
                    AttModel.EnterpriseID = BModel.EnterpriseID;
                    AttModel.TendProjectid = LsAttachList[i].SelectSingleNode("TendProjectId").InnerText;
                    lsAttach.Add(AttModel);
                    BidderAttachModel BidAttModel = new BidderAttachModel();
                    BidAttModel.ID = System.Guid.NewGuid().ToString();
                    BidAttModel.AttachMentID = AttModel.ID;
                    BidAttModel.BidSectionID = RModel.BidSectionID;
                    BidAttModel.BidderID = BModel.ID;
                    // RecordID ties the attachment to this bidder's record in the current section,
                    // and BidSectionID repeats that record's section.
                    BidAttModel.RecordID = RModel.RecordID;
                    lsBidAttach.Add(BidAttModel);
                }
            }
        }
        #endregion

        #region 同步专家信息
        /// <summary>
        /// 同步专家信息
        /// </summary>
        /// <param name="Para">统一参数</param>
        public bool SynchronousExpert(ProjectPara Para)
        {
            // G003 returns experts and supervisors by section. Like G002, it needs
            // lsBidSectionModel from an earlier project pass, and a null list makes the lookup
            // below throw.
            Para.MethodCode = "G003";
            Para.MethodName = "评审专家";
            string Xml = CreateInXml(Para);
            object objResult = WebServiceHelper.InvokeWebservice(Url, NameSpace, ClassName, MethodName, new object[] { Xml }, out ErrorMessage);
            if (objResult == null)
            {
                return false;
            }
            return SynchronousExpertSub(objResult.ToString(), Para);
        }

        /// <summary>
        /// 同步专家信息
        /// </summary>
        /// <param name="Para">统一参数</param>
        private bool SynchronousExpertSub(string Xml, ProjectPara Para)
        {
            bool verify = Verify(Xml, out ErrorMessage);
            if (!verify)
            {
                return false;
            }
            XmlDocument Document = new XmlDocument();
            Document.XmlResolver = null;
            Document.LoadXml(Xml);
            XmlNodeList LsSection = Document.SelectNodes("Xml/Body/Sections/Section");
            ISynchronousBLL SynchronousBLL = ContractMrg.CreateProxy<ISynchronousBLL>();
            for (int i = 0; i < LsSection.Count; i++)
            {
                #region 赋值projectmodel
                string SectionId = LsSection[i].SelectSingleNode("BidSectionID").InnerText;
                // SModel is null when the reply names a section the project pass did not return.
                // XmlToExperterRecordModel and XmlToSupervisionModel both read its BidSectionID.
                BidSectionModel SModel = lsBidSectionModel.Where(l => l.SectionSourceID == SectionId).FirstOrDefault();
                List<ExperterModel> lsExperterModel = new List<ExperterModel>();
                List<ExperterRecordModel> lsExperterRecordModel = new List<ExperterRecordModel>();
                List<SupervisionModel> lsSupervisionModel = new List<SupervisionModel>();
                List<LoginModel> lsLoginModel = new List<LoginModel>();
                XmlNodeList LsExperter = LsSection[i].SelectNodes("Experts/Expert");

                // The expert, login and record lists are filled in step, one entry of each per
                // Expert node.
                for (int expert = 0; expert < LsExperter.Count; expert++)
                {
                    ExperterModel EModel = XmlToExperterModel(LsExperter[expert], Para);
                    // The login starts with ExpertNo as LoginId and is replaced below by a matched
                    // local login.
                    LoginModel LModel = XmlToLoginModel(LsExperter[expert], EModel, Para);
                    //数据库查询相同的真实loginid
                    LoginModel loginmodel = ContractMrg.CreateProxy<ISynchronousBLL>().GetSynLogin(LModel);
                    if (loginmodel != null)
                    {
                        LModel.LoginId = loginmodel.LoginId;
                    }
                    lsLoginModel.Add(LModel);
                    ExperterRecordModel ERModerl = XmlToExperterRecordModel(LsExperter[expert], SModel, EModel);
                    lsExperterModel.Add(EModel);
                    lsExperterRecordModel.Add(ERModerl);
                }
                // Supervisors are read from the same section node and saved with the experts in
                // one BLL call.
                XmlNodeList LsSupervisor = LsSection[i].SelectNodes("Supervisors/Supervisor");
                for (int supervisor = 0; supervisor < LsSupervisor.Count; supervisor++)
                {
                    SupervisionModel supervisionModel = XmlToSupervisionModel(LsSupervisor[supervisor], SModel);
                    lsSupervisionModel.Add(supervisionModel);
                }
                #endregion

                #region business
                QueryDTO.SynchronousDto dto = new SynchronousDto();
                dto.Para = Para;
                dto.lsExperterModel = lsExperterModel;
                dto.lsExperterRecordModel = lsExperterRecordModel;
                dto.lsSupervisionModel = lsSupervisionModel;
                dto.lsLoginModel = lsLoginModel;
                // One BLL call is made per section. A false return stops the loop with earlier
                // sections already saved.
                verify = SynchronousBLL.SynchronousExpert(dto);
                #endregion
                if (!verify)
                {
                    ErrorMessage = "同步专家信息报错";
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 解析专家信息
        /// </summary>
        /// <param name="Node">节点</param>
        /// <param name="Para">统一参数</param>
        private ExperterModel XmlToExperterModel(XmlNode Node, ProjectPara Para)
        {
            ExperterModel EModel = new ExperterModel();
            // ExpertNo fills ID, LoginID and SynchronousID alike, so experts are keyed by the
            // platform number.
            EModel.ID = Node.SelectSingleNode("ExpertNo").InnerText;
            EModel.Name = Node.SelectSingleNode("ExpertName").InnerText;
            EModel.Company = Node.SelectSingleNode("CompanyName").InnerText;
            EModel.Phone = Node.SelectSingleNode("MobilePhone").InnerText;
            EModel.LoginID = Node.SelectSingleNode("ExpertNo").InnerText;
            EModel.EnterpriseID = Para.CompanyID;
            EModel.SynchronousID = Node.SelectSingleNode("ExpertNo").InnerText;
            return EModel;
        }

        /// <summary>
        /// 解析登陆信息
        /// </summary>
        /// <param name="Node">节点</param>
        /// <param name="Para">统一参数</param>
        /// <param name="EModel">EModel</param>
        private LoginModel XmlToLoginModel(XmlNode Node, ExperterModel EModel, ProjectPara Para)
        {
            LoginModel LModel = new LoginModel();
            // LoginId starts as ExpertNo, the same value XmlToExperterModel uses as the expert's
            // ID.
            LModel.LoginId = Node.SelectSingleNode("ExpertNo").InnerText;
            LModel.EnterpriseID = Para.CompanyID;
            LModel.UserName = EModel.Name;
            // PassWord and UserCode are read with SelectSingleNodeText, as in the G001 user parse.
            LModel.UserPWD = Node.SelectSingleNodeText("PassWord");
            // Expert logins are created usable and typed as synchronous users.
            LModel.UserStatus = (int)UserStatus.Usable;
            LModel.UserCode = Node.SelectSingleNodeText("UserCode");
            LModel.UserType = (int)UserType.SynchronousUser;
            return LModel;
        }

        /// <summary>
        /// 解析专家评标记录
        /// </summary>
        /// <param name="Node">节点</param>
        /// <param name="SectionModel">标段model</param>
        /// <param name="EModel">专家Model</param>
        private ExperterRecordModel XmlToExperterRecordModel(XmlNode Node, BidSectionModel SectionModel, ExperterModel EModel)
        {
            ExperterRecordModel Model = new ExperterRecordModel();
            Model.ID = System.Guid.NewGuid().ToString();
            // EModel.ID is ExpertNo, so the record refers to the expert by platform number.
            Model.ExperterID = EModel.ID;
            Model.BidSectionID = SectionModel.BidSectionID;
            // MemberType "1" marks the leader and "2" the customer representative. Any other value
            // clears both flags.
            Model.IsLeader = Node.SelectSingleNode("MemberType").InnerText == "1" ? 1 : 0;
            Model.IsCustomer = Node.SelectSingleNode("MemberType").InnerText == "2" ? 1 : 0;
            return Model;
        }

        /// <summary>
        /// 解析监管人
        /// </summary>
        /// <param name="Node">节点</param>
        /// <param name="SectionModel">标段Model</param>
        private SupervisionModel XmlToSupervisionModel(XmlNode Node, BidSectionModel SectionModel)
        {
            SupervisionModel Model = new SupervisionModel();
            // A new ID is made on every sync. No platform ID is read for supervisors, so each
            // re-sync hands the BLL new rows.
            Model.ID = System.Guid.NewGuid().ToString();
            Model.BidSectionID = SectionModel.BidSectionID;
            Model.Name = Node.SelectSingleNode("SupervisorName").InnerText;
            Model.Phone = Node.SelectSingleNode("MobilePhone").InnerText;
            Model.Company = Node.SelectSingleNode("CompanyName").InnerText;
            Model.Title = Node.SelectSingleNode("Technical").InnerText;
            return Model;
        }
        #endregion

        #region 上传评标结果
        /// <summary>
        /// 上传评标结果
        /// </summary>
        /// <param name="Para">统一参数</param>
        public bool UploadJudgeResult(ProjectPara Para)
        {
            // VerifySectionPara runs the project checks and then requires SectionID, which
            // CreateJudgeBidder parses as a GUID.
            if (!VerifySectionPara(Para))
                return false;
            Para.MethodCode = "G004";
            Para.MethodName = "评审结果";
            // The envelope is built first, so CreateJudgeBidder can append results under its Body.
            string XmlInfo = CreateInXml(Para);
            // The results are appended to the standard request envelope before sending. The reply
            // is only checked for OperTag.
            string xml = CreateJudgeBidder(Para, XmlInfo);
            object objResult = WebServiceHelper.InvokeWebservice(Url, NameSpace, ClassName, MethodName, new object[] { xml }, out ErrorMessage);
            if (objResult == null)
            {
                return false;
            }
            // The reply's verdict is the return value. A rejected upload leaves the service's
            // OperException text, or the generic message, in ErrorMessage.
            return Verify(objResult.ToString(), out ErrorMessage);
        }

        /// <summary>
        /// 从投标人表获取结果信息
        /// </summary>
        /// <param name="Para">统一参数</param>
        /// <param name="Xml">请求xml</param>
        private string CreateJudgeBidder(ProjectPara Para, string Xml)
        {
            // Xml is the envelope from CreateInXml, which already holds the request head and body
            // fields.
            XmlDocument Document = new XmlDocument();
            Document.LoadXml(Xml);
            // new Guid throws if SectionID is not a GUID. GetVM must return a section, or the Pre*
            // reads below fail.
            BidSectionVM section = ContractMrg.CreateProxy<IBidSectionBLL>().GetVM(new Guid(Para.SectionID));
            IUserManageBLL userbll = ContractMrg.CreateProxy<IUserManageBLL>();
            // Lsdto lists the section's bidders. A null list sends only the Section node.
            List<BidderVM> Lsdto = userbll.GetList(Para.SectionID);
            // Evaluation results, step results and the ranking table are each loaded once for the
            // section and filtered per bidder below.
            List<EvalBidResultVM> lsEvalBidResulModel = ContractMrg.CreateProxy<IEvalBidBLL>().GetBidResultListBySectionid(Para.SectionID);
            List<StepResultVM> lsStepResultVM = ContractMrg.CreateProxy<IStepBLL>().GetListBySectionid(Para.SectionID);
            DataTable dtResult = ContractMrg.CreateProxy<IEvalBidBLL>().GetBidResult(new EvalBidDto { sectionid = Para.SectionID });
            // A single Section node goes under Body, and each Bidder node is added as its sibling,
            // not inside it.
            XmlNode SectionNode = Document.CreateElement("Section");
            Document.SelectSingleNode("Xml/Body").AppendChild(SectionNode);
            AppendNode(SectionNode, "PreStatus", section.PreStatus.ToString());
            AppendNode(SectionNode, "PreResult", section.PreResult);
            AppendNode(SectionNode, "PreEvalRole", section.PreEvalRole.ToString());
            if (Lsdto != null)
            {
                Lsdto.ForEach(Model =>
                {
                    XmlNode BodyNode = Document.CreateElement("Bidder");
                    Document.SelectSingleNode("Xml/Body").AppendChild(BodyNode);
                    AppendNode(BodyNode, "BidderId", Model.ID);
                    AppendNode(BodyNode, "BidderName", Model.Name);
                    // Single quotes are doubled for the DataTable.Select filter expression. For
                    // example, an ID of a'b becomes 投标人ID='a''b'.
                    string bidderFilter = string.Format("投标人ID='{0}'", (Model.ID ?? "").Replace("'", "''"));
                    // The filter runs twice, once for the test and once for the read. When several
                    // rows share a bidder ID, the first one is used.
                    if (dtResult != null && dtResult.Rows.Count > 0 && dtResult.Select(bidderFilter).Length > 0)
                    {
                        DataRow[] row = dtResult.Select(bidderFilter);
                        // The columns 排名, 报价 and 总分 must exist in the DataTable, or the DataRow
                        // indexer throws.
                        AppendNode(BodyNode, "ResultSeq", row[0]["排名"].ToString());
                        AppendNode(BodyNode, "CommentPrice", row[0]["报价"].ToString());
                        AppendNode(BodyNode, "ScoreResult", row[0]["总分"].ToString());
                        // BidPrice and IsRecommend are always sent empty. Bidders without a result
                        // row get every result field empty.
                        AppendNode(BodyNode, "BidPrice", "");
                        AppendNode(BodyNode, "IsRecommend", "");
                    }
                    else
                    {
                        AppendNode(BodyNode, "ResultSeq", "");
                        AppendNode(BodyNode, "BidPrice", "");
                        AppendNode(BodyNode, "CommentPrice", "");
                        AppendNode(BodyNode, "ScoreResult", "");
                        AppendNode(BodyNode, "IsRecommend", "");
                    }

                    // Each matching result row becomes one Step node under the bidder, in the
                    // order the BLL returned them.
                    IEnumerable<EvalBidResultVM> lsEvalBidResul = lsEvalBidResulModel.Where(n => n.BidderID == Model.ID);
                    if (lsEvalBidResul != null)
                    {
                        foreach (EvalBidResultVM item in lsEvalBidResul)
                        {
                            XmlNode StepNode = Document.CreateElement("Step");
                            BodyNode.AppendChild(StepNode);

                            AppendNode(StepNode, "Num", item.StepSortNum.ToString());
                            AppendNode(StepNode, "Name", item.StepName);
                            // The checks below read item.StepType.Value, so each result row needs
                            // a step type.
                            AppendNode(StepNode, "Type", item.StepType.ToString());
                            // Pass/fail steps send their text, range steps their score, and
                            // statistics steps a final score plus one Expert node per expert
                            // score.
                            if (item.StepType.Value == (int)StepType.PassOrNotStep)
                            {
                                AppendNode(StepNode, "Result", item.IsPassText);
                            }
                            if (item.StepType.Value == (int)StepType.RangeStep)
                            {
                                AppendNode(StepNode, "Result", item.Score == null ? "" : item.Score.ToString());
                            }
                            if (item.StepType.Value == (int)StepType.StatisticsStep)
                            {
                                AppendNode(StepNode, "FinalScore", item.Score == null ? "" : item.Score.ToString());
                                // Expert scores are matched on bidder, step and a StepType
                                // compared as text, so StepType.ToString() must give the same
                                // digits as the enum's numeric string.
                                IEnumerable<StepResultVM> LsStepModel = lsStepResultVM.Where(n =>
                                    n.Bidder == Model.ID && n.StepID == item.StepID && n.StepType.ToString() == (StepType.StatisticsStep).ToNumericString());
                                if (LsStepModel != null)
                                {
                                    foreach (StepResultVM ItemStep in LsStepModel)
                                    {
                                        XmlNode ExpertNode = Document.CreateElement("Expert");
                                        StepNode.AppendChild(ExpertNode);
                                        AppendNode(ExpertNode, "ExpertId", ItemStep.Experter);
                                        AppendNode(ExpertNode, "ExpertName", ItemStep.ExpertName);
                                        AppendNode(ExpertNode, "Score", ItemStep.SumScore.ToString());
                                    }
                                }
                            }
                        }
                    }
                });
            }
            // The full document, envelope plus appended results, is returned as markup through
            // InnerXml.
            return Document.InnerXml;
        }
        #endregion

        /// <summary>
        /// G005 syncs company users. BusinessType is forced to the prequalification value before
        /// building the request.
        /// </summary>
        public bool SynchronousUsers(ProjectPara Para)
        {
            Para.MethodCode = "G005";
            Para.MethodName = "项目信息";
            // This changes the caller's Para, so its BusinessType stays at the prequalification
            // value after the call.
            Para.BusinessType = (EnumBussinessType.PrequalificationOrPostQualification).ToNumericString();
            string Xml = CreateInXml(Para);
            object objResult = WebServiceHelper.InvokeWebservice(Url, NameSpace, ClassName, MethodName, new object[] { Xml }, out ErrorMessage);
            if (objResult == null)
            {
                return false;
            }
            bool bVerify = Verify(objResult.ToString(), out ErrorMessage);
            if (!bVerify)
            {
                return false;
            }
            //解析xml
            XmlDocument Document = new XmlDocument();
            Document.XmlResolver = null;
            // The reply is parsed again because Verify's document is local to it.
            Document.LoadXml(objResult.ToString());
            // The four lists are filled in step, one entry of each per User node.
            List<DepartmentModel> lsDepartment = new List<DepartmentModel>();
            List<ExperterModel> lsExperterModel = new List<ExperterModel>();
            List<ManagerModel> lsManagerModel = new List<ManagerModel>();
            List<LoginModel> lsLoginModel = new List<LoginModel>();
            // Despite its name, LsSection holds the User nodes.
            XmlNodeList LsSection = Document.SelectNodes("Xml/Body/Users/User");
            // Each User node yields a login, department, manager and expert. All four are saved in
            // one BLL call.
            for (int i = 0; i < LsSection.Count; i++)
            {
                XmlNode node = LsSection[i];
                // The login is parsed first because the manager and the expert take their IDs from
                // its LoginId.
                LoginModel loginmodel = XmlToLoginFromXML(node, Para);
                // Each user yields its own department entry, so users who share a DepartmentID
                // produce repeated entries with the same ID in lsDepartment.
                DepartmentModel depmodel = XmlToDepartment(node, Para);
                ManagerModel managermodel = XmlToManagerModel(loginmodel, node, Para);
                ExperterModel expertermodel = XmlToExperterFromUser(loginmodel, node, Para);
                lsLoginModel.Add(loginmodel);
                lsDepartment.Add(depmodel);
                lsManagerModel.Add(managermodel);
                lsExperterModel.Add(expertermodel);
            }
            QueryDTO.SynchronousDto SynchronousDto = new SynchronousDto();
            SynchronousDto.Para = Para;
            SynchronousDto.lsManagerModel = lsManagerModel;
            SynchronousDto.lsDepartment = lsDepartment;
            SynchronousDto.lsExperterModel = lsExperterModel;
            SynchronousDto.lsLoginModel = lsLoginModel;
            ISynchronousBLL bll = ContractMrg.CreateProxy<ISynchronousBLL>();
            // The BLL result is returned as is. A false here leaves ErrorMessage as Verify set it,
            // which is empty.
            bVerify = bll.SynchronousUsers(SynchronousDto);
            return bVerify;
        }

        #region private
        /// <summary>
        /// 从user节点中解析专家数据
        /// </summary>
        /// <param name="login">loginMODEL</param>
        /// <param name="Node">XMl节点</param>
        /// <param name="Para">获取参数</param>
        private ExperterModel XmlToExperterFromUser(LoginModel login, XmlNode Node, ProjectPara Para)
        {
            // The expert reuses the platform login ID as ID, LoginID and SynchronousID.
            ExperterModel EModel = new ExperterModel();
            EModel.ID = login.LoginId;
            // Name and PhoneNumber must exist on the node, or NullReferenceException is thrown.
            EModel.Name = Node.SelectSingleNode("Name").InnerText;
            EModel.Phone = Node.SelectSingleNode("PhoneNumber").InnerText;
            EModel.LoginID = login.LoginId;
            EModel.EnterpriseID = Para.CompanyID;
            EModel.SynchronousID = login.LoginId;
            return EModel;
        }
        /// <summary>
        /// 从user节点中解析管理员数据
        /// </summary>
        /// <param name="login">loginMODEL</param>
        /// <param name="Node">XMl节点</param>
        /// <param name="Para">获取参数</param>
        private ManagerModel XmlToManagerModel(LoginModel login, XmlNode Node, ProjectPara Para)
        {
            ManagerModel Model = new ManagerModel();
            Model.ID = login.LoginId;
            Model.Name = Node.SelectSingleNode("Name").InnerText;
            // DepartmentID links the manager to the department parsed from the same node.
            Model.DepartmentID = Node.SelectSingleNode("DepartmentID").InnerText;
            // Password is read here with SelectSingleNode, so the element is required, unlike the
            // G001 parse.
            Model.Pwd = Node.SelectSingleNode("Password").InnerText;
            Model.LoginID = login.LoginId;
            Model.EnterpriseID = Para.CompanyID;
            return Model;
        }
        /// <summary>
        /// 从user节点中解析部门数据
        /// </summary>
        /// <param name="Node">XMl节点</param>
        /// <param name="Para">获取参数</param>
        private DepartmentModel XmlToDepartment(XmlNode Node, ProjectPara Para)
        {
            DepartmentModel dep = new DepartmentModel();
            // The Department element holds the name, and EnterpriseID comes from Para rather than
            // the reply.
            dep.ID = Node.SelectSingleNode("DepartmentID").InnerText;
            dep.DepartmentName = Node.SelectSingleNode("Department").InnerText;
            dep.EnterpriseID = Para.CompanyID;
            return dep;
        }
        /// <summary>
        /// 从user节点中解析登陆数据
        /// </summary>
        /// <param name="Node">XMl节点</param>
        /// <param name="Para">获取参数</param>
        private LoginModel XmlToLoginFromXML(XmlNode Node, ProjectPara Para)
        {
            LoginModel login = new LoginModel();
            // ID, Name, Password and UserCode are all required, and any missing one throws before
            // the user is added.
            login.LoginId = Node.SelectSingleNode("ID").InnerText;
            login.EnterpriseID = Para.CompanyID;
            login.UserName = Node.SelectSingleNode("Name").InnerText;
            login.UserPWD = Node.SelectSingleNode("Password").InnerText;
            login.UserStatus = (int)UserStatus.Usable;
            login.UserCode = Node.SelectSingleNode("UserCode").InnerText;
            login.UserType = (int)UserType.SynchronousUser;
            return login;
        }

        private void AppendNode(XmlNode NodeParent, string NodeName, string NodeValue)
        {
            // The element is created by the parent's own document, which AppendChild requires.
            // Setting InnerText escapes markup characters in the value.
            XmlNode childNode = NodeParent.OwnerDocument.CreateElement(NodeName);
            childNode.InnerText = NodeValue;
            NodeParent.AppendChild(childNode);
        }
        /// <summary>
        /// 返回xml
        /// </summary>
        /// <param name="Para">参数</param>
        /// <returns></returns>
        private string CreateInXml(ProjectPara Para)
        {
            // The request template comes from XmlEntity.RequestXml. Every path set below must
            // exist in it, or the assignment throws NullReferenceException.
            string XmlInfo = XmlEntity.RequestXml;
            XmlDocument Document = new XmlDocument();
            Document.LoadXml(XmlInfo);
            Document.SelectSingleNode("Xml/Head/CompanyID").InnerText = Para.CompanyID;
            Document.SelectSingleNode("Xml/Head/MethodCode").InnerText = Para.MethodCode;
            Document.SelectSingleNode("Xml/Head/MethodName").InnerText = Para.MethodName;
            Document.SelectSingleNode("Xml/Body/ProjectID").InnerText = Para.ProjectSourceID;
            Document.SelectSingleNode("Xml/Body/ProjectType").InnerText = Para.BusinessType;
            Document.SelectSingleNode("Xml/Body/EvalType").InnerText = Para.EvalType;
            // Every field is written on every request, whichever method code is used.
            Document.SelectSingleNode("Xml/Body/SectionID").InnerText = Para.SectionID;
            return Document.InnerXml;
        }

        /// <summary>
        /// 验证项目参数
        /// </summary>
        /// <param name="Para">参数</param>
        /// <returns></returns>
        private bool VerifyProjectPara(ProjectPara Para)
        {
            //添加参数验证
            if (string.IsNullOrWhiteSpace(Para.CompanyID))
            {
                // Each check returns at the first failure, so only the first missing field is
                // reported.
                ErrorMessage = "企业ID不能传空！";
                return false;
            }
            if (string.IsNullOrWhiteSpace(Para.ProjectSourceID))
            {
                ErrorMessage = "项目ID不能传空！";
                return false;
            }
            if (string.IsNullOrWhiteSpace(Para.BusinessType))
            {
                ErrorMessage = "项目类型不能传空！";
                return false;
            }
            // EvalType is required only for the prequalification/post-qualification business type.
            // Other types pass with it empty.
            if (Para.BusinessType == (EnumBussinessType.PrequalificationOrPostQualification).ToNumericString()
                && string.IsNullOrWhiteSpace(Para.EvalType))
            {
                ErrorMessage = "评审类型不能传空！";
                return false;
            }
            return true;
        }

        private bool VerifySectionPara(ProjectPara Para)
        {
            if (!VerifyProjectPara(Para))
                return false;
            // SectionID is checked only after the project fields pass, so their messages take
            // priority.
            if (string.IsNullOrWhiteSpace(Para.SectionID))
            {
                ErrorMessage = "标段ID不能传空！";
                return false;
            }
            return true;
        }

        /// <summary>
        /// 验证返回的xml
        /// </summary>
        /// <param name="Xml">Xml</param>
        /// <param name="Msg">异常信息</param>
        /// <returns></returns>
        private bool Verify(string Xml, out string Msg)
        {
            // Msg is cleared first, so a passing reply leaves an empty message in whatever
            // variable the caller passed.
            Msg = "";
            XmlDocument Document = new XmlDocument();
            Document.XmlResolver = null;
            try
            {
                // Any load failure, including a non-XML reply, is caught and reported as a message
                // rather than thrown.
                Document.LoadXml(Xml);
            }
            catch
            {
                Msg = "加载返回信息失败";
                return false;
            }
            // A reply without OperTag fails even when the rest of the body is present.
            XmlNode OperTag = Document.SelectSingleNode("Xml/Body/OperTag");
            if (OperTag == null)
            {
                Msg = "加载返回标识失败";
                return false;
            }
            // Only N, after upper-casing and trimming, counts as failure. For example, " n "
            // fails, while "Y", "X" or an empty tag all pass.
            if (OperTag.InnerText.ToUpper().Trim() == "N")
            {
                XmlNode OperException = Document.SelectSingleNode("Xml/Body/OperException");
                // The service's own exception text is preferred. A generic message is used when it
                // is missing or empty.
                if (OperException != null && OperException.InnerText != "")
                {
                    Msg = OperException.InnerText;
                }
                else
                {
                    Msg = "操作异常!";
                }
                return false;
            }
            return true;
        }
        /// <summary>
        /// Calls the GetBiddingSubName remote method directly with the ID, without the request
        /// envelope or Verify, and returns the reply's string form.
        /// </summary>
        public string GetBiddingSubName(string bidid)
        {
            // Returns an empty string when the call fails.
            object objectResult = WebServiceHelper.InvokeWebservice(Url, NameSpace, ClassName, "GetBiddingSubName", new object[] { bidid }, out ErrorMessage);
            if (objectResult == null)
            {
                return "";
            }
            return objectResult.ToString();
        }

        public bool SaveReportAttach(string Projectid, string EvalType, string Attachid)
        {
            // The three arguments go to the SaveReportAttach remote method as separate parameters,
            // again without the envelope or the OperTag check.
            object objectResult = WebServiceHelper.InvokeWebservice(Url, NameSpace, ClassName, "SaveReportAttach", new object[] { Projectid, EvalType, Attachid }, out ErrorMessage);
            if (objectResult == null)
            {
                return false;
            }
            // The cast assumes the service returns a boolean.
            return (bool)objectResult;
        }

        #endregion

        #region 导入操作

        /// <summary>
        /// 导入评标办法
        /// </summary>
        /// <param name="XmlPath">模板Xml路径</param>
        /// <param name="BidSectionID">标段ID</param>
        /// <param name="EvalMethod">打件法model</param>
        public bool ImportEvalMethod(string XmlPath, string BidSectionID, ref EvalMethodVM EvalMethod, List<OpenListFieldVM> lstFields = null)
        {
            try
            {
                // Deserialisation errors from LoadFromXml are caught below, logged, and returned
                // as false with the exception message.
                EvalMethodVM method = XMLHelp.LoadFromXml<EvalMethodVM>(XmlPath);

                // Defaults are applied only when the method has at least one step. A null or
                // step-less method is still assigned and passed to the BLL.
                if (method != null && method.EvalStepList != null && method.EvalStepList.Count > 0)
                {
                    // The method is bound to the given section and set to sort type "1" before
                    // saving.
                    method.BidSectionID = BidSectionID;
                    method.EvalSortType = "1";
                    if (method.ScoreType == null)
                    {
                        // A missing score type defaults to whole-number rounding.
                        method.ScoreType = (int)ScoreTypes.RoundNumber;
                    }
                    method.EvalStepList.ForEach(e =>
                    {
                        // Summary steps are tallied by the chairman, overriding whatever the
                        // template set.
                        if (e.StepType == (int)StepType.SummaryStep)
                        {
                            e.StatisticsType = (int)StatisticsTypes.ByChairman;
                        }
                        if (e.StepType == (int)StepType.PassOrNotStep)
                        {
                            // Pass/fail steps take their statistics type from MeetSumType,
                            // defaulting to 1.
                            e.StatisticsType = e.MeetSumType == null ? 1 : (int)e.MeetSumType;
                        }
                    });
                }
                // EvalMethod is set before the BLL call, so the caller gets the loaded model even
                // when the save returns false. A load exception leaves it unchanged.
                EvalMethod = method;
                return ContractMrg.CreateProxy<ISynchronousBLL>().ImportEvalMethod(EvalMethod);
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                ErrorMessage = ex.Message;
                return false;
            }
        }
        /// <summary>
        /// 导入开标一览表
        /// </summary>
        /// <param name="XmlPath">模板Xml路径</param>
        /// <param name="bidSection">标段model</param>
        /// <param name="openList">开标表model</param> 
        public bool ImportOpenList(string XmlPath, BidSectionVM bidSection, out OpenListVM openList, int StageNum = 0)
        {
            OpenListVM openListmodel = new OpenListVM();
            // openList is assigned before the try, so callers receive a model even when an
            // exception is caught.
            openList = openListmodel;
            try
            {
                // A new list ID is made per import, and every field built below carries it.
                openListmodel.ListID = Guid.NewGuid().ToString();
                openListmodel.StageNum = StageNum;
                openListmodel.BidSectionID = bidSection.BidSectionID;
                List<OpenListFieldVM> lsOpenListField = new List<OpenListFieldVM>();
                //向开标表的明细表插入数据
                if (File.Exists(XmlPath))
                {
                    OpeningList tmp = XMLHelp.LoadFromXml<OpeningList>(XmlPath);
                    if (tmp == null)
                    {
                        // An unreadable template returns true without saving anything.
                        return true;
                    }
                    // A template with no BidItems saves the list with an empty field list.
                    if (tmp.BidItems != null)
                    {
                        int fieldSeq = 1;
                        // Fields are ordered by SortNum and renumbered from 1 in that order. For
                        // example, SortNums 5, 2 and 9 become 2→1, 5→2 and 9→3.
                        List<BidItem> DetailList = tmp.BidItems.OrderBy(t => t.SortNum).ToList();
                        foreach (BidItem item in DetailList)
                        {
                            OpenListFieldVM openListField = new OpenListFieldVM();
                            openListField.BidSectionID = bidSection.BidSectionID;
                            // Template field IDs are kept as they are and also stored as
                            // OldFieldID, so importing the same template twice yields the same
                            // field IDs.
                            openListField.FieldID = item.FieldID;
                            openListField.OldFieldID = item.FieldID;
                            openListField.Unit = item.Unit;
                            openListField.FieldName = item.FieldName;
                            openListField.FieldType = (int)item.FieldType;
                            openListField.SortNumber = fieldSeq;
                            openListField.ListID = openListmodel.ListID;
                            lsOpenListField.Add(openListField);
                            fieldSeq++;
                        }
                    }
                }
                else
                {
                    // With no template file, the list gets a single default "密封情况" field of type
                    // 1.
                    OpenListFieldVM openListField1 = new OpenListFieldVM();
                    openListField1.BidSectionID = bidSection.BidSectionID;
                    openListField1.FieldID = Guid.NewGuid().ToString();
                    openListField1.OldFieldID = openListField1.FieldID;
                    openListField1.FieldName = "密封情况";
                    openListField1.FieldType = (int)FieldType.Description;
                    openListField1.SortNumber = 1;
                    openListField1.ListID = openListmodel.ListID;
                    lsOpenListField.Add(openListField1);
                }
                openListmodel.lsOpenListField = lsOpenListField;
                openList = openListmodel;
                // The BLL's boolean is returned, and openList keeps the built model either way.
                return ContractMrg.CreateProxy<ISynchronousBLL>().ImportOpenList(openListmodel);
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                ErrorMessage = ex.Message;
                return false;
            }

        }
        /// <summary>
        /// 导入开标一览表的报价
        /// </summary>
        /// <param name="lsResult">Excel表格中的报价结果</param> 
        /// <param name="bidSection">标段model</param>
        /// <param name="BidderID">投标人ID</param>
        /// <param name="stageNum">阶段</param>
        public bool ImportOpenListResult(List<OpenListResultVM> lsResult, BidSectionVM bidSection, string BidderID, int stageNum = 0)
        {
            try
            {
                BidOpenSetDto BidOpenSetDto = new BidOpenSetDto();
                BidOpenSetDto.bidsectionid = bidSection.BidSectionID;
                BidOpenSetDto.stagenum = stageNum;
                // The opening list is looked up by section and stage, so stageNum must match the
                // StageNum used when the list was imported.
                OpenListVM listmodel = ContractMrg.CreateProxy<IBidOpenSetBLL>().GetModelByBidID(BidOpenSetDto);
                if (listmodel == null)
                {
                    ErrorMessage = "未找到开标一览表设置内容!";
                    return false;
                }
                
                // A null field list fails. An empty one passes, and every result then takes the
                // continue branch below.
                List<OpenListFieldVM> fieldlist = ContractMrg.CreateProxy<IBidOpenSetBLL>().GetListOpenListField(listmodel.ListID);
                if (fieldlist == null)
                {
                    ErrorMessage = "未找到开标一览表明细设置内容!";
                    return false;
                }
                // With no results to import, success is reported once the list and its fields are
                // found.
                if (lsResult == null || lsResult.Count == 0)
                {
                    return true;
                }
                for (int i = 0; i < lsResult.Count; i++)
                {
                    #region MyRegion
                    // Incoming FieldID holds the column name and is matched first by field name,
                    // then by RealFieldID. Unmatched entries are logged and left unchanged in the
                    // list.
                    OpenListFieldVM fieldModel = fieldlist.Find(l => l.FieldName == lsResult[i].FieldID);
                    if (fieldModel == null)
                    {
                        // The name miss is logged as an exception even when the RealFieldID lookup
                        // then succeeds.
                        LogHelper.WriteException(new Exception(string.Format("未找到开标一览表明细({0})设置内容!", lsResult[i].FieldID)));
                        fieldModel = fieldlist.Find(l => l.FieldID == lsResult[i].RealFieldID);
                        if (fieldModel == null)
                            continue;
                    }
                      
                    // From here the entry carries the stored field's ID in place of the column
                    // name.
                    lsResult[i].FieldID = fieldModel.FieldID;
                    lsResult[i].BidSectionID = bidSection.BidSectionID;
                    lsResult[i].BidderID = BidderID;
                    // A new result ID is made per entry on every import.
                    lsResult[i].ID = Guid.NewGuid().ToString(); 
                    #endregion
                }
                bool flag = true;
                // Sections that use CA are also written through the API connection mode before the
                // default write.
                if (bidSection.IsUseCA == (int)IsUseCA.Used)
                {
                    flag = ContractMrg.CreateProxy<ISynchronousBLL>(BridaLin.Proxy.Utility.EnumConnectMode.API).ImportOpenListResult(lsResult);
                }
                // The default save is on the left of &&, so it runs even when the API save failed.
                // For example, API false and default true give false.
                flag = ContractMrg.CreateProxy<ISynchronousBLL>().ImportOpenListResult(lsResult) && flag;

                return flag;
            }
            catch (Exception ex)
            {
                // Unlike the other imports, this exception is not logged.
                ErrorMessage = ex.Message;
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Saves chapters and their file records through IChapterBLL in one call. Success means
        /// only that no exception was thrown.
        /// </summary>
        public bool ImportChapter(List<ChapterVM> lstChapter, List<FileChapterRecordVM> lstRecord)
        {
            try
            {
                IChapterBLL IBLL = ContractMrg.CreateProxy<IChapterBLL>();
                ChapterDto QueryDTO = new ChapterDto();
                QueryDTO.lstChapter = lstChapter;
                QueryDTO.lstRecord = lstRecord;
                IBLL.SaveChapterList(QueryDTO);
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Reads the decryption service address from the 解密服务地址 setting on each call. ServeObj must
        /// not be null, and nothing here catches an exception.
        /// </summary>
        public FileCheckReturn FileCheckService(FileCheckDto dto)
        {
            SystemConfigService SysService = new SystemConfigService();
            ViewModel.SystemConfigVM ServeObj = SysService.GetVMByName("解密服务地址");
            string url = ServeObj.Parameter;

            // The decryption service base URL is a system setting. 180 is passed as the request
            // timeout.
            string webUrl = url + "/api/file/filecheck/";
            return BridaLin.ServiceLib.Utility.HttpClientHelper.Get<FileCheckReturn, FileCheckDto>(webUrl, dto, 180);
        }

        /// <summary>
        /// 封装调用解密服务接口工具类
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public ReturnDto PreDecryptBidFile(BridaLin.ViewModel.BidFileKeysVM vm)
        {
            ReturnDto returnInfo = new ReturnDto();
            // A null model skips the call and returns a failed ReturnDto with an empty message.
            if (vm != null)
            {
                // FilePath is filled from TendProjectID and FileName from FilePath. BidSectionId
                // carries the platform section ID and BidFileID the record's own ID.
                FileDto dto = new FileDto()
                {
                    BidderDecryptKey = vm.BidderDecryptKey,
                    FilePath = vm.TendProjectID,
                    FileName = vm.FilePath,
                    TenderDecryptKey = vm.TenderDecryptKey,
                    BidderId = vm.BidderID,
                    BidderName = vm.BidderName,
                    BidSectionId = vm.SectionSourceID,
                    AttRelaID = vm.AttRealID,
                    IsPretrial = vm.IsPretrial,
                    IsTwoStage = vm.IsTwoStage,
                    StageType = vm.StageType,
                    AttachID = vm.AttachID,
                    BidFileID = vm.ID
                };
                BridaLin.ProxyService.SystemConfigService sysService = new BridaLin.ProxyService.SystemConfigService();
                // The service address is read per call from the same setting that FileCheckService
                // uses.
                BridaLin.ViewModel.SystemConfigVM serveObj = sysService.GetVMByName("解密服务地址");
                string url = serveObj.Parameter;

                string webUrl = url + "/api/file/predecryption/";
                // A null reply is replaced below with a failed result, so callers never get null
                // from this method.
                returnInfo = BridaLin.ServiceLib.Utility.HttpClientHelper.Get<ReturnDto, BridaLin.QueryDTO.FileDto>(webUrl, dto, 180);
            }
            if (returnInfo == null)
            {
                returnInfo = new ReturnDto()
                {
                    Result = false,
                    Message = ""
                };
            }
            return returnInfo;
        }

        /// <summary>
        /// 根据企业ID和项目ID查询交易平台是否已缴费(缴费叶都已成功)
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool QueryPlatformFeePayStatus(PlatformFeeModel model)
        {
            try
            {
                // TenderURL is read per call. Any exception from the lookup or the request yields
                // false.
                ISystemConfigBLL SysBLL = ContractMrg.CreateProxy<ISystemConfigBLL>();
                BridaLin.ViewModel.SystemConfigVM serveObj = SysBLL.GetVMByName("TenderURL");
                string url = serveObj.Parameter;
                string webUrl = String.Format("{0}/api/BidRegistRecord/GetPayServiceFeeStatus", url);
                BridaLin.Model.ReturnResultDto resultDto = BridaLin.ServiceLib.Utility.HttpClientHelper.GetModel<BridaLin.Model.ReturnResultDto, PlatformFeeModel>(webUrl, model);
                // Only an operTag of Y, checked case-insensitively, counts as paid. Any exception,
                // including a null reply, returns false.
                if (resultDto.operTag.ToUpper() == "Y")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 根据代理机构ID查询此项目的计费标准
        /// </summary>
        /// <param name="agencyId">代理机构ID</param>
        /// <returns>返回工本费+平台使用费</returns>
        public decimal QueryPlatformFeeByAgencyId(Guid agencyId)
        {
            decimal result = 0.0M;
            try
            {
                ISystemConfigBLL SysBLL = ContractMrg.CreateProxy<ISystemConfigBLL>();
                BridaLin.ViewModel.SystemConfigVM serveObj = SysBLL.GetVMByName("TenderURL");
                string url = serveObj.Parameter;
                string webUrl = String.Format("{0}/api/BidRegistRecord/GetServiceFeeByAgencyId", url);
                // The Guid is sent as the request model itself rather than inside an object.
                BridaLin.Model.ReturnResultDto resultDto = BridaLin.ServiceLib.Utility.HttpClientHelper.GetModel<BridaLin.Model.ReturnResultDto, Guid>(webUrl, agencyId);
                // For example, operTag "y" with operDesc "12.50" returns 12.50, while operTag "N"
                // returns 0 without reading operDesc.
                if (resultDto.operTag.ToUpper() == "Y")
                {
                    // A fee that does not parse leaves the result at 0, the same value returned on
                    // any failure.
                    decimal.TryParse(resultDto.operDesc, out result);
                }
                return result;
            }
            catch (Exception)
            {
                return result;
            }
        }
        /// <summary>
        /// 获取工程招标信息系统招标文件澄清文件
        /// </summary>
        /// <param name="bidVm"></param>
        /// <returns></returns>
        public List<ToolBidQAClarificationDto> QueryTendClarifyFile(BidSectionVM bidVm)
        {
            // Stays null unless the request returns, so any exception yields null.
            List<ToolBidQAClarificationDto> result = null;
            try
            {
                ISystemConfigBLL SysBLL = ContractMrg.CreateProxy<ISystemConfigBLL>();
                BridaLin.ViewModel.SystemConfigVM serveObj = SysBLL.GetVMByName("TenderURL");
                string url = serveObj.Parameter;
                string webUrl = String.Format("{0}/api/ToolService/GetClarifyListByBidSectionId", url);
                ToolSendTenderFileClarifyServiceDto model = new ToolSendTenderFileClarifyServiceDto();
                // Guid.Parse throws on a bad source ID. The exception is caught and null is
                // returned.
                model.BidSectionId = Guid.Parse(bidVm.SectionSourceID);
                // The section's AuditType is sent as text in QualExaminationWay.
                model.QualExaminationWay = bidVm.AuditType.ToString();
                result = HttpClientHelper.GetModel<List<ToolBidQAClarificationDto>, ToolSendTenderFileClarifyServiceDto>(webUrl, model);
                return result;
            }
            catch (Exception)
            {
                return result;
            }
        }

        /// <summary>
        /// 获取投标人免费的VIP下载文件次数
        /// </summary>
        /// <param name="bidderID">投标人ID</param>
        /// <returns>ToolsServiceFeeDto</returns>
        public ToolsServiceFeeDto GetFreeServiceFeeCount(String bidderID)
        {
            try
            {
                ICommonBLL IBLL = ContractMrg.CreateProxy<ICommonBLL>();
                // Exceptions from proxy creation or the call yield null, and ErrorMessage is not
                // set.
                return IBLL.GetFreeServiceFeeCount(bidderID);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 插入VIP免费记录表
        /// </summary>
        /// <param name="dto">dto</param>
        /// <returns> true 成功</returns>
        public bool InsertToVipFreeRecord(ToolsServiceFeeDto dto)
        {
            try
            {
                ICommonBLL IBLL = ContractMrg.CreateProxy<ICommonBLL>();
                // Exceptions yield false, and ErrorMessage is not set.
                return IBLL.InsertToVipFreeRecord(dto);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 插入服务订单
        /// </summary>
        /// <param name="model">service单</param>
        /// <returns> true 成功</returns>
        public bool InsertServiceIndent(PlatformFeeModel model)
        {
            try
            {
                ICommonBLL IBLL = ContractMrg.CreateProxy<ICommonBLL>();
                // Exceptions yield false, and ErrorMessage is not set.
                return IBLL.InsertServiceIndent(model);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 验证免费下载文件是否有保证金
        /// </summary>
        /// <param name="bidSectionId">标段ID</param>
        /// <param name="bidderId">投标人ID</param>
        /// <returns>是否有保证金附件</returns>
        public bool GetChargeIsHaveDepositAtt(string bidSectionId, string bidderId)
        {
            // No try/catch here, so a configuration or HTTP exception reaches the caller.
            ISystemConfigBLL SysBLL = ContractMrg.CreateProxy<ISystemConfigBLL>();
            BridaLin.ViewModel.SystemConfigVM serveObj = SysBLL.GetVMByName("TenderURL");
            string url = serveObj.Parameter;
            string webUrl = String.Format("{0}/api/ToolService/ChargeIsHaveDepositAtt", url);
            // The anonymous object's property names, bidSectionId and bidderId, are what the
            // request carries.
            var result = HttpClientHelper.GetModel<dynamic, dynamic>(webUrl, new { bidSectionId, bidderId });
            // The reply is dynamic, so IsHaveDepositAtt must be convertible to int. A null reply
            // means no deposit attachment.
            if (result != null && (int)result.IsHaveDepositAtt == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        //获取分项报价信息
        public ItemizedQuoteDto GetIsHaveItemizedQuote(string bidSectionId)
        {
            ISystemConfigBLL SysBLL = ContractMrg.CreateProxy<ISystemConfigBLL>();
            BridaLin.ViewModel.SystemConfigVM serveObj = SysBLL.GetVMByName("TenderURL");
            string url = serveObj.Parameter;
            string webUrl = String.Format("{0}/api/ToolService/GetSbuItemPriceInfo", url);
            // Returns the service model as given, which may be null. Exceptions are not caught.
            ItemizedQuoteDto result = HttpClientHelper.GetModel<ItemizedQuoteDto, dynamic>(webUrl, new { bidSectionId });
            return result;
        }

        /// <summary>
        /// Sends the calibration meeting DTO to PushCalibrationInfo on the TenderURL service and
        /// returns the reply model unchanged. Exceptions reach the caller.
        /// </summary>
        public CalibrationMeetingInfoDto PushCalibrationInfo(CalibrationMeetingInfoDto dto)
        {
            ISystemConfigBLL SysBLL = ContractMrg.CreateProxy<ISystemConfigBLL>();
            BridaLin.ViewModel.SystemConfigVM serveObj = SysBLL.GetVMByName("TenderURL");
            string url = serveObj.Parameter;
            string webUrl = String.Format("{0}/api/ToolService/PushCalibrationInfo", url);
            CalibrationMeetingInfoDto result = HttpClientHelper.GetModel<CalibrationMeetingInfoDto, CalibrationMeetingInfoDto>(webUrl, dto);
            return result;
        }
    }
}
