/*
 * Exchanges tender data between the desktop tools and a remote platform. Most public methods fill
 * a request DTO, serialize it with XMLHelp, and send it through ExcuteXml; they then deserialize
 * the reply and either map it to view models or save it locally through ITenderSynchronousBLL and
 * other ContractMrg proxies. The static field type picks the endpoint for every call: 1 sends a
 * JSON-wrapped POST to GlobalInI.GovProcureUrl, and any other value sends a query-style request to
 * GlobalInI.TenderUrl. Upload methods return false and put a reason in the shared ErrorMessage.
 * File-index calls first resolve the agency domain from gAgencyId to choose between the
 * "/services/" and "/servicescommon/" paths. Every ExcuteXml call is logged on a background task.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BridaLin.Model.Synchronous;
using System.Xml.Serialization;
using System.Xml;
using BridaLin.Common.Utility;
using BridaLin.ViewModel;
using BridaLin.Proxy.Utility;
using BridaLin.IBLL;
using BridaLin.QueryDTO;
using Newtonsoft.Json;
using System.Data;
using System.IO;
using BridaLin.ServiceLib.Utility;
using BridaLin.Model;
using System.Threading.Tasks;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System.Management;
using System.Net;
using VELTATEC.Model.Synchronous;

namespace BridaLin.Interface.Utility
{
    /// <summary>
    /// All state is static, so type, gAgencyId and ErrorMessage are shared by every caller in the
    /// process, and no access to them is synchronized.
    /// </summary>
    public static class TenderSynchronousHelper
    {
        /// <summary>
        /// 类型（1，电子化交易，2，平台）
        /// </summary>
        public static int type = 0;//默认为平台接口

        /// <summary>
        /// 招标代理机构标识
        /// </summary>
        public static string gAgencyId { get; set; }

        /// <summary>
        /// Set by the upload methods (SendExpert, UpdateDecryptionState, SendOpenList,
        /// SendSignatureFile, SendEvalResult, SendEvalResultForBidEval, SendFile) only when they
        /// return false. Nothing here resets it on success, so a caller should read it only right
        /// after a false return; otherwise it may still hold the text of an earlier failure.
        /// </summary>
        public static string ErrorMessage;
        #region 获取项目

        /// <summary>
        /// 获取项目列表（工具专用）
        /// </summary>
        /// <param name="EID"></param>
        /// <param name="QueryType"></param>
        /// <param name="UserID"></param>
        /// <param name="IsAdmin"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        public static List<TenderViewModel> GetToolTendProjectList(string EID, string QueryType, string UserID, string IsAdmin, string reseachText, int pageSize, int pageIndex, ref int totalNum, int isMakeTendFile = -1, int projectType = 0, string AgencyId = "")
        {
            // Builds a paged project query for the tool list. totalNum is sent in the request as
            // it was passed in, and is then overwritten with the platform's TotalNum once a reply
            // parses.
            ToolTendProjectServiceDto TendProjectListMessage = new ToolTendProjectServiceDto();
            TendProjectListMessage.QueryType = QueryType;
            TendProjectListMessage.UserId = UserID;
            TendProjectListMessage.IsAdmin = IsAdmin;
            TendProjectListMessage.TendProjectName = reseachText;
            TendProjectListMessage.PageIndex = pageIndex;
            TendProjectListMessage.PageSize = pageSize;
            TendProjectListMessage.TotalNum = totalNum;
            TendProjectListMessage.IsMakeTendFile = isMakeTendFile;
            TendProjectListMessage.ProjectTypeCode = projectType;
            TendProjectListMessage.AgencyId = AgencyId;

            // Serializes the query DTO to XML and sends it to the "PushNewTendProjectList" method,
            // through whichever endpoint the static type selects.
            string xml = XMLHelp.SaveToXMLString(typeof(ToolTendProjectServiceDto), TendProjectListMessage);
            string dataString = ExcuteXml("PushNewTendProjectList", xml);

            // A blank reply gives null rather than an empty list, so callers must treat null as
            // "no data or call failed".
            if (dataString.IsNullOrWhiteSpace()) return null;
            ToolTendProjectServiceDto TendProjectList = XMLHelp.LoadFromXmlStr<ToolTendProjectServiceDto>(dataString);
            if (TendProjectList == null || TendProjectList.TendProjectList == null || TendProjectList.LstBidSection == null) return null;

            List<TenderViewModel> ls = new List<TenderViewModel>();
            // The count comes from the reply, not from the number of sections in this page, so a
            // caller can use it to work out the page count. For example, TotalNum 45 with pageSize
            // 20 means three pages.
            totalNum = TendProjectList.TotalNum;
            foreach (ToolBidSectionDto s in TendProjectList.LstBidSection)
            {
                // Rewrites the opening time in a fixed "yyyy-MM-dd HH:mm:ss" form so the views all
                // show one format. DateTime.Parse uses the current culture, and text it can't read
                // throws a FormatException that leaves this method.
                if (!string.IsNullOrEmpty(s.OpenBidTime))
                {
                    s.OpenBidTime = DateTime.Parse(s.OpenBidTime).ToString("yyyy-MM-dd HH:mm:ss");
                }

                // No project DTO is passed here, so ToTenderViewModel builds the project side from
                // the copies of the project fields that each section carries.
                TenderViewModel item = ToTenderViewModel(s);
                ls.Add(item);
            }
            return ls;
        }

        /// <summary>
        /// 获取项目列表（稳健）
        /// </summary>
        /// <param name="EID"></param>
        /// <param name="QueryType"></param>
        /// <param name="UserID"></param>
        /// <param name="IsAdmin"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        public static List<TenderViewModel> GetProjectList(string EID, string QueryType, string UserID, string IsAdmin, string content)
        {
            // Unlike the paged variants, this sends EID as AgencyId and sets no paging fields. It
            // reads the nested reply, where each project holds its own section list.
            ToolTendProjectServiceDto TendProjectListMessage = new ToolTendProjectServiceDto();
            TendProjectListMessage.AgencyId = EID;
            TendProjectListMessage.QueryType = QueryType;
            TendProjectListMessage.UserId = UserID;
            TendProjectListMessage.IsAdmin = IsAdmin;
            TendProjectListMessage.TendProjectName = content;

            string xml = XMLHelp.SaveToXMLString(typeof(ToolTendProjectServiceDto), TendProjectListMessage);
            string dataString = ExcuteXml("PushTendProjectList", xml);

            if (dataString.IsNullOrWhiteSpace()) return null;
            ToolTendProjectServiceDto TendProjectList = XMLHelp.LoadFromXmlStr<ToolTendProjectServiceDto>(dataString);
            if (TendProjectList == null || TendProjectList.TendProjectList == null) return null;

            List<TenderViewModel> ls = new List<TenderViewModel>();
            // Flattens projects into one view model per bid section. A project whose LstBidSection
            // is null adds nothing, so a project with no sections never reaches the list.
            foreach (ToolTendProjectDto p in TendProjectList.TendProjectList)
            {
                if (p.LstBidSection != null)
                {
                    p.LstBidSection.ForEach(s =>
                    {
                        if (!string.IsNullOrEmpty(s.OpenBidTime))
                        {
                            s.OpenBidTime = DateTime.Parse(s.OpenBidTime).ToString("yyyy-MM-dd HH:mm:ss");
                        }

                        // Passes the parent project so the view model takes its project fields
                        // from the project DTO rather than from the section's copies.
                        TenderViewModel item = ToTenderViewModel(s, p);
                        ls.Add(item);
                    });
                }
            }
            return ls;
        }

        /// <summary>
        /// 获取标段是否可以发文件
        /// </summary>
        /// <param name="bidSection"></param>
        /// <returns></returns>
        public static ToolBidSectionDto CheckBidsectionState(BidSectionVM bidSection)
        {
            // Asks the platform for the current state of one section, keyed by its source ID.
            // IsPrePart carries AuditType as text: 1 becomes "1", and a null AuditType becomes "".
            ToolBidSectionDto toolSection = new ToolBidSectionDto();
            toolSection.BidSectionId = bidSection.SectionSourceID;
            toolSection.IsPrePart = bidSection.AuditType.ToString();
            string xmlMsg = XMLHelp.SaveToXMLString(typeof(ToolBidSectionDto), toolSection);
            // Returns the parsed section DTO as received. Null means a blank reply or XML that
            // could not be read.
            string dataString = ExcuteXml("PushBidSectionInfo", xmlMsg);
            if (dataString.IsNullOrWhiteSpace()) return null;
            return XMLHelp.LoadFromXmlStr<ToolBidSectionDto>(dataString);
        }  

        /// <summary>
        /// 获取能开标的项目
        /// </summary>
        /// <param name="UserID"></param>
        /// <param name="IsUseCA"></param>
        /// <param name="QueryType"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        public static List<TenderViewModel> GetJoinTendProjectList(string UserID, int? IsUseCA, string OpenBidTime, string QueryType, string content, int pageSize, int pageCurrent, ref int totalNum, string bidSectionid = "")
        {
            // Lists projects the user may open bids for. pageCurrent fills PageIndex, and a
            // non-empty bidSectionid narrows the query to that section. The reply is handled the
            // same way as in GetToolTendProjectList.
            ToolTendProjectServiceDto TendProjectListMessage = new ToolTendProjectServiceDto();
            TendProjectListMessage.IsUseCA = IsUseCA;
            TendProjectListMessage.OpenBidTime = OpenBidTime;
            TendProjectListMessage.QueryType = QueryType;
            TendProjectListMessage.UserId = UserID;
            TendProjectListMessage.TendProjectName = content;
            TendProjectListMessage.PageSize = pageSize;
            TendProjectListMessage.PageIndex = pageCurrent;
            TendProjectListMessage.BidSectionId = bidSectionid;

            string xml = XMLHelp.SaveToXMLString(typeof(ToolTendProjectServiceDto), TendProjectListMessage);
            string dataString = ExcuteXml("PushJoinTendProjectList", xml);

            if (dataString.IsNullOrWhiteSpace()) return null;
            ToolTendProjectServiceDto TendProjectList = XMLHelp.LoadFromXmlStr<ToolTendProjectServiceDto>(dataString);
            if (TendProjectList == null || TendProjectList.TendProjectList == null || TendProjectList.LstBidSection == null) return null;

            List<TenderViewModel> ls = new List<TenderViewModel>();
            totalNum = TendProjectList.TotalNum;
            foreach (ToolBidSectionDto s in TendProjectList.LstBidSection)
            {
                if (!string.IsNullOrEmpty(s.OpenBidTime))
                {
                    s.OpenBidTime = DateTime.Parse(s.OpenBidTime).ToString("yyyy-MM-dd HH:mm:ss");
                }

                TenderViewModel item = ToTenderViewModel(s);
                ls.Add(item);
            }
            return ls;
        }

        /// <summary>
        /// 获取文件确认项目
        /// </summary>
        /// <param name="UserID"></param>
        /// <param name="companyName"></param>
        /// <param name="content"></param>
        /// <param name="tendWays"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageCurrent"></param>
        /// <param name="totalNum"></param>
        /// <param name="bidSectionid"></param>
        /// <returns></returns>
        public static List<ToolBidSectionDto> GetJoinTendProjectFileList(string UserID, string companyName, string content, int tendWays, int pageSize, int pageCurrent, ref int totalNum, string bidSectionid = "")
        {
            // Uses the same "PushJoinTendProjectList" method as GetJoinTendProjectList, but adds
            // the company name and tender way. It returns the raw section DTOs with no time
            // reformatting and no view-model mapping.
            ToolTendProjectServiceDto TendProjectListMessage = new ToolTendProjectServiceDto();
            TendProjectListMessage.CompanyName = companyName;
            TendProjectListMessage.UserId = UserID;
            TendProjectListMessage.TendWays = tendWays;
            TendProjectListMessage.TendProjectName = content;
            TendProjectListMessage.PageSize = pageSize;
            TendProjectListMessage.PageIndex = pageCurrent;
            TendProjectListMessage.BidSectionId = bidSectionid;

            string xml = XMLHelp.SaveToXMLString(typeof(ToolTendProjectServiceDto), TendProjectListMessage);
            string dataString = ExcuteXml("PushJoinTendProjectList", xml);

            if (dataString.IsNullOrWhiteSpace()) return null;
            ToolTendProjectServiceDto TendProjectList = XMLHelp.LoadFromXmlStr<ToolTendProjectServiceDto>(dataString);
            // Here the guard checks LstBidSection, the list this method returns, so a reply
            // without sections gives null and totalNum keeps its old value.
            if (TendProjectList == null || TendProjectList.LstBidSection == null) return null;

            totalNum = TendProjectList.TotalNum;

            return TendProjectList.LstBidSection;
        }

        /// <summary>
        /// 提交报名信息
        /// </summary>
        /// <returns></returns>
        public static string SubmitBidRegistRecord(ToolBidRegistRecordDto vm)
        {
            // Submits a registration record and hands back the platform's raw reply text. Callers
            // parse or compare it themselves.
            string xmlMsg = XMLHelp.SaveToXMLString(typeof(ToolBidRegistRecordDto), vm);
            string dataString = ExcuteXml("OperateBiddingContacts", xmlMsg);
            // A reply that is empty or only whitespace becomes null, so callers can use one null
            // check for both.
            if (dataString.IsNullOrWhiteSpace()) return null;
            return dataString;
        }

        /// <summary>
        /// 提交遴选申请信息
        /// </summary>
        /// <returns></returns>
        public static string GetTendFileInfo(ToolTendFileInfoDto vm)
        {
            // Passes the DTO through unchanged to "PushTendFileInfo" and returns the raw reply, or
            // null when the reply is blank.
            string xmlMsg = XMLHelp.SaveToXMLString(typeof(ToolTendFileInfoDto), vm);
            string dataString = ExcuteXml("PushTendFileInfo", xmlMsg);
            if (dataString.IsNullOrWhiteSpace()) return null;
            return dataString;
        }

        /// <summary>
        /// 提交公告送审信息
        /// </summary>
        /// <returns></returns>
        public static string GetBulletinProjectInfo(ToolTendProjectServiceDto vm)
        {
            // Same pass-through pattern, sending a project-level DTO to
            // "PushToolBulletinProjectList".
            string xmlMsg = XMLHelp.SaveToXMLString(typeof(ToolTendProjectServiceDto), vm);
            string dataString = ExcuteXml("PushToolBulletinProjectList", xmlMsg);
            if (dataString.IsNullOrWhiteSpace()) return null;
            return dataString;
        }


        /// <summary>
        /// 结果公告列表
        /// </summary>
        /// <returns></returns>
        public static string GetPushToolResultBulletinList(ToolTendProjectServiceDto vm)
        {
            // Same pass-through pattern, aimed at "PushToolResultBulletinList". The raw XML reply
            // is left for the caller to parse.
            string xmlMsg = XMLHelp.SaveToXMLString(typeof(ToolTendProjectServiceDto), vm);
            string dataString = ExcuteXml("PushToolResultBulletinList", xmlMsg);
            if (dataString.IsNullOrWhiteSpace()) return null;
            return dataString;
        }
        /// <summary>
        /// 付费项目列表（无涉密）
        /// </summary>
        /// <param name="UserID"></param>
        /// <param name="QueryType"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        public static List<TenderViewModel> GetApplyTendProjectList(string UserID, string QueryType, string content, int pageSize, int pageCurrent, ref int totalNum, string bidSectionid = "")
        {
            // Paged query for paid projects, sent to "GetPayTendProjectList". Only the query text,
            // user, paging and optional section ID are sent; QueryType decides which set the
            // platform returns.
            ToolTendProjectServiceDto TendProjectListMessage = new ToolTendProjectServiceDto();
            TendProjectListMessage.QueryType = QueryType;
            TendProjectListMessage.UserId = UserID;
            TendProjectListMessage.TendProjectName = content;
            TendProjectListMessage.PageSize = pageSize;
            TendProjectListMessage.PageIndex = pageCurrent;
            TendProjectListMessage.BidSectionId = bidSectionid;

            string xml = XMLHelp.SaveToXMLString(typeof(ToolTendProjectServiceDto), TendProjectListMessage);
            string dataString = ExcuteXml("GetPayTendProjectList", xml);

            if (dataString.IsNullOrWhiteSpace()) return null;
            ToolTendProjectServiceDto TendProjectList = XMLHelp.LoadFromXmlStr<ToolTendProjectServiceDto>(dataString);
            // The guard here checks LstBidSection, the list the loop below iterates, so a reply
            // without sections returns null before totalNum is touched.
            if (TendProjectList == null || TendProjectList.LstBidSection == null) return null;

            List<TenderViewModel> ls = new List<TenderViewModel>();
            totalNum = TendProjectList.TotalNum;
            foreach (ToolBidSectionDto s in TendProjectList.LstBidSection)
            {
                if (!string.IsNullOrEmpty(s.OpenBidTime))
                {
                    s.OpenBidTime = DateTime.Parse(s.OpenBidTime).ToString("yyyy-MM-dd HH:mm:ss");
                }

                TenderViewModel item = ToTenderViewModel(s);
                ls.Add(item);
            }
            return ls;
        }

        /// <summary>
        /// 将项目信息转换为工具标段项目
        /// </summary>
        /// <param name="s"></param>
        /// <param name="p"></param>
        /// <returns></returns>
        private static TenderViewModel ToTenderViewModel(ToolBidSectionDto s, ToolTendProjectDto p = null)
        {
            // Merges a section DTO and its project into one row for the grids. When p is null, a
            // project DTO is made from the section's copies of the project fields, including a
            // Guid from TendProjectId through ToGuid. ProjectProperty is not copied in that case,
            // so it stays at its default.
            if (p == null)
            {
                p = new ToolTendProjectDto();
                p.TendProjectId = s.TendProjectId.ToGuid();
                p.TendProjectName = s.TendProjectName;
                p.TendProjectNo = s.TendProjectNo;
                p.TenderName = s.TenderName;
                p.TendAgencyOrgName = s.TendAgencyOrgName;
                p.TendWaysName = s.TendWaysName;
                p.ProjectTypeCode = s.ProjectTypeCode;
                p.Number = s.Number;
            }
            TenderViewModel model = new TenderViewModel();
            model.IsUseCA = s.IsUseCA;
            model.TendFileGetStartTime = s.TendFileGetStartTime;
            model.TendFileGetEndTime = s.TendFileGetEndTime;
            model.BidSectionID = s.BidSectionId;
            // An empty section number is shown as "01", so single-section projects still show a
            // number.
            model.BidSectionNum = string.IsNullOrEmpty(s.BidSectionNo) ? "01" : s.BidSectionNo;
            model.BidSectionName = s.BidSectionName;
            model.OpenDate = s.OpenBidTime;
            model.SubmitEndDate = s.BidFileSubmitEndTime;
            model.IsSecondBid = s.IsSecondBid;
            model.TendProjectId = p.TendProjectId.ToString();
            model.TendProjectName = p.TendProjectName;
            model.EncryptType = s.EncryptType;
            model.TendProjectNo = p.TendProjectNo;
            model.TenderName = p.TenderName;
            model.TendAgencyOrgName = p.TendAgencyOrgName;
            model.ProjectType = p.ProjectTypeCode;
            model.ProjectProperty = p.ProjectProperty;
            model.IsPreQual = s.IsPrePart;
            // Keeps the raw DTOs on the view model. GetTendFile and GetBidSectionInfo later read
            // _ToolBidSectionDto from it to get IsPrePart, IsUseCA, IsOnLine and the deciphering
            // time.
            model._ToolBidSectionDto = s;
            model._ToolTendProjectDto = p;
            // The section's tender-way name wins. The project's name is used only when the section
            // has none and the project has one.
            model.TendWaysName = (p.TendWaysName != null && s.TendWaysName == null) ? p.TendWaysName : s.TendWaysName;
            model.BidStatus = s.ProjectStatus;
            // When the section number equals the project number, the section stands for the whole
            // project, so only the name is shown. For example, with project number "P1" and
            // section number "P1" the result is "Name"; with section number "02" it becomes
            // "Name/02".
            model.ProjectNameWithBidNum = s.BidSectionNo == s.TendProjectNo ? s.TendProjectName : s.TendProjectName + "/" + s.BidSectionNo;
            model.AgencyId = s.AgencyId;
            model.BidFileSubmitStatus = s.BidFileSubmitStatus;
            var projectname = p.TendProjectName;
            // Sections with IsPrePart "1" get the prequalification suffix on the project name.
            // Other values, including null, leave the name as it is.
            if (s.IsPrePart == "1")
            {
                projectname = projectname + "（资格预审）";
            }
            // A round number other than empty, "0" or "1" adds a Chinese-numeral round tag to both
            // names. For example, Number "2" appends "[二次]". NumberTurnZW returns "" for values
            // above "10", which gives just "[次]".
            if(!string.IsNullOrEmpty(p.Number) && p.Number != "1" && p.Number != "0")
            {
                model.ProjectNameWithBidNum = model.ProjectNameWithBidNum + "[" + NumberTurnZW(p.Number) + "次]";
                model.TendProjectName = projectname + "[" + NumberTurnZW(p.Number) + "次]";
                model.Number = NumberTurnZW(p.Number);
            }
            else
            {
                model.TendProjectName = projectname;
            }
            // Only status "1" is shown as bid preparation. Every other value, null included, is
            // shown as opened.
            if (s.ProjectStatus == "1")
            {
                model.strBidStatus = "投标文件编制";
            }
            else
            {
                model.strBidStatus = "已开标";
            }
            model.IsMakeTendFile = s.IsMakeTendFile;
            return model;
        }

        /// <summary>
        /// 数字换成汉字
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public static string NumberTurnZW(string num)
        {
            // Turns the text "1" to "10" into Chinese numerals one to ten. Any other input, such
            // as "11", "0", " 2" or null, matches no case and returns the empty string.
            string strZW = "";
            switch (num)
            {
                case "1":
                    strZW = "一";
                    break;
                case "2":
                    strZW = "二";
                    break;
                case "3":
                    strZW = "三";
                    break;
                case "4":
                    strZW = "四";
                    break;
                case "5":
                    strZW = "五";
                    break;
                case "6":
                    strZW = "六";
                    break;
                case "7":
                    strZW = "七";
                    break;
                case "8":
                    strZW = "八";
                    break;
                case "9":
                    strZW = "九";
                    break;
                case "10":
                    strZW = "十";
                    break;

            }
            return strZW;
        }
        #endregion

        /// <summary>
        /// 获取投标单位信息
        /// </summary>
        /// <param name="SectionSourceID"></param>
        /// <param name="AuditType"></param>
        /// <returns></returns>
        public static bool GetBidder(BidSectionVM bidSection, string EnterpriseID)
        {
            // Pulls the paid bidders of one section and replaces them locally in one SaveBidder
            // call. AuditType 1 is sent as "1" and any other value as "2". AuditType.Value throws
            // InvalidOperationException when AuditType is null.
            ToolPayBiddersServiceDto toolPayBidders = new ToolPayBiddersServiceDto();
            toolPayBidders.BidSectionId = bidSection.SectionSourceID;
            toolPayBidders.IsPreQualPart = bidSection.AuditType.Value == 1 ? "1" : "2";
            string xml = XMLHelp.SaveToXMLString(typeof(ToolPayBiddersServiceDto), toolPayBidders);
            string dataString = ExcuteXml("PushPayBidderList", xml);
            // A blank or unreadable reply counts as "nothing to sync" and returns true. Only the
            // BLL save can report false.
            if (dataString.IsNullOrWhiteSpace()) return true;
            ToolPayBiddersServiceDto TenderBiddersDto = XMLHelp.LoadFromXmlStr<ToolPayBiddersServiceDto>(dataString);
            if (TenderBiddersDto == null) return true;
            List<BidderModel> ls = new List<BidderModel>();           
            List<BidderRecordModel> lsRecord = new List<BidderRecordModel>();
            List<BidContactInformationModel> lsContactInformation = new List<BidContactInformationModel>();
            // Sort numbers start at 1 and follow the order in which the platform listed the
            // bidders. For example, the third bidder in the reply gets SortNumber 3.
            int isortnumber = 1;
            TenderBiddersDto.BidderList.ForEach(d =>
            {
                // Three lists are built in step for each bidder: the bidder itself, its link to
                // the local section (BidSectionID, not the source ID), and a contact record keyed
                // by the section's source ID and audit type.
                BidderModel item = ToBidder(d, EnterpriseID);
                ls.Add(item);
                lsRecord.Add(ToBidderRecord(item, bidSection.BidSectionID, isortnumber));
                lsContactInformation.Add(ToBidContactInformation(d, bidSection));
                isortnumber = isortnumber + 1;
            });
            // All three lists and the local section ID go to the BLL in one DTO, so the save
            // happens once per section.
            ITenderSynchronousBLL proxy = ContractMrg.CreateProxy<ITenderSynchronousBLL>();
            TenderSynchronousDto cMod = ( new TenderSynchronousDto
            {
                lsBidderModel = ls,
                lsBidderRecord = lsRecord,
                lsBidContactInformationModel = lsContactInformation,
                BidSectionID = bidSection.BidSectionID
            });
            return proxy.SaveBidder(cMod);
        }

        /// <summary>
        /// 获取投标单位信息
        /// </summary>
        /// <param name="SectionSourceID"></param>
        /// <param name="AuditType"></param>
        /// <returns></returns>
        public static bool GetBidder(string SectionSourceID, int AuditType)
        {
            // Lighter overload that refreshes only the contact records. Unlike the other overload,
            // a blank or unreadable reply returns false here. AuditType is sent as its plain
            // number, so 2 becomes "2" and 0 becomes "0".
            ToolPayBiddersServiceDto toolPayBidders = new ToolPayBiddersServiceDto();
            toolPayBidders.BidSectionId = SectionSourceID;
            toolPayBidders.IsPreQualPart = AuditType.ToString();
            string xml = XMLHelp.SaveToXMLString(typeof(ToolPayBiddersServiceDto), toolPayBidders);
            string dataString = ExcuteXml("PushPayBidderList", xml);
            if (dataString.IsNullOrWhiteSpace()) return false;
            ToolPayBiddersServiceDto TenderBiddersDto = XMLHelp.LoadFromXmlStr<ToolPayBiddersServiceDto>(dataString);
            if (TenderBiddersDto == null) return false;
            // A throwaway BidSectionVM carries the source ID and audit type because
            // ToBidContactInformation reads them from a view model. The contact's AuditType still
            // ends up as 1 or 2.
            BidSectionVM vm = new BidSectionVM();
            vm.SectionSourceID = SectionSourceID;
            vm.AuditType = AuditType;
            List<BidContactInformationModel> lsContactInformation = new List<BidContactInformationModel>();
            TenderBiddersDto.BidderList.ForEach(d =>
            {
                lsContactInformation.Add(ToBidContactInformation(d, vm));
            });

            ITenderSynchronousBLL proxy = ContractMrg.CreateProxy<ITenderSynchronousBLL>();
            // Bidder and bidder-record lists are null and BidSectionID is empty, so SaveBidder
            // receives only the contact list.
            TenderSynchronousDto cMod = (new TenderSynchronousDto
            {
                lsBidderModel = null,
                lsBidderRecord = null,
                lsBidContactInformationModel = lsContactInformation,
                BidSectionID = ""
            });

            return proxy.SaveBidder(cMod);

        }

        /// <summary>
        /// 获取评审专家
        /// </summary>
        /// <param name="bidSectionCode"></param>
        public static List<ExperterVM> GetExpertByXieTong(string bidSectionCode, BidSectionVM BidSection)
        {
            // Fetches the expert panel for a project from the external expert service and merges
            // it into the local expert store. OpenDate.Value throws when the section has no
            // opening time, and the time is sent as "yyyy-MM-dd HH:mm:ss".
            string date = BidSection.OpenDate.Value.ToString("yyyy-MM-dd HH:mm:ss");
            // The request is a fixed XML template. String.Format puts the project code into slot
            // {0} and the formatted opening time into slot {1}.
            string xmlStr = "<xml><head><MethodCode>P018</MethodCode><MethodName>获取评标专家</MethodName></head><body><TendProjectNo>{0}</TendProjectNo><OpenTime>{1}</OpenTime></body></xml>";
            xmlStr = string.Format(xmlStr, bidSectionCode, date);
            string url = "http://xietong.example/Port/ExpertPort.asp?xml=";
            string Data = string.Empty;
            // The XML travels in the query string of a GET request. The reply is expected to be
            // XML with one "item" element per expert.
            Data = HttpClientHelper.GetString(url + xmlStr);
            List<BridaLin.ViewModel.ExperterVM> experList = new List<ExperterVM>();
            if (!string.IsNullOrEmpty(Data))
            {
                // The external resolver is turned off, so the document does not fetch DTDs or
                // external entities while it loads.
                XmlDataDocument doc = new XmlDataDocument();
                doc.XmlResolver = null;
                doc.LoadXml(Data);
                XmlNodeList xmlnodeList = doc.GetElementsByTagName("item");
                var BLL = ContractMrg.CreateProxy<IUserManageBLL>();
                var expterBLL = ContractMrg.CreateProxy<IExperterBLL>();//专家库
                foreach (XmlNode xml in xmlnodeList)
                {
                    ExperterVM model = new ExperterVM();
                    model.ID = Guid.NewGuid().ToString();
                    model.CreateTime = System.DateTime.Now;
                    model.Creator = BidSection.Creator;
                    model.LoginID = Guid.NewGuid().ToString();
                    // ZjName, ZjTel, ZjUnit and ZjZc must all be present in each item. If one is
                    // absent, SelectSingleNode returns null and reading InnerText throws, which
                    // ends the whole call.
                    model.Name = xml.SelectSingleNode("ZjName").InnerText;
                    model.Phone = xml.SelectSingleNode("ZjTel").InnerText;
                    model.Company = xml.SelectSingleNode("ZjUnit").InnerText;
                    model.Title = xml.SelectSingleNode("ZjZc").InnerText;
                    // Bank fields are optional. Each is copied only when its element exists, so
                    // otherwise the model keeps its default.
                    if (xml.SelectSingleNode("BankName") != null)//有开户行信息
                        model.BankName = xml.SelectSingleNode("BankName").InnerText;
                    if (xml.SelectSingleNode("BankCard") != null)//有银行卡号
                        model.BankCard = xml.SelectSingleNode("BankCard").InnerText;
                    if (xml.SelectSingleNode("BankCity") != null)//所在城市
                        model.BankCity = xml.SelectSingleNode("BankCity").InnerText;
                    if (xml.SelectSingleNode("BankPro") != null)//所在省市
                        model.BankPro = xml.SelectSingleNode("BankPro").InnerText;
                    model.EnterpriseID = BidSection.EnterpriseID;
                    // Existing experts are matched by name through GetExperterByName. No match
                    // leads to an insert; a match leads to an update of the existing record.
                    var query = BLL.GetExperterByName(model);
                    if (query == null)
                    {
                        // If any insert does not report exactly one affected row, the method
                        // returns a new empty list and drops the experts it had already collected.
                        // Inserts that succeeded before that point are not rolled back here.
                        if (BLL.InsertExperter(model) != 1)
                        {
                            return new List<ExperterVM>();
                        }
                    }
                    else
                    {
                        // The stored ID and LoginID are reused so local links to this expert stay
                        // valid. A blank incoming title keeps the stored one instead of clearing
                        // it.
                        model.ID = query.ID;
                        model.LoginID = query.LoginID;
                        if (string.IsNullOrEmpty(model.Title))
                        {
                            model.Title = query.Title;
                        }
                        expterBLL.Update(model);
                    }
                    experList.Add(model);
                }
            }
            return experList;
        }

        /// <summary>
        /// Fills a fixed XML template with the opinion fields in the order {0} to {8}, POSTs it to
        /// a fixed feedback address, and returns the raw reply. The suggestion text is escaped for
        /// XML; the other values are placed into the XML as they are.
        /// </summary>
        public static string SetOpinionCollect(OpinionCollectDto opinionCollect)
        {
            string xmlStr = "<xml><head><MethodCode>{0}</MethodCode><MethodName>{1}</MethodName></head><body><TendProjectNo>{2}</TendProjectNo><IsWhole>{3}</IsWhole><ByDept>{4}</ByDept><ByMan>{5}</ByMan><sType>{6}</sType><Suggest>{7}</Suggest><KbDate>{8}</KbDate></body></xml>";
            xmlStr = string.Format(xmlStr, opinionCollect.MethodCode, opinionCollect.MethodName, opinionCollect.TendProjectNo, opinionCollect.IsWhole, opinionCollect.ByDept, opinionCollect.ByMan, opinionCollect.sType, System.Security.SecurityElement.Escape(opinionCollect.Suggest), opinionCollect.KbDate);
            string url = "http://203.0.113.69:8090/SubmitAdvise.asp";
            return HttpClientHelper.GetStringByPost(url, xmlStr);
        }

        /// <summary>
        /// 获取评审专家
        /// </summary>
        /// <param name="SectionSourceID"></param>
        /// <param name="AuditType"></param>
        public static bool GetExperter(BidSectionVM bidSection, string EnterpriseID)
        {
            // Pulls the expert panel of one section, splits it into supervisors and experts, and
            // replaces them locally in one SaveExperter call. The request has the same shape as
            // GetBidder, with AuditType 1 sent as "1" and anything else as "2".
            ToolPayBiddersServiceDto toolPayBidders = new ToolPayBiddersServiceDto();
            toolPayBidders.BidSectionId = bidSection.SectionSourceID;
            toolPayBidders.IsPreQualPart = bidSection.AuditType.Value == 1 ? "1" : "2";
            string xml = XMLHelp.SaveToXMLString(typeof(ToolPayBiddersServiceDto), toolPayBidders);
            string dataString = ExcuteXml("PushExpertList", xml);
            // A blank reply, an unreadable reply, or an empty expert list returns true, meaning
            // there was nothing to sync.
            if (dataString.IsNullOrWhiteSpace()) return true;
            ToolExpertEvalServiceDto dto = XMLHelp.LoadFromXmlStr<ToolExpertEvalServiceDto>(dataString);
            if (dto == null || dto.ToolExpertDtoList == null || dto.ToolExpertDtoList.Count==0) {
                return true;
            };
            List<ExperterModel> ls = new List<ExperterModel>();
            List<ExperterRecordModel> lsRecord = new List<ExperterRecordModel>();
            List<SupervisionModel> lsSupervision = new List<SupervisionModel>();
            dto.ToolExpertDtoList.ForEach(d =>
            {
                // IsSupervisor 1 puts the person on the supervision list only. Everyone else
                // becomes an expert plus a record linking that expert to the local section.
                if (d.IsSupervisor == 1)
                {
                    SupervisionModel model = ToSupervison(d);
                    lsSupervision.Add(model);
                }
                else
                {
                    ExperterModel item = ToExperter(d, EnterpriseID);
                    ls.Add(item);
                    ExperterRecordModel model = ToExperterRecord(item, d, bidSection.BidSectionID);
                    lsRecord.Add(model);
                }
            });
            ITenderSynchronousBLL proxy = ContractMrg.CreateProxy<ITenderSynchronousBLL>();
            TenderSynchronousDto cMod = (new TenderSynchronousDto
            {
                lsExperterModel = ls,
                lsExperterRecord = lsRecord,
                lsSupervisionModel = lsSupervision,
                BidSectionID = bidSection.BidSectionID
            });

            return proxy.SaveExperter(cMod);
        }

        /// <summary>
        /// 将专家转换为mod
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        private static ExperterModel ToExperter(ToolQualExpertDto d, string EnterpriseID)
        {
            // Each call gives the expert a new ID and LoginID, so the same person synced twice
            // gets different IDs here.
            ExperterModel model = new ExperterModel();
            model.ID = Guid.NewGuid().ToString();
            model.Name = d.ExpertName;
            model.Company = d.ExpertCompanyName;
            model.Phone = d.ExpertMobilePhone;
            model.Title = d.Technical;
            model.LoginID = Guid.NewGuid().ToString();
            model.EnterpriseID = EnterpriseID;
            return model;
        }

        /// <summary>
        /// 将专家记录转换成mod
        /// </summary>
        /// <param name="model"></param>
        /// <param name="d"></param>
        /// <returns></returns>
        private static ExperterRecordModel ToExperterRecord(ExperterModel model, ToolQualExpertDto d, string bidID)
        {
            ExperterRecordModel em = new ExperterRecordModel();
            em.ID = Guid.NewGuid().ToString();
            em.BidSectionID = bidID;
            em.ExperterID = model.ID;
            em.CreateTime = DateTime.Now;
            // When parsing fails, tag is set back to 2, so the member is stored as an expert. For
            // example, MemberType "1" gives 1, "2" gives 2, and null or "x" gives 2.
            int tag = 2;
            if (!int.TryParse(d.MemberType, out tag)) tag = 2;
            em.IsLeader = tag;//1是专家组长2是专家
            return em;
        }

        private static SupervisionModel ToSupervison(ToolQualExpertDto d)
        {
            // A supervisor gets a new ID and only the identity fields. It carries no section link;
            // SaveExperter receives the section ID separately in the DTO.
            SupervisionModel model = new SupervisionModel();
            model.ID = Guid.NewGuid().ToString();
            model.Name = d.ExpertName;
            model.Company = d.ExpertCompanyName;
            model.Phone = d.ExpertMobilePhone;
            model.Title = d.Technical;
            return model;
        }

        /// <summary>
        /// 将投标单位转换为mod
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        private static BidderModel ToBidder(ToolPayBiddersDto dto, string EnterpriseID)
        {
            // The bidder ID is the platform's BidderId, not a new Guid, so syncing a section again
            // yields the same bidder IDs. BidderCode is kept as SynchronousID.
            BidderModel model = new BidderModel();
            model.ID = dto.BidderId;
            model.Name = dto.BidderName;
            model.ContactPhone = dto.MobileTelephone;
            model.ContactPerson = dto.ContactUser;
            model.SynchronousID = dto.BidderCode;
            model.EnterpriseID = EnterpriseID;
            model.CreateTime = System.DateTime.Now;
            return model;
        }
        /// <summary>
        /// 将投标单位联系人转换为mod
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        private static BidContactInformationModel ToBidContactInformation(ToolPayBiddersDto toolPayBidders, BidSectionVM bidSection)
        {
            BidContactInformationModel model = new BidContactInformationModel();
            model.ID = Guid.NewGuid().ToString();
            model.BidderID = toolPayBidders.BidderId;
            model.SectionSourceID = bidSection.SectionSourceID;
            // AuditType 1 stays 1 and every other value becomes 2. AuditType.Value throws when
            // AuditType is null.
            model.AuditType = bidSection.AuditType.Value == 1 ? 1 : 2;
            model.Name = toolPayBidders.BidderName;
            model.ContactPhone = toolPayBidders.MobileTelephone;
            model.ContactPerson = toolPayBidders.ContactUser;
            model.CreateTime = DateTime.Now;
            return model;
        }

        /// <summary>
        /// 将投标人与标段关系转换为Mod
        /// </summary>
        /// <param name="BModel"></param>
        /// <param name="bidID"></param>
        /// <param name="isortnumber"></param>
        /// <returns></returns>
        private static BidderRecordModel ToBidderRecord(BidderModel BModel, string bidID, int isortnumber)
        {
            // A new section link starts as not signed in (IsSign 0) and passed (IsPass 1).
            // SendOpenList and the evaluation uploads later include only bidders whose IsSign is
            // 1.
            BidderRecordModel model = new BidderRecordModel();
            model.RecordID = Guid.NewGuid().ToString();
            model.BidderID = BModel.ID;
            model.IsSign = 0;
            model.BidSectionID = bidID;
            model.IsPass = 1;
            model.SortNumber = isortnumber;
            model.CreateTime = System.DateTime.Now;
            return model;
        }

        #region 评标文件下载（新）

        /// <summary>
        /// 获取评标文件
        /// </summary>
        /// <param name="bidSection"></param>
        /// <param name="EnterpriseID"></param>
        /// <returns></returns>
        public static ToolSendTenderFileDto GetFile(BidSectionVM bidSection, string EnterpriseID)
        {
            // Requests the tender file of a section as PDF (IsPdf "1"). The prequalification flag
            // is "1" for AuditType 1 and "0" otherwise, which differs from the "1"/"2" pair used
            // for bidders and experts.
            ToolSendTenderFileServiceDto toolData = new ToolSendTenderFileServiceDto();
            toolData.BidSectionId = bidSection.SectionSourceID;
            toolData.IsPreQualPart = bidSection.AuditType.Value == 1 ? "1" : "0";
            toolData.AgencyId = EnterpriseID;
            toolData.IsPdf = "1";//默认为pdf
            string xml = XMLHelp.SaveToXMLString(typeof(ToolSendTenderFileServiceDto), toolData);
            string dataString = ExcuteXml("PushTenderFile", xml);
            // There is no blank check before parsing here, so what the caller gets depends on how
            // LoadFromXmlStr handles an empty reply.
            ToolSendTenderFileDto model = XMLHelp.LoadFromXmlStr<ToolSendTenderFileDto>(dataString);
            return model;
        }

        /// <summary>
        /// 获取评标文件
        /// </summary>
        /// <param name="tender"></param>
        /// <returns></returns>
        public static ToolSendTenderFileDto GetTendFile(TenderViewModel tender)
        {
            // Variant driven by a view model that asks for the CAD file (IsPdf "2"). It returns
            // null when the view model or its cached section DTO is absent.
            ToolSendTenderFileServiceDto toolData = new ToolSendTenderFileServiceDto();
            if (tender == null || (tender != null && tender._ToolBidSectionDto == null)) return null;

            toolData.BidSectionId = tender._ToolBidSectionDto.BidSectionId;
            // The cached DTO's IsPrePart is preferred. The view model's IsPreQual is used only
            // when the DTO value is empty.
            if (tender._ToolBidSectionDto != null && !string.IsNullOrEmpty(tender._ToolBidSectionDto.IsPrePart))
                toolData.IsPreQualPart = tender._ToolBidSectionDto.IsPrePart;
            else
                toolData.IsPreQualPart = tender.IsPreQual;
            // The agency comes from the global login data, not from a parameter.
            toolData.AgencyId = GlobalXml.EnterpriseID;
            toolData.IsPdf = "2";//默认为cad
            string xml = XMLHelp.SaveToXMLString(typeof(ToolSendTenderFileServiceDto), toolData);
            string dataString = ExcuteXml("PushTenderFile", xml);
            ToolSendTenderFileDto model = XMLHelp.LoadFromXmlStr<ToolSendTenderFileDto>(dataString);
            return model;
        }

        #endregion


        /// <summary>
        /// 获取标段的保证金账户信息
        /// </summary>
        /// <param name="sectionLst"></param>
        public static bool GetDeposit(BidSectionVM bidSection, string AgencyId = "")
        {
            // Pulls the deposit payments of one section and replaces them locally in one
            // SaveDeposit call. Any exception, from the network, parsing or the BLL, turns into
            // false.
            try
            {
                ToolDepositServiceDto toolDeposit = new ToolDepositServiceDto();
                toolDeposit.BidSectionId = bidSection.SectionSourceID;
                toolDeposit.AgencyId = AgencyId;
                string xml = XMLHelp.SaveToXMLString(typeof(ToolDepositServiceDto), toolDeposit);
                // Passes 160 as the timeout argument instead of the default 20, because the
                // deposit list call may take longer.
                string dataString = ExcuteXml("PushDepositList", xml, "", 160);
                // A blank reply, an unreadable reply, or one without PayList is treated as "no
                // deposits" and returns true without touching local data.
                if (dataString.IsNullOrWhiteSpace()) return true;
                ToolDepositDto dto = XMLHelp.LoadFromXmlStr<ToolDepositDto>(dataString);
                if (dto == null || dto.PayList == null) return true;

                List<DepositModel> ls = new List<DepositModel>();
                dto.PayList.ForEach(d =>
                {
                    // Each payment gets a new DepositID and is tied to the local BidSectionID, not
                    // to the source ID sent to the platform.
                    ls.Add(ToDeposit(d, bidSection.BidSectionID));
                });

                ITenderSynchronousBLL proxy = ContractMrg.CreateProxy<ITenderSynchronousBLL>();
                TenderSynchronousDto cMod = (new TenderSynchronousDto
                {
                    lsDeposit = ls,
                    BidSectionID = bidSection.BidSectionID
                });
                return proxy.SaveDeposit(cMod);
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// 将保证金账户信息转换为mod
        /// </summary>
        /// <param name="dto"></param>
        /// <param name="BidSectionID"></param>
        /// <returns></returns>
        private static DepositModel ToDeposit(ToolDepositListDto dto, string BidSectionID)
        {
            DepositModel model = new DepositModel();
            model.DepositID = Guid.NewGuid().ToString();
            model.BidderName = dto.BidderName;
            model.BidSectionID = BidSectionID;
            model.IsBasic = dto.BasicAccount;
            model.Money = dto.Money;
            model.PayAccount = dto.PayAccount;
            model.PayDate = dto.PayDate;
            model.DepositAccount = dto.DepositAccount;
            model.IsRefund = dto.IsRefund;

            return model;
        }

        /// <summary>
        /// 获取保证金账户
        /// </summary>
        /// <param name="sectionLst"></param>
        public static Dictionary<string, string> GetDepositCode(List<string> sectionLst, string EnterpriseID)
        {
            // Requests deposit account numbers for several sections at once. AgencyId is set
            // inside the loop, so an empty sectionLst sends no AgencyId and no sections.
            ToolDepositServiceDto toolDeposit = new ToolDepositServiceDto();
            toolDeposit.SectionList = new List<ToolBidSectionDto>();
            foreach (string item in sectionLst)
            {
                ToolBidSectionDto model = new ToolBidSectionDto();
                toolDeposit.AgencyId = EnterpriseID;
                model.BidSectionId = item;
                toolDeposit.SectionList.Add(model);
            }
            string xml = XMLHelp.SaveToXMLString(typeof(ToolDepositServiceDto), toolDeposit);
            string dataString = ExcuteXml("PushDepositAccount", xml);
            if (dataString.IsNullOrWhiteSpace()) return null;
            var dto = XMLHelp.LoadFromXmlStr<ToolDepositDto>(dataString);
            Dictionary<string, string> dic = new Dictionary<string, string>();
            // Builds a map from section ID to account number. The first entry for a section wins.
            // For example, entries (A, X) and (A, Y) give dic["A"] = X. A blank reply gives null;
            // a reply without payments gives an empty map.
            if (dto != null && dto.PayList != null)
                foreach (var item in dto.PayList)
                {
                    if (!dic.ContainsKey(item.BidSectionId))
                    {
                        dic.Add(item.BidSectionId, item.DepositAccount);
                    }
                }

            return dic;
        }

        /// <summary>
        /// 插入单个辅助资料索引数据 
        /// </summary>
        /// <param name="data"></param>
        public static bool InsertTenderFile(TendFileAttachmentDto dto)
        {
            // Registers one attachment index record. Success is whatever boolean the service
            // returns.
            bool flag;
            // Under the e-trading setting the record goes straight to GovProcureUrl +
            // "InsertFile", with no domain lookup.
            if (type == 1)
            {
                string strUrl = GlobalInI.GovProcureUrl + "InsertFile";
                flag = HttpClientHelper.GetInterfaceService<bool, TendFileAttachmentDto>(strUrl, dto, 10);
                return flag;
            }

            var url = GlobalInI.TenderUrl + "/InsertFile/";
            // Each call makes an extra request through GetDomainByAgencyid before the real one.
            var agencyDomain = GetDomainByAgencyid();
            // When the agency's domain contains "servicecommon", the "/services/" segment of the
            // URL is swapped for "/servicescommon/". For example, "base/services/x" becomes
            // "base/servicescommon/x". A URL without "/services/" is left as it is.
            if (agencyDomain != null && agencyDomain.Contains("servicecommon"))
            {
                url = url.Replace("/services/", "/servicescommon/");
            }
            flag = HttpClientHelper.GetInterfaceService<bool, TendFileAttachmentDto>(url, dto, 10);
            return flag;
        }

        /// <summary>
        /// 插入批量辅助资料索引数据 
        /// </summary>
        /// <param name="lstDto"></param>
        /// <returns></returns>
        public static bool BatchInsertTenderFile(List<TendFileAttachmentDto> lstDto)
        {
            // Batch form of InsertTenderFile. It has no e-trading branch, so it always targets
            // TenderUrl and uses the same domain switch.
            var url = GlobalInI.TenderUrl + "/BatchInsertFile/ ";
            var agencyDomain = GetDomainByAgencyid();
            if (agencyDomain != null && agencyDomain.Contains("servicecommon"))
            {
                url = url.Replace("/services/", "/servicescommon/");
            }
            var flag = HttpClientHelper.GetInterfaceService<bool, List<TendFileAttachmentDto>>(url, lstDto, 10);
            return flag;
        }

        /// <summary>
        /// 根据标段Id获取提交标段Ids
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public static ToolReviewDto GetSectionIdsBySectionId(ToolDepositServiceDto dto)
        {
            // Sends the deposit-query DTO and returns the parsed review DTO, which holds the
            // related section IDs. A blank or unreadable reply gives null.
            string xml = XMLHelp.SaveToXMLString(typeof(ToolDepositServiceDto), dto);
            string dataString = ExcuteXml("GetSectionIdsBySectionId", xml);
            if (dataString.IsNullOrWhiteSpace()) return null;
            var reviewModel = XMLHelp.LoadFromXmlStr<ToolReviewDto>(dataString);
            if (reviewModel == null) return null;
            return reviewModel;
        }

        /// <summary>
        /// 添加评标文件
        /// </summary>
        /// <param name="bidSectionId"></param>
        /// <param name="IsPre">0是有资格预审项目，1是无资格预审项目</param>
        /// <param name="attId"></param>
        /// <returns>是否成功推送</returns>
        public static bool AddTenderFile(string bidSectionId, string IsPre,
             string attId, string tzcAttId, string fileVersion, string uploader, string uploaderName, string tenderFileWordAttRealId = "", string evalMethod = "")
        {
            // Registers an uploaded tender file as PDF (IsPdf "1"), together with its TZC
            // attachment, optional Word attachment, version, uploader and evaluation method.
            ToolSendTenderFileServiceDto toolData = new ToolSendTenderFileServiceDto();
            toolData.EVALUATINGMETHOD = evalMethod;
            toolData.BidSectionId = bidSectionId;
            toolData.IsPreQualPart = IsPre;
            toolData.TenderFileAttRelaId = attId;
            toolData.TenderFileTZCAttRelaId = tzcAttId;
            toolData.TenderFileWordAttRelaId = tenderFileWordAttRealId;
            toolData.IsPdf = "1";//默认为pdf
            toolData.Version = fileVersion;
            toolData.Uploader = uploader;
            toolData.UploaderName = uploaderName;
            string xml = XMLHelp.SaveToXMLString(typeof(ToolSendTenderFileServiceDto), toolData);
            string dataString = ExcuteXml("AddTenderFile", xml);
            if (dataString.IsNullOrWhiteSpace()) return false;
            var reviewModel = XMLHelp.LoadFromXmlStr<ToolReviewDto>(dataString);
            if (reviewModel == null) return false;
            // Only operTag "Y" counts as success. A blank reply, an unreadable reply, or any other
            // tag gives false, and the platform's description is dropped.
            if (reviewModel.operTag == "Y") return true;
            return false;
        }

        /// <summary>
        /// 推送介质附件
        /// </summary>
        /// <param name="bidSectionId"></param>
        /// <param name="IsPre"></param>
        /// <param name="attId"></param>
        /// <returns></returns>
        public static bool PushFileAttachment(string bidSectionId, string IsPre,
            string attId, string tzcAttId, string fileVersion, string uploader, string uploaderName)
        {
            // Same exchange as AddTenderFile, but marked as a media attachment (IsPdf "0") and
            // sent to "PushFileAttachment". It carries no Word attachment and no evaluation
            // method.
            ToolSendTenderFileServiceDto toolData = new ToolSendTenderFileServiceDto();
            toolData.BidSectionId = bidSectionId;
            toolData.IsPreQualPart = IsPre;
            toolData.TenderFileAttRelaId = attId;
            toolData.TenderFileTZCAttRelaId = tzcAttId;
            toolData.IsPdf = "0";//介质附件
            toolData.Version = fileVersion;
            toolData.Uploader = uploader;
            toolData.UploaderName = uploaderName;
            string xml = XMLHelp.SaveToXMLString(typeof(ToolSendTenderFileServiceDto), toolData);
            string dataString = ExcuteXml("PushFileAttachment", xml);
            if (dataString.IsNullOrWhiteSpace()) return false;
            var reviewModel = XMLHelp.LoadFromXmlStr<ToolReviewDto>(dataString);
            if (reviewModel == null) return false;
            if (reviewModel.operTag == "Y") return true;
            return false;
        }

        #region 投标文件确认

        /// <summary>
        /// 获取投标文件
        /// </summary>
        /// <param name="bidSectionId"></param>
        /// <param name="IsPre"></param>
        /// <param name="attId"></param>
        /// <returns></returns>
        public static List<ToolTenderFileRecordDto> GetTenderFileVersionList(string sectionsourceID, string IsPrePart)
        {
            // Lists the tender file upload records of a section for the given prequalification
            // part.
            ToolSendTenderFileServiceDto toolData = new ToolSendTenderFileServiceDto();
            toolData.BidSectionId = sectionsourceID;
            toolData.IsPreQualPart = "0";
            if (IsPrePart == "1")
            {
                toolData.IsPreQualPart = "1";
            }
            toolData.IsPreQualPart = IsPrePart;
            string xml = XMLHelp.SaveToXMLString(typeof(ToolSendTenderFileServiceDto), toolData);
            string dataString = ExcuteXml("PushTendFileRecordList", xml);
            ToolSendTenderFileServiceDto dto = XMLHelp.LoadFromXmlStr<ToolSendTenderFileServiceDto>(dataString);
            if (dataString.IsNullOrWhiteSpace())
            {
                return null;
            }
            if (dto == null)
            {
                return null;
            }
            // RecordList is returned as parsed and may be null when the reply has no records.
            return dto.RecordList;
        }

        /// <summary>
        /// 添加投标文件
        /// </summary>
        /// <param name="bidSectionId"></param>
        /// <param name="IsPre"></param>
        /// <param name="attId"></param>
        /// <returns></returns>
        public static Tuple<bool, string> AddBidFile(string bidSectionId, string IsPre,
           string attId, string userId, DateTime uploadTime, string IsPdf = "0") //添加"投标文档类型：0-投标文件、1-投标文件PDF版本、2-技术标电子文件"
        {

            // Registers a bidder's uploaded file. The log lines mark the start and end of the
            // platform call and include the raw reply.
            LogHelper.Write("----------------------开始上传投标文件------------------------", EnumLogLevel.INFO);

            ToolSendTenderFileServiceDto toolData = new ToolSendTenderFileServiceDto();
            toolData.BidSectionId = bidSectionId;
            toolData.IsPreQualPart = IsPre;
            toolData.TenderFileAttRelaId = attId;
            toolData.CompanyId = userId;
            // IsPdf picks the document type as described beside the parameter: "0" the bid file,
            // "1" its PDF, "2" the technical file.
            toolData.IsPdf = IsPdf;
            toolData.UploadTime = uploadTime;
            string xml = XMLHelp.SaveToXMLString(typeof(ToolSendTenderFileServiceDto), toolData);

            LogHelper.Write("----------------------开始--调平台接口上传投标文件信息------------------------", EnumLogLevel.INFO);

            string dataString = ExcuteXml("AddBidFile", xml);

            LogHelper.Write("----------------------完成--调平台接口上传投标文件信息------------------------：" + dataString, EnumLogLevel.INFO);


            //记录日志
            try
            {
                // Writes a second, synchronous audit entry with the request and reply, separate
                // from the background log written by ExcuteXml. Any exception from this logging is
                // swallowed, so it cannot change the result.
                LogVM log = new LogVM();
                ILogBLL logBLL = ContractMrg.CreateProxy<ILogBLL>();
                ICommonBLL commonBLL = ContractMrg.CreateProxy<ICommonBLL>();
                string ip = commonBLL.GetIpAddr();
                log.Message = "入参" + xml+ "调AddBidFile上传,返回值为" + dataString;
                log.AppName = "调平台接口上传投标文件";
                log.CreateTime = System.DateTime.Now;
                log.MachineIP = ip;
                log.MachineName = string.Format("System Info:{0}, HostName:{1}", new GetOSystem().OSystemName, System.Environment.MachineName);
                log.ID = Guid.NewGuid().ToString();
                logBLL.Insert(log);
            }
            catch
            {
            }

            // The tuple gives a flag and a message. Blank and unreadable replies share one generic
            // failure text, and a non-"Y" tag passes on the platform's operDesc.
            if (dataString.IsNullOrWhiteSpace()) return new Tuple<bool, string>(false, "保存平台数据失败");
            ToolReviewDto reviewModel = XMLHelp.LoadFromXmlStr<ToolReviewDto>(dataString);
            if (reviewModel == null) return new Tuple<bool, string>(false, "保存平台数据失败");
            if (reviewModel.operTag == "Y") return new Tuple<bool, string>(true, "保存平台数据成功");
            return new Tuple<bool, string>(false, reviewModel.operDesc);
        }

        /// <summary>
        /// 确认投标文件
        /// </summary>
        /// <param name="bidSectionId"></param>
        /// <param name="IsPre"></param>
        /// <returns></returns>
        public static bool SelectBidFile(string bidSectionId, string IsPre, string userId)
        {
            // Confirms the bidder's uploaded file for the section. Only operTag "Y" returns true.
            ToolSendTenderFileServiceDto toolData = new ToolSendTenderFileServiceDto();
            toolData.BidSectionId = bidSectionId;
            toolData.IsPreQualPart = IsPre;
            toolData.CompanyId = userId;
            string xml = XMLHelp.SaveToXMLString(typeof(ToolSendTenderFileServiceDto), toolData);
            string dataString = ExcuteXml("SelectBidFile", xml);
            if (dataString.IsNullOrWhiteSpace()) return false;
            var reviewModel = XMLHelp.LoadFromXmlStr<ToolReviewDto>(dataString);
            if (reviewModel == null) return false;
            if (reviewModel.operTag == "Y") return true;
            return false;
        }


        /// <summary>
        /// 撤回投标文件
        /// </summary>
        /// <param name="bidSectionId"></param>
        /// <param name="IsPre"></param>
        /// <returns></returns>
        public static bool RevertBidFile(string bidSectionId, string IsPre, string userId)
        {
            // Withdraws the bidder's uploaded file. As in AddBidFile, the audit entry is written
            // before the reply is checked.
            ToolSendTenderFileServiceDto toolData = new ToolSendTenderFileServiceDto();
            toolData.BidSectionId = bidSectionId;
            toolData.IsPreQualPart = IsPre;
            toolData.CompanyId = userId;
            string xml = XMLHelp.SaveToXMLString(typeof(ToolSendTenderFileServiceDto), toolData);
            string dataString = ExcuteXml("RevertBidFile", xml);

            //记录日志
            try
            {
                LogVM log = new LogVM();
                ILogBLL logBLL = ContractMrg.CreateProxy<ILogBLL>();
                ICommonBLL commonBLL = ContractMrg.CreateProxy<ICommonBLL>();
                string ip = commonBLL.GetIpAddr();
                log.Message = "入参" + xml + "调RevertBidFile撤回上传,返回值为" + dataString;
                log.AppName = "调平台接口撤回上传投标文件";
                log.CreateTime = System.DateTime.Now;
                log.MachineIP = ip;
                log.MachineName = string.Format("System Info:{0}, HostName:{1}", new GetOSystem().OSystemName, System.Environment.MachineName);
                log.ID = Guid.NewGuid().ToString();
                var flag = logBLL.Insert(log);
            }
            catch
            {
            }

            if (dataString.IsNullOrWhiteSpace()) return false;
            var reviewModel = XMLHelp.LoadFromXmlStr<ToolReviewDto>(dataString);
            if (reviewModel == null) return false;
            if (reviewModel.operTag == "Y") return true;
            return false;
        }

        /// <summary>
        /// 获取标段信息
        /// </summary>
        /// <param name="bidsection"></param>
        /// <returns></returns>
        public static ToolBidSectionInfoDto GetBidSectionInfo(TenderViewModel bidsection)
        {
            // Gets full section details from the platform and fills in the local identity fields.
            // When the platform gives nothing usable, the method falls back to what the view model
            // already holds.
            ToolBidSectionInfoDto dto = null;
            try
            {
                ToolDepositServiceDto dtoRef = new ToolDepositServiceDto();
                dtoRef.BidSectionId = bidsection.BidSectionID;
                dtoRef.IsPrePart = bidsection.IsPreQual;
                // The cached DTO's IsPrePart, when not empty, replaces the view model's IsPreQual
                // in the request.
                if (bidsection._ToolBidSectionDto != null && !string.IsNullOrEmpty(bidsection._ToolBidSectionDto.IsPrePart))
                    dtoRef.IsPrePart = bidsection._ToolBidSectionDto.IsPrePart;
                string refXml = XMLHelp.SaveToXMLString(typeof(ToolDepositServiceDto), dtoRef);
                string dataString = ExcuteXml("PushTendProjectInfo", refXml);
                // A blank or unreadable reply falls back to GetBidSectionInfoByTenderView. An
                // exception from that fallback is caught below and turns into null.
                if (dataString.IsNullOrWhiteSpace()) return GetBidSectionInfoByTenderView(bidsection);
                dto = XMLHelp.LoadFromXmlStr<ToolBidSectionInfoDto>(dataString);
                if (dto == null)
                {
                    return GetBidSectionInfoByTenderView(bidsection);
                }
                // The platform's copy is overwritten with the view model's section ID, project ID,
                // project number and name, so later code sees the local identifiers.
                dto.bidSectionID = bidsection.BidSectionID;
                dto.TenderProjectID = bidsection.TendProjectId;
                dto.projectCode = bidsection.TendProjectNo;
                dto.projectName = bidsection.TendProjectName;
                if (bidsection._ToolBidSectionDto != null)
                {
                    dto.IsPrePart = bidsection._ToolBidSectionDto.IsPrePart;
                    // A null IsUseCA becomes 0, and an empty OpenDecipheringTime becomes 0.
                    // Otherwise the text is converted with ToInt32.
                    dto.IsUseCA = !bidsection._ToolBidSectionDto.IsUseCA.HasValue ? 0 : bidsection._ToolBidSectionDto.IsUseCA.Value;
                    dto.IsOnLine = bidsection._ToolBidSectionDto.IsOnLine;
                    dto.OpenDecipheringTime = string.IsNullOrEmpty(bidsection._ToolBidSectionDto.OpenDecipheringTime) ? 0 : bidsection._ToolBidSectionDto.OpenDecipheringTime.ToInt32();
                }

            }
            catch (Exception ex)
            {
                // Any exception is logged and null is returned, so callers must handle null as
                // well as a fallback DTO.
                LogHelper.WriteException(ex);
                return null;
            }
            return dto;
        }

        /// <summary>
        /// 获取旧标段信息
        /// </summary>
        /// <param name="bidsection"></param>
        /// <returns></returns>
        public static ToolBidSectionInfoDto GetBidSectionInfoByTenderView(TenderViewModel bidsection)
        {
            // Builds section details only from the view model, with no network call. IsUseCA.Value
            // throws InvalidOperationException when IsUseCA is null, so it must be set beforehand.
            ToolBidSectionInfoDto dto = new ToolBidSectionInfoDto();
            dto.bidOpeningTime = bidsection.OpenDate;
            dto.projectCode = bidsection.TendProjectNo;
            dto.projectName = bidsection.TendProjectName;
            dto.bidSectionName = bidsection.BidSectionName;
            // The section code field holds the local BidSectionID, not the section number.
            dto.bidSectionCode = bidsection.BidSectionID;
            dto.TenderName = bidsection.TenderName;
            if (bidsection._ToolBidSectionDto != null && !string.IsNullOrEmpty(bidsection._ToolBidSectionDto.IsPrePart))
                dto.IsPrePart = bidsection._ToolBidSectionDto.IsPrePart;
            else
                dto.IsPrePart = bidsection.IsPreQual;
            //获取工程类型
            dto.ProjectTypeCode = bidsection.ProjectType;
            dto.tenderProjectName = bidsection.TendProjectName;
            dto.tenderProjectCode = bidsection.TendProjectNo;
            dto.EncryptType = bidsection.EncryptType;
            dto.IsUseCA = bidsection.IsUseCA.Value;
            dto.IsSecondBid = bidsection.IsSecondBid.ToInt32();
            return dto;
        }

        #endregion

        /// <summary>
        /// 向平台上传专家信息
        /// </summary>
        /// <param name="bidVM"></param>
        /// <param name="pvm"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        public static bool SendExpert(BidSectionVM bidVM, ProjectVM pvm)
        {
            // Uploads the local expert panel and duty staff of a section to the platform. The
            // local section ID selects the people; the source ID and project fields identify the
            // section remotely.
            if (bidVM == null) return false;
            List<ExperterVM> experters = ContractMrg.CreateProxy<IUserManageBLL>().GetListBySectionID(bidVM.BidSectionID);
            List<SupervisionVM> lstSupervision = ContractMrg.CreateProxy<IUserManageBLL>().GeSupervisiontList(bidVM.BidSectionID);
            ToolExpertEvalServiceDto dto = new ToolExpertEvalServiceDto();
            dto.ToolExpertDtoList = new List<ToolQualExpertDto>();
            dto.ToolDutyDtoList = new List<ToolQualExpertDto>();
            dto.BidSectionId = bidVM.SectionSourceID;
            dto.CommitteeName = bidVM.BidSectionName + "评标小组";
            // AuditType 1 is sent as "1" and every other value, null included, as "2".
            dto.IsPreQualPart = bidVM.AuditType == 1 ? "1" : "2";
            dto.TendProjectId = pvm.ProjectID;
            dto.TendProjectName = pvm.ProjectName;
            dto.TendProjectNo = pvm.ProjectNumber;
            foreach (var item in experters)
            {
                ToolQualExpertDto tqed = new ToolQualExpertDto();
                tqed.ExpertCompanyName = item.Company;
                tqed.ExpertMobilePhone = item.Phone;
                tqed.ExpertName = item.Name;
                tqed.IsSupervisor = 0;
                tqed.Technical = item.Title;
                tqed.MemberType = item.IsLeader.ToString();
                tqed.IDCard = item.IDCardNum;
                tqed.ABCMajoir = item.Major;
                var steplist = new List<string>();
                var steplist2 = new List<string>();
                // EvalStepIDList is a comma-separated list of step IDs. Each ID is looked up by
                // Guid, and IDs that don't resolve are skipped. For example, "a,b" with step names
                // StepA and StepB gives "StepA -> StepB". A null list gives "--".
                steplist = item.EvalStepIDList == null ? new List<string>() : item.EvalStepIDList.Split(new char[] { ',' }).ToList();
                if (steplist != null && steplist.Count > 0)
                {
                    var evalIBLL = ContractMrg.CreateProxy<IEvalBidBLL>();
                    foreach (var step in steplist)
                    {
                        var res = evalIBLL.GetEvalStepVM(step.ToGuid());
                        if (res != null)
                        {
                            steplist2.Add(res.StepName);
                        }
                    }
                    tqed.ReviewItem = string.Join(" -> ", steplist2);
                }
                else
                {
                    tqed.ReviewItem = "--";
                }
                dto.ToolExpertDtoList.Add(tqed);
            }
            foreach (var item in lstSupervision)
            {
                ToolQualExpertDto tqed = new ToolQualExpertDto();
                tqed.ExpertCompanyName = item.Company;
                tqed.ExpertMobilePhone = item.Phone;
                tqed.ExpertName = item.Name;
                tqed.IsSupervisor = 1;
                tqed.Technical = item.Title;
                // Maps the numeric role to a Chinese label: null or 0 supervisor, 1 legal support,
                // 2 committee chair, 3 committee member, 4 assistant evaluator. Any other value
                // gives "".
                tqed.BIDDER_CODE_TYPE = item.Role == null || item.Role == 0 ? "监督人员" : item.Role == 1 ? "法律保障人员" : item.Role == 2 ? "评审委员会主任" : item.Role == 3 ? "评审委员会委员" : item.Role == 4 ? "协评人员" : "";
                dto.ToolDutyDtoList.Add(tqed);
            }
            var xml = XMLHelp.SaveToXMLString(typeof(ToolExpertEvalServiceDto), dto);
            // Passes 120 as the timeout argument, because the panel upload can be large.
            var xmlCallback = ExcuteXml("AddExpertEvalList", xml, "", 120);
            var modcallback = XMLHelp.LoadFromXmlStr<ToolExpertEvalDto>(xmlCallback);
            // An unreadable reply sets a generic message. A non-"Y" tag copies the platform's
            // operException into ErrorMessage.
            if (modcallback == null)
            {
                ErrorMessage = "专家信息上传异常!";
                return false;
            }
            else if (modcallback.operTag != "Y")
            {
                ErrorMessage = modcallback.operException;
                return false;
            }
            return true;
        }

        /// <summary>
        /// 解密状态上传
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public static bool UpdateDecryptionState(List<BidRegistRecordDto> dto)
        {
            // Sends the whole list of registration records as one XML document. The reply is
            // judged by operTag like the other uploads, and failures set ErrorMessage.
            var xml = XMLHelp.SaveToXMLString(typeof(List<BidRegistRecordDto>), dto);
            var xmlCallback = ExcuteXml("UpdateDecryptionState", xml, "", 20);
            var modcallback = XMLHelp.LoadFromXmlStr<ToolReviewDto>(xmlCallback);
            if (modcallback == null)
            {
                ErrorMessage = "专家信息上传异常!";
                return false;
            }
            else if (modcallback.operTag != "Y")
            {
                ErrorMessage = modcallback.operException;
                return false;
            }
            return true;
        }

        /// <summary>
        /// 向报送系统上传专家信息
        /// </summary>
        /// <param name="bidVM"></param>
        /// <param name="pvm"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        public static bool SendExpertToXieTong(BidSectionVM bidVM, ProjectVM pvm)
        {
            // Sends the expert panel to the system behind the "协同接口地址" setting. Unlike SendExpert,
            // it sends bank details and uses "0" rather than "2" for a section without
            // prequalification. Any exception returns false.
            try
            {
                if (bidVM == null) return false;
                List<ExperterVM> experters = ContractMrg.CreateProxy<IUserManageBLL>().GetListBySectionID(bidVM.BidSectionID);
                List<SupervisionVM> lstSupervision = ContractMrg.CreateProxy<IUserManageBLL>().GeSupervisiontList(bidVM.BidSectionID);
                ToolExpertXieTongServiceDto dto = new ToolExpertXieTongServiceDto();
                dto.ToolExpertDtoList = new List<ToolQualExpertDto>();
                dto.ToolDutyDtoList = new List<ToolQualExpertDto>();
                dto.BidSectionId = bidVM.SectionSourceID;
                dto.CommitteeName = bidVM.BidSectionName + "评标小组";
                dto.IsPreQualPart = bidVM.AuditType == 1 ? "1" : "0";
                dto.TendProjectId = pvm.ProjectID;
                dto.TendProjectName = pvm.ProjectName;
                // OpenTime is formatted as "yyyy-MM-dd HH:mm:ss" when the section has an opening
                // time, and is empty otherwise.
                dto.OpenTime = bidVM.OpenDate.HasValue ? bidVM.OpenDate.Value.ToString("yyyy-MM-dd HH:mm:ss") : "";
                dto.BidSectionNumber = bidVM.BidSectionNum;
                dto.TendProjectNo = pvm.ProjectNumber;
                foreach (var item in experters)
                {
                    ToolQualExpertDto tqed = new ToolQualExpertDto();
                    tqed.ExpertCompanyName = item.Company;
                    tqed.ExpertMobilePhone = item.Phone;
                    tqed.ExpertName = item.Name;
                    tqed.IsSupervisor = 0;
                    tqed.Technical = item.Title;
                    tqed.MemberType = item.IsLeader.ToString();
                    tqed.BankName = item.BankName;
                    tqed.BankCity = item.BankCity;
                    tqed.BankPro = item.BankPro;
                    tqed.BankCard = item.BankCard;
                    tqed.IDCard = item.IDCardNum;
                    dto.ToolExpertDtoList.Add(tqed);
                }
                foreach (var item in lstSupervision)
                {
                    ToolQualExpertDto tqed = new ToolQualExpertDto();
                    tqed.ExpertCompanyName = item.Company;
                    tqed.ExpertMobilePhone = item.Phone;
                    tqed.ExpertName = item.Name;
                    tqed.IsSupervisor = 1;
                    tqed.Technical = item.Title;
                    // Supervisors are sent with empty bank fields, while experts carry their
                    // stored bank data.
                    tqed.BankName = "";
                    tqed.BankCard = "";
                    tqed.BankCity = "";
                    tqed.BankPro = "";
                    tqed.IDCard = item.IDCardNum;
                    dto.ToolDutyDtoList.Add(tqed);
                }
                var xml = XMLHelp.SaveToXMLString(typeof(ToolExpertXieTongServiceDto), dto);
                //写回协同
                ISystemConfigBLL iSystemConfigBLL = ContractMrg.CreateProxy<ISystemConfigBLL>();
                // The base address comes from system configuration. Without that entry the method
                // returns false before sending anything.
                var temp = iSystemConfigBLL.GetVMByName("协同接口地址");
                if (temp == null)
                    return false;
                string url = temp.Parameter + "/getPbZj.asp";
                // Reshapes the serializer's output: the XML declaration becomes an opening <xml>
                // tag, the root's namespace attributes are removed, and a closing </xml> is
                // appended. This works only if the output matches these literal strings exactly;
                // otherwise the text is left as it was.
                xml = xml.Replace(@"<?xml version=""1.0""?>", @"<xml>");
                xml = xml.Replace(@"<ToolExpertXieTongServiceDto xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"">", "<ToolExpertXieTongServiceDto>");
                xml += "</xml>";
                // The XML is sent as a form field named "xml".
                var xmlInfo = HttpClientHelper.HttpPost(url, "xml=" + xml);
                // Only a reply that is exactly "Y" counts as success.
                if (string.IsNullOrEmpty(xmlInfo) || xmlInfo != "Y")
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// 向报送系统上传专家信息
        /// </summary>
        /// <param name="bidVM"></param>
        /// <param name="pvm"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        public static bool SendExpertInfoToXieTong(ExperterVM item)
        {
            try
            {
                // Sends one expert's identity and bank data to the same system. The root element
                // and the IsSupervisor 0 element are stripped, so the fields sit directly under
                // <xml>.
                if (item == null) return false;
                ToolQualExpertDto tqed = new ToolQualExpertDto();
                tqed.ExpertName = item.Name;
                tqed.ExpertMobilePhone = item.Phone;
                tqed.IDCard = item.IDCardNum;
                tqed.BankName = item.BankName;
                tqed.BankCard = item.BankCard;
                tqed.BankCity = item.BankCity;
                tqed.BankPro = item.BankPro;
                var xml = XMLHelp.SaveToXMLString(typeof(ToolQualExpertDto), tqed);
                //写回协同
                ISystemConfigBLL iSystemConfigBLL = ContractMrg.CreateProxy<ISystemConfigBLL>();
                var temp = iSystemConfigBLL.GetVMByName("协同接口地址");
                if (temp == null)
                    return false;
                string url = temp.Parameter + "/getPbZjInfo.asp";
                xml = xml.Replace(@"<?xml version=""1.0""?>", @"<xml>");
                xml = xml.Replace(@"<ToolQualExpertDto xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"">", "");
                xml = xml.Replace("</ToolQualExpertDto>", "");
                xml = xml.Replace("<IsSupervisor>0</IsSupervisor>", "");
                // Removes any "</xml>" already in the text before appending one, so the body ends
                // with exactly one closing tag.
                xml = xml.Replace("</xml>", "");
                xml += "</xml>";
                var xmlInfo = HttpClientHelper.HttpPost(url, "xml=" + xml);
                // The reply is parsed as an XTResult and must have body.operTag "Y". An unreadable
                // reply gives false.
                XTResult model = XMLHelp.LoadFromXmlStr<XTResult>(xmlInfo);
                if (model == null || model.body.operTag != "Y")
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// 开标一览表上传
        /// </summary>
        /// <param name="bidVM"></param>
        /// <returns></returns>
        public static bool SendOpenList(BidSectionVM bidVM)
        {
            // Uploads the bid-opening sheet. It loads the section's bidders, the recorded value of
            // each field, and the field definitions, and reads them all by the local section ID.
            if (bidVM == null) return false;
            var lstBidder = ContractMrg.CreateProxy<IRecordBLL>().GetBidderBySectionId(bidVM.BidSectionID);
            var lstResult = ContractMrg.CreateProxy<IProjectMangeBLL>().GetOpenResultListExport(bidVM.BidSectionID);
            var lstFiled = ContractMrg.CreateProxy<IProjectMangeBLL>().GetOpenListExportList(bidVM.BidSectionID);
            ToolOpenBidServiceDto dto = new ToolOpenBidServiceDto();
            dto.BidSectionId = bidVM.SectionSourceID;
            dto.CurrencyUnit = bidVM.Unit;
            dto.ControlPrice = bidVM.ControlPrice.ToString();
            // A null AuditType is sent as "1"; otherwise its number is sent as text.
            dto.IsPreQualPart = !bidVM.AuditType.HasValue ? "1" : bidVM.AuditType.ToString();
            foreach (var record in lstBidder)
            {
                // Only bidders that signed in (IsSign 1) go on the sheet.
                if (record.IsSign != 1) continue;
                ToolBidderServiceDto item = new ToolBidderServiceDto();
                item.BidderId = record.BidderID;
                item.BidderName = record.BidderName;
                item.TotalPrice = record.BidderAmount.ToString();
                // Each bidder gets its own copy of the whole field list, so every bidder reports
                // every field in SortNumber order. Convert.ToInt32 throws when a SortNumber can't
                // be converted.
                var lstDtoResult = lstFiled.Select(a => new ToolBidderResultServiceDto
                {
                    Code = a.FieldID,
                    Name = a.FieldName,
                    Value = "",
                    SortNumber = Convert.ToInt32(a.SortNumber)
                }).ToList();
                foreach (var filed in lstDtoResult)
                {
                    // A field value is found by field and bidder. When no value exists the field
                    // is sent as "". For example, with fields F1 and F2 and only F1 recorded as
                    // "100", the bidder sends F1 "100" and F2 "".
                    string temp = lstResult.Where(a => a.FieldID == filed.Code && a.BidderID == record.BidderID).Select(a => a.Value).FirstOrDefault();
                    filed.Value = temp == null ? "" : temp;
                }
                item.lstFieldResult.AddRange(lstDtoResult);
                dto.LstBidder.Add(item);
            }
            //处置系统单位
                   
            if (bidVM.IsHFSZProject == 1)
            {
                IBidSectionBLL proxyBidSction = ContractMrg.CreateProxy<IBidSectionBLL>();
                BidSectionVM vmBid = proxyBidSction.GetVM(bidVM.BidSectionID.ToGuid());
                // The summary is sorted by SortNumber and then by FieldID, and keeps only the
                // bidder name, field name and value.
                var data = lstResult.OrderBy(s => s.SortNumber).ThenBy(s => s.FieldID).Select(s => new { BidderName = s.BidderName, FieldName = s.FieldName, Value = s.Value });
                var OpenBidContent = JsonConvert.SerializeObject(data);
                dto.NoticeName = vmBid.NOTICE_NAME;
                dto.Inspector = vmBid.Inspector;
                dto.OwnerRep = vmBid.YeZhuRep;
                dto.Ssinger = vmBid.ChangBiaoRen;
                dto.Marker = vmBid.JiBiaoRen;
                // The English property names in the JSON are changed to Chinese labels by
                // replacing text in the serialized string.
                OpenBidContent = OpenBidContent.Replace("BidderName", "投标人名称").Replace("FieldName", "开标字段").Replace("Value", "值");
                dto.OpenBidContent = OpenBidContent;
            }

            var xml = XMLHelp.SaveToXMLString(typeof(ToolOpenBidServiceDto), dto);
            var xmlCallback = ExcuteXml("AddOpenDetails", xml, "", 120);
            var modcallback = XMLHelp.LoadFromXmlStr<ToolOpenBidDto>(xmlCallback);
            if (modcallback == null)
            {
                ErrorMessage = "开标一览表上传异常!";
                return false;
            }
            else if (modcallback.operTag != "Y")
            {
                // This method copies operDesc, not operException, into ErrorMessage.
                ErrorMessage = modcallback.operDesc;
                return false;
            }
            return true;
        }

        /// <summary>
        /// 上传签章文件
        /// </summary>
        /// <param name="lstRecord"></param>
        /// <param name="bidsectionID"></param>
        /// <param name="user"></param>
        /// <returns></returns>
        public static bool SendSignatureFile(List<SignatureRecordVM> lstRecord, string bidsectionID, UserInfoVM user)
        {
            // An empty list returns true without contacting the platform. A null list throws.
            if (lstRecord.Count == 0) return true;
            OpenBidAttDto dto = new OpenBidAttDto();
            // The section ID, user ID and every UploadFileID must be valid Guid text. Guid.Parse
            // throws FormatException otherwise.
            dto.BidSectionId = Guid.Parse(bidsectionID);
            dto.Creator = Guid.Parse(user.UserId);
            dto.CreateName = user.UserName;
            foreach (var item in lstRecord)
            {
                dto.EvalAttRelaIdList.Add(new EvalAttAttDto { AttID = Guid.Parse(item.UploadFileID), Name = item.FileName });
            }
            var xml = XMLHelp.SaveToXMLString(typeof(OpenBidAttDto), dto);
            var xmlCallback = ExcuteXml("AddOpenBidAttach", xml, "", 20);
            var modcallback = XMLHelp.LoadFromXmlStr<ToolOpenBidDto>(xmlCallback);
            if (modcallback == null)
            {
                ErrorMessage = "签章文件上传异常!";
                return false;
            }
            else if (modcallback.operTag != "Y")
            {
                ErrorMessage = modcallback.operException;
                return false;
            }
            return true;
        }

        /// <summary>
        /// 评审结果上传
        /// </summary>
        /// <param name="bidVM"></param>
        /// <returns></returns>
        public static bool SendEvalResultForBidEval(BidSectionVM bidVM)
        {
            // Uploads evaluation results for the bid-evaluation flow. It registers attachments,
            // builds the bidder list, refines ranks from the result table, attaches per-step and
            // per-expert detail, and sends everything to "AddReviewDetails". In this method
            // IsRecommend is only ever set to "0".
            if (bidVM == null) return false;
            var stepModel = new StepDto() { sectionid = bidVM.BidSectionID };
            // Loads per-expert step scores, the section's bidders, and extra evaluation data; all
            // three are keyed by the local section ID.
            List<StepResultVM> stepResultLst = ContractMrg.CreateProxy<IStepBLL>().GetStepResultListByBidID(stepModel);
            var lstBidder = ContractMrg.CreateProxy<IRecordBLL>().GetBidderBySectionId(bidVM.BidSectionID);
            var lstBidderEvalDataNORRINIX = ContractMrg.CreateProxy<IRecordBLL>().GetBidderEvalDataByNORRINIX(bidVM.BidSectionID);

            //上传附件信息至平台
            if ((GlobalInI.ToolTest == "1") || bidVM.IsHFSZProject == 1)
            {
                List<TendFileAttachmentDto> LstReserveItem = new List<TendFileAttachmentDto>();
                foreach (var item in lstBidderEvalDataNORRINIX)
                {
                    if (string.IsNullOrEmpty(item.GCLQD_AttRelaId)) continue;
                    TendFileAttachmentDto dto = new TendFileAttachmentDto
                     {
                         BaseAttachmentId = Guid.NewGuid(),
                         AttFileName = item.AttPath,
                         AttViewName = item.AttViewName,
                         AttPath = item.AttPath,
                         TendProjectId = bidVM.ProjectSourceID.ToGuid(),
                         CreatTime = System.DateTime.Now,
                         AttRelaId = item.GCLQD_AttRelaId.ToGuid(),
                         FileSource = "1",
                         BidSectionId = bidVM.SectionSourceID.ToGuid()
                     };
                    LstReserveItem.Add(dto);
                }
                TenderSynchronousHelper.BatchInsertTenderFile(LstReserveItem);
            }

            // The per-step results of all bidders; they are grouped by bidder further down.
            var lstBidResult = ContractMrg.CreateProxy<IEvalBidBLL>().GetBidResultListBySectionid(bidVM.BidSectionID);
            ToolReviewServiceDto dto2 = new ToolReviewServiceDto();
            dto2.BidSectionId = bidVM.SectionSourceID;
            dto2.IsPreQualPart = bidVM.AuditType == 1 ? "1" : "0";
            dto2.PayTypeName = bidVM.Unit;
            // Starting list: signed-in bidders, with Ranking 0 sent as an empty rank. For example,
            // Ranking 3 becomes "3" and Ranking 0 becomes "".
            var uploadBidders = lstBidder.Where(a => a.IsSign == 1).Select(a => new ToolBidderServiceDto
            {
                BidderId = a.BidderID,
                BidderName = a.BidderName,
                CommentPrice = a.BidderAmount.ToString(),
                IsRecommend = "0",
                CandidateRanking = a.Ranking == 0 ? "" : a.Ranking.ToString(),
                ScoreResult = a.Score.ToString(),
                AgainAmount = a.AgainAmount,
                AgainRanking = a.AgainRanking,
                AgainScore = a.AgainScore,
                AgainTotalScore = a.AgainTotalScore
            }).ToList();
            // Any non-empty failure reason marks the whole section as failed.
            if (!string.IsNullOrEmpty(bidVM.FailReason))
            {
                dto2.IsLost = "1";
            }
            dto2.LstBidder = uploadBidders;
            var evalBidBLL = ContractMrg.CreateProxy<IEvalBidBLL>();
            // Without an evaluation method the starting list is uploaded as it is, with no
            // table-based ranking.
            var evalMethod = evalBidBLL.GetEvalMethod(new EvalBidDto() { sectionid = bidVM.BidSectionID });
            if (evalMethod != null)
            {
                // ResultSetType 2 means the tool confirms the candidates. The list is rebuilt from
                // CandidateRanking instead of Ranking and sorted by its numeric value.
                if (evalMethod.ResultSetType == (int)ResultSetType.Recommend)
                {
                    dto2.IsToolConfirm = "1";
                    uploadBidders = lstBidder.Where(a => a.IsSign == 1).Select(a => new ToolBidderServiceDto
                    {
                        BidderId = a.BidderID,
                        BidderName = a.BidderName,
                        CommentPrice = a.BidderAmount.ToString(),
                        IsRecommend = "0",
                        CandidateRanking = a.CandidateRanking == 0 ? "" : a.CandidateRanking.ToString(),
                        ScoreResult = a.Score.ToString(),
                        AgainAmount = a.AgainAmount,
                        AgainRanking = a.AgainRanking,
                        AgainScore = a.AgainScore,
                        AgainTotalScore = a.AgainTotalScore
                    }).ToList();
                    uploadBidders = uploadBidders.OrderBy(s => s.CandidateRanking.ToInt32()).ToList();
                    dto2.LstBidder = uploadBidders;
                }
                else
                {
                    // In the other mode the list is rebuilt from Ranking and handed to dto2 before
                    // reordering. The reordered copy at the next step holds the same objects, so
                    // later edits through either list reach the upload.
                    uploadBidders = lstBidder.Where(a => a.IsSign == 1).Select(a => new ToolBidderServiceDto
                    {
                        BidderId = a.BidderID,
                        BidderName = a.BidderName,
                        CommentPrice = a.BidderAmount.ToString(),
                        IsRecommend = "0",
                        CandidateRanking = a.Ranking == 0 ? "" : a.Ranking.ToString(),
                        ScoreResult = a.Score.ToString(),
                        AgainAmount = a.AgainAmount,
                        AgainRanking = a.AgainRanking,
                        AgainScore = a.AgainScore,
                        AgainTotalScore = a.AgainTotalScore
                    }).ToList();
                    dto2.LstBidder = uploadBidders;
                    uploadBidders = uploadBidders.OrderBy(s => s.ResultSeq.ToInt32()).ToList();
                    dto2.IsToolConfirm = "0";
                }

                // Copies the discard flag, attachment ID and final score from the extra evaluation
                // data when a matching bidder exists.
                if (GlobalInI.ToolTest == "1" || bidVM.IsHFSZProject == 1)
                {
                    foreach (var item in uploadBidders)
                    {
                        var evalResultDataNORRINIX = lstBidderEvalDataNORRINIX.Where(s => s.BidderId == item.BidderId).FirstOrDefault();
                        if (evalResultDataNORRINIX != null)
                        {
                            item.IsFeiBiao = evalResultDataNORRINIX.IsFeiBiao;
                            item.GCLQD_AttRelaId = evalResultDataNORRINIX.GCLQD_AttRelaId;
                            item.SWB_Final_Score = evalResultDataNORRINIX.SWB_Final_Score;
                        }
                    }
                }

                // Gets the summary table for the method type. RefreshDataTable may recompute its
                // totals and ranks before it is read.
                var evalBidDto = new EvalBidDto() { sectionid = bidVM.BidSectionID, methodType = (EvalMethodType)evalMethod.MethodType };
                var dtResult = evalBidBLL.GetBidResult(evalBidDto);
                RefreshDataTable(evalMethod, ref dtResult);

                if (dtResult != null)
                {
                    // The table is used only when it has both a rank column and a bidder column.
                    if (dtResult.Columns.Contains("排名") && dtResult.Columns.Contains("投标人"))
                    {
                        // The bidder name becomes the primary key so rows can be found by name.
                        // Duplicate names in the table make this assignment throw.
                        dtResult.PrimaryKey = new DataColumn[] { dtResult.Columns["投标人"] };
                        foreach (var row in uploadBidders)
                        {
                            var rowFind = dtResult.Rows.Find(row.BidderName);
                            if (rowFind != null)
                            {
                                // The table's rank replaces both ResultSeq and CandidateRanking.
                                // The total score replaces ScoreResult when that column exists.
                                row.ResultSeq = rowFind["排名"].ToString();
                                row.CandidateRanking = row.ResultSeq;
                                
                                if (dtResult.Columns.Contains("总得分"))
                                {
                                    row.ScoreResult = rowFind["总得分"].ToString();
                                }
                            }
                            else
                            {
                                // A bidder missing from the table is blanked out and not
                                // recommended.
                                row.ResultSeq = "";
                                row.CandidateRanking = "";
                                row.IsRecommend = "0";
                                row.CommentPrice = "";
                                row.ScoreResult = "";
                            }
                        }
                    }
                }
            }

            // Attaches each bidder's step results. For scoring steps (StepType 2) it also adds
            // every expert's score for that bidder and step.
            foreach (var bidder in uploadBidders)
            {
                var resultLst = lstBidResult.Where(n => n.BidderID == bidder.BidderId);
                if (resultLst == null) continue;
                var TBresultLst = new List<ToolEvalStep>();
                foreach (var item in resultLst)
                {
                    ToolEvalStep toolStep = CreateToolEvalStep(item, bidVM);
                    if (stepResultLst != null && stepResultLst.Count > 0)
                    {
                        if (item.StepType.Value == (int)StepType.Technology)
                        {
                            var expertScore = stepResultLst
                                .Where(a => a.Bidder == item.BidderID && a.StepID == item.StepID)
                                .Select(a =>
                                {
                                    // An expert's entry shows the pass text for a pass/fail step
                                    // (StepType 1) and the summed score otherwise. A null ID card
                                    // becomes "" and others are trimmed.
                                    var es = new ToolEvalStepExpert { ExpertId = a.Experter, ExpertName = a.ExpertName, Score = a.StepType == (int)StepType.EvalConform ? a.IsPassText : a.SumScore.ToString() };
                                    es.IDCard = a.IDCard == null ? "" : a.IDCard.Trim();
                                    return es;
                                }).ToList();

                            toolStep.LstExpert.AddRange(expertScore);
                        }
                    }
                    TBresultLst.Add(toolStep);
                }
                bidder.LstResult = TBresultLst;
            }

            // For tool-confirmed results, discarded bidders lose their recommendation, recommended
            // bidders are renumbered from 1, and the rest lose their rank. Here no bidder is
            // recommended, so every CandidateRanking is blanked and only the re-bid step below can
            // set one again.
            if (evalMethod != null && evalMethod.ResultSetType == (int)ResultSetType.Recommend)
            {
                var discardedBidders = dto2.LstBidder.Where(s => s.IsFeiBiao == 1).ToList();
                foreach (var item in discardedBidders)
                {
                    item.IsRecommend = "0";
                }

                var recommendedBidders = dto2.LstBidder.Where(s => s.IsRecommend == "1").ToList();
                // The sort compares CandidateRanking as text, so "1", "10", "2" stay in that order
                // and are renumbered 1, 2, 3.
                recommendedBidders = recommendedBidders.OrderBy(s => s.CandidateRanking).ToList();
                for (var i = 0; i < recommendedBidders.Count; i++)
                {
                    var item = recommendedBidders[i];
                    item.CandidateRanking = (i + 1).ToString();
                }
                var unrecommendedBidders = dto2.LstBidder.Where(s => s.IsRecommend != "1").ToList();
                foreach (var item in unrecommendedBidders)
                {
                    item.CandidateRanking = "";
                }
            }

            // A positive re-bid ranking overrides the rank and ResultSeq, and also the price and
            // score when those re-bid values exist. For example, AgainRanking 2 and AgainAmount
            // 950000 give rank "2" and price "950000".
            uploadBidders.ForEach(c => {
                if (c.AgainRanking.HasValue && c.AgainRanking.Value > 0)
                {
                    c.CandidateRanking = c.AgainRanking.Value.ToString();
                    c.ResultSeq = c.CandidateRanking;
                    if (c.AgainAmount.HasValue) c.CommentPrice = c.AgainAmount.Value.ToString();
                    if (c.AgainTotalScore.HasValue) c.ScoreResult = c.AgainTotalScore.Value.ToString();
                }
            });

            var xml = XMLHelp.SaveToXMLString(typeof(ToolReviewServiceDto), dto2);
            var xmlCallback = ExcuteXml("AddReviewDetails", xml, "", 120);
            var modcallback = XMLHelp.LoadFromXmlStr<ToolReviewDto>(xmlCallback);
            if (modcallback == null)
            {
                ErrorMessage = "评审结果上传异常!";
                return false;
            }
            else if (modcallback.operTag != "Y")
            {
                // On rejection, operDesc goes to ErrorMessage, and operException is logged with
                // the local section ID in front.
                ErrorMessage = modcallback.operDesc;
                LogHelper.WriteMessage(bidVM.BidSectionID + modcallback.operException);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Same flow as SendEvalResultForBidEval, except that bidders are marked as recommended:
        /// initially those with Ranking up to 3, so Ranking 0 to 3 gives "1" and 4 or more gives
        /// "0". The table can also supply the recommendation.
        /// </summary>
        public static bool SendEvalResult(BidSectionVM bidVM)
        {
            if (bidVM == null) return false;
            var stepModel = new StepDto() { sectionid = bidVM.BidSectionID };
            List<StepResultVM> stepResultLst = ContractMrg.CreateProxy<IStepBLL>().GetStepResultListByBidID(stepModel);
            var lstBidder = ContractMrg.CreateProxy<IRecordBLL>().GetBidderBySectionId(bidVM.BidSectionID);
            var lstBidderEvalDataNORRINIX = ContractMrg.CreateProxy<IRecordBLL>().GetBidderEvalDataByNORRINIX(bidVM.BidSectionID);
            if ((GlobalInI.ToolTest == "1") || bidVM.IsHFSZProject == 1)
            {
                List<TendFileAttachmentDto> LstReserveItem = new List<TendFileAttachmentDto>();
                foreach (var item in lstBidderEvalDataNORRINIX)
                {
                    if (string.IsNullOrEmpty(item.GCLQD_AttRelaId)) continue;
                    TendFileAttachmentDto dto = new TendFileAttachmentDto
                    {
                        BaseAttachmentId = Guid.NewGuid(),
                        AttFileName = item.AttPath,
                        AttViewName = item.AttViewName,
                        AttPath = item.AttPath,
                        TendProjectId = bidVM.ProjectSourceID.ToGuid(),
                        CreatTime = System.DateTime.Now,
                        AttRelaId = item.GCLQD_AttRelaId.ToGuid(),
                        FileSource = "1",
                        BidSectionId = bidVM.SectionSourceID.ToGuid()
                    };
                    LstReserveItem.Add(dto);
                    
                }
                TenderSynchronousHelper.BatchInsertTenderFile(LstReserveItem);
            }

            var lstBidResult = ContractMrg.CreateProxy<IEvalBidBLL>().GetBidResultListBySectionid(bidVM.BidSectionID);
            ToolReviewServiceDto dto2 = new ToolReviewServiceDto();
            dto2.BidSectionId = bidVM.SectionSourceID;
            dto2.IsPreQualPart = bidVM.AuditType == 1 ? "1" : "0";
            dto2.PayTypeName = bidVM.Unit;
            // Initial recommendation uses only Ranking. For example, Ranking 2 gives "1" and
            // Ranking 5 gives "0".
            var uploadBidders = lstBidder.Where(a => a.IsSign == 1).Select(a => new ToolBidderServiceDto
            {
                BidderId = a.BidderID,
                BidderName = a.BidderName,
                CommentPrice = a.BidderAmount.ToString(),
                IsRecommend = a.Ranking > 3 ? "0" : "1",
                CandidateRanking = a.Ranking == 0 ? "" : a.Ranking.ToString(),
                ScoreResult = a.Score.ToString(),
                AgainAmount = a.AgainAmount,
                AgainRanking = a.AgainRanking,
                AgainScore = a.AgainScore,
                AgainTotalScore = a.AgainTotalScore
            }).ToList();
            if (!string.IsNullOrEmpty(bidVM.FailReason))
            {
                dto2.IsLost = "1";
            }
            dto2.LstBidder = uploadBidders;
            var evalBidBLL = ContractMrg.CreateProxy<IEvalBidBLL>();
            var evalMethod = evalBidBLL.GetEvalMethod(new EvalBidDto() { sectionid = bidVM.BidSectionID });
            if (evalMethod != null)
            {
                if (evalMethod.ResultSetType == (int)ResultSetType.Recommend)
                {
                    dto2.IsToolConfirm = "1";
                    // In tool-confirmed mode a bidder is recommended only when it is both a winner
                    // and passed (IsWinner 1 and IsPass 1).
                    uploadBidders = lstBidder.Where(a => a.IsSign == 1).Select(a => new ToolBidderServiceDto
                    {
                        BidderId = a.BidderID,
                        BidderName = a.BidderName,
                        CommentPrice = a.BidderAmount.ToString(),
                        IsRecommend = a.IsWinner == 1 && a.IsPass == 1 ? "1" : "0",
                        CandidateRanking = a.CandidateRanking == 0 ? "" : a.CandidateRanking.ToString(),
                        ScoreResult = a.Score.ToString(),
                        AgainAmount = a.AgainAmount,
                        AgainRanking = a.AgainRanking,
                        AgainScore = a.AgainScore,
                        AgainTotalScore = a.AgainTotalScore
                    }).ToList();
                    uploadBidders = uploadBidders.OrderBy(s => s.CandidateRanking.ToInt32()).ToList();
                    dto2.LstBidder = uploadBidders;
                }
                else
                {
                    // In the other mode, a rank above 3 or a failed check (IsPass 0) removes the
                    // recommendation.
                    uploadBidders = lstBidder.Where(a => a.IsSign == 1).Select(a => new ToolBidderServiceDto
                    {
                        BidderId = a.BidderID,
                        BidderName = a.BidderName,
                        CommentPrice = a.BidderAmount.ToString(),
                        IsRecommend = a.Ranking > 3 || a.IsPass == 0 ? "0" : "1",
                        CandidateRanking = a.Ranking == 0 ? "" : a.Ranking.ToString(),
                        ScoreResult = a.Score.ToString(),
                        AgainAmount = a.AgainAmount,
                        AgainRanking = a.AgainRanking,
                        AgainScore = a.AgainScore,
                        AgainTotalScore = a.AgainTotalScore
                    }).ToList();
                    dto2.LstBidder = uploadBidders;
                    uploadBidders = uploadBidders.OrderBy(s => s.ResultSeq.ToInt32()).ToList();
                    dto2.IsToolConfirm = "0";
                }

                if (GlobalInI.ToolTest == "1" || bidVM.IsHFSZProject == 1)
                {
                    foreach (var item in uploadBidders)
                    {
                        var evalResultDataNORRINIX = lstBidderEvalDataNORRINIX.Where(s => s.BidderId == item.BidderId).FirstOrDefault();
                        if (evalResultDataNORRINIX != null)
                        {
                            item.IsFeiBiao = evalResultDataNORRINIX.IsFeiBiao;
                            item.GCLQD_AttRelaId = evalResultDataNORRINIX.GCLQD_AttRelaId;
                            item.SWB_Final_Score = evalResultDataNORRINIX.SWB_Final_Score;
                        }
                    }
                }

                var evalBidDto = new EvalBidDto() { sectionid = bidVM.BidSectionID, methodType = (EvalMethodType)evalMethod.MethodType };
                var dtResult = evalBidBLL.GetBidResult(evalBidDto);
                RefreshDataTable(evalMethod, ref dtResult);

                if (dtResult != null)
                {
                    if (dtResult.Columns.Contains("排名") && dtResult.Columns.Contains("投标人"))
                    {
                        dtResult.PrimaryKey = new DataColumn[] { dtResult.Columns["投标人"] };
                        foreach (var row in uploadBidders)
                        {
                            var rowFind = dtResult.Rows.Find(row.BidderName);
                            if (rowFind != null)
                            {
                                row.ResultSeq = rowFind["排名"].ToString();
                                row.CandidateRanking = row.ResultSeq;
                                if (dtResult.Columns.Contains("总得分"))
                                {
                                    row.ScoreResult = rowFind["总得分"].ToString();
                                }
                                // In tool-confirmed mode, a table row that has the recommendation
                                // column supplies IsRecommend directly. The renumbering below then
                                // depends on these values.
                                if (evalMethod.ResultSetType == (int)ResultSetType.Recommend)
                                {
                                    if (rowFind.ContainsColumn("是否推荐候选人"))
                                    {
                                        row.IsRecommend = rowFind["是否推荐候选人"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                row.ResultSeq = "";
                                row.CandidateRanking = "";
                                row.IsRecommend = "0";
                                row.CommentPrice = "";
                                row.ScoreResult = "";
                            }
                        }
                    }
                }
            }

            foreach (var bidder in uploadBidders)
            {
                var resultLst = lstBidResult.Where(n => n.BidderID == bidder.BidderId);
                if (resultLst == null) continue;
                var TBresultLst = new List<ToolEvalStep>();
                foreach (var item in resultLst)
                {
                    ToolEvalStep toolStep = CreateToolEvalStep(item, bidVM);
                    if (stepResultLst != null && stepResultLst.Count > 0)
                    {
                        if (item.StepType.Value == (int)StepType.Technology)
                        {
                            var expertScore = stepResultLst
                                .Where(a => a.Bidder == item.BidderID && a.StepID == item.StepID)
                                .Select(a =>
                                {
                                    var es= new ToolEvalStepExpert { ExpertId = a.Experter, ExpertName = a.ExpertName, Score = a.StepType == (int)StepType.EvalConform ? a.IsPassText : a.SumScore.ToString() };
                                    es.IDCard = a.IDCard == null ? "" : a.IDCard.Trim();
                                    return es;
                                }).ToList();

                            toolStep.LstExpert.AddRange(expertScore);
                        }
                    }
                    TBresultLst.Add(toolStep);
                }
                bidder.LstResult = TBresultLst;
            }

            // Discarded bidders lose their recommendation, the remaining recommended bidders are
            // renumbered 1 to n in the numeric order of CandidateRanking, and everyone else gets an
            // empty rank.
            if (evalMethod != null && evalMethod.ResultSetType == (int)ResultSetType.Recommend)
            {
                var discardedBidders = dto2.LstBidder.Where(s => s.IsFeiBiao == 1).ToList();
                foreach (var item in discardedBidders)
                {
                    item.IsRecommend = "0";
                }

                var recommendedBidders = dto2.LstBidder.Where(s => s.IsRecommend == "1").ToList();
                recommendedBidders = recommendedBidders.OrderBy(s => s.CandidateRanking.ToInt32()).ToList();
                for (var i = 0; i < recommendedBidders.Count; i++)
                {
                    var item = recommendedBidders[i];
                    item.CandidateRanking = (i + 1).ToString();
                }
                var unrecommendedBidders = dto2.LstBidder.Where(s => s.IsRecommend != "1").ToList();
                foreach (var item in unrecommendedBidders)
                {
                    item.CandidateRanking = "";
                }
            }

            uploadBidders.ForEach(c =>
            {
                if (c.AgainRanking.HasValue && c.AgainRanking.Value > 0)
                {
                    c.CandidateRanking = c.AgainRanking.Value.ToString();
                    c.ResultSeq = c.CandidateRanking;
                    if (c.AgainAmount.HasValue) c.CommentPrice = c.AgainAmount.Value.ToString();
                    if (c.AgainTotalScore.HasValue) c.ScoreResult = c.AgainTotalScore.Value.ToString();
                }
            });

            // Sends the assembled review with a 120 timeout. Success requires operTag "Y", as in
            // the other uploads.
            var xml = XMLHelp.SaveToXMLString(typeof(ToolReviewServiceDto), dto2);
            var xmlCallback = ExcuteXml("AddReviewDetails", xml, "", 120);
            var modcallback = XMLHelp.LoadFromXmlStr<ToolReviewDto>(xmlCallback);
            if (modcallback == null)
            {
                ErrorMessage = "评审结果上传异常!";
                return false;
            }
            else if (modcallback.operTag != "Y")
            {
                ErrorMessage = modcallback.operDesc;
                LogHelper.WriteMessage(bidVM.BidSectionID + modcallback.operException);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Recomputes totals and ranks when the section's summary settings name any steps. The ref
        /// parameter lets the sorted copy replace the caller's table. When no summary steps are
        /// set, the table is left as it is.
        /// </summary>
        private static void RefreshDataTable(EvalMethodVM vm, ref DataTable _dtSource)
        {
            List<EvalStepVM> steps = ContractMrg.CreateProxy<IEvalBidBLL>().GetEvalStepListByEMID(vm.ID);
            var listEvalStep = new List<BidSummaryConfig>();
            var bidSumConfigBLL = ContractMrg.CreateProxy<IBidSumConfigBLL>();
            listEvalStep = bidSumConfigBLL.GetSummarEvalStep(vm.BidSectionID);
            // Joins the summary settings to the method's steps by StepID to get step names. These
            // names must be column names in the result table.
            List<string> listGeneratedSteps = listEvalStep.Join(steps, a => a.StepID, b => b.StepID, (a, b) => b.StepName).ToList();
            if (listGeneratedSteps.Count > 0 && _dtSource != null)
            {
                // Each row's "总得分" becomes the sum of the named step columns. For example, step
                // columns holding 30 and 52.5 give 82.5.
                foreach (DataRow row in _dtSource.Rows)
                {
                    decimal p = 0;
                    foreach (var item in listGeneratedSteps)
                    {
                        p = p + Convert.ToDecimal(row[item]);
                    }
                    row["总得分"] = p;
                }
                // Sorting the default view and calling ToTable produces a new table in descending
                // total order. The original table is not reordered.
                DataView dataView = _dtSource.DefaultView;
                dataView.Sort = "总得分 desc";
                _dtSource = dataView.ToTable();
                // Ranks follow row position after the sort, so ties get consecutive distinct
                // ranks. For example, totals 92.5, 80 and 80 get ranks 1, 2 and 3.
                var i = 1;
                foreach (DataRow row in _dtSource.Rows)
                {
                    row["排名"] = i++;
                }
            }
        }

        /// <summary>
        /// Maps one step result to the upload shape. The step type and sort number are sent as
        /// text, and the pass text is copied as the result.
        /// </summary>
        private static ToolEvalStep CreateToolEvalStep(EvalBidResultVM item, BidSectionVM bidVM)
        {
            ToolEvalStep toolStep = new ToolEvalStep();
            toolStep.Name = item.StepName;
            toolStep.Type = item.StepType.ToString();
            toolStep.Num = item.StepSortNum.ToString();
            toolStep.Result = item.IsPassText;
            // AuditType 2 gives MenuType 2; any other value, null included, gives 1.
            toolStep.MenuType = bidVM.AuditType == 2 ? 2 : 1;
            
            // FinalScore is set only when the step has a score, so pass/fail steps leave it empty.
            if (item.Score != null) toolStep.FinalScore = item.Score.ToString();
            return toolStep;
        }

        /// <summary>
        /// 评标报告插入
        /// </summary>
        /// <param name="bidID"></param>
        /// <param name="fileID"></param>
        /// <returns></returns>
        public static bool SendFile(string bidID, string fileID, string IsPreQualPart)
        {
            // Registers the evaluation report file for a section, marked as coming from the tool
            // (FileSource "1"). Failures set ErrorMessage from operException.
            ToolReportServiceDto dto = new ToolReportServiceDto();
            dto.BidSectionId = bidID;
            dto.FileId = fileID;
            dto.IsPreQualPart = IsPreQualPart;
            dto.FileSource = "1";
            var xml = XMLHelp.SaveToXMLString(typeof(ToolReportServiceDto), dto);
            var xmlCallback = ExcuteXml("AddEvalReport", xml, "", 120);
            var modcallback = XMLHelp.LoadFromXmlStr<ToolReportDto>(xmlCallback);
            if (modcallback == null)
            {
                ErrorMessage = "评标报告上传异常!";
                return false;
            }
            else if (modcallback.operTag != "Y")
            {
                ErrorMessage = modcallback.operException;
                return false;
            }
            return true;
        }

        /// <summary>
        /// 评标报告附件插入
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public static ToolReportDto InsertReportFile(OpenBidAttDto dto)
        {
            ToolReportDto reviewModel = null;
            // Under the e-trading setting nothing is sent and null is returned.
            if (type == 1)
            {
                reviewModel = null;
            }
            else
            {
                var url = GlobalInI.TenderUrl + "/AddOpenBidAttach/";
                var agencyDomain = GetDomainByAgencyid();
                if (agencyDomain != null && agencyDomain.Contains("servicecommon"))
                {
                    url = url.Replace("/services/", "/servicescommon/");
                }
                // The DTO is sent directly to "AddOpenBidAttach", after the same services-path
                // switch. An empty reply gives null.
                var dataString = HttpClientHelper.GetString(url, dto, 120);
                if(dataString.IsNullOrEmpty()) return null;
                reviewModel = XMLHelp.LoadFromXmlStr<ToolReportDto>(dataString);
            }
            return reviewModel;
        }

        /// <summary>
        /// 获取一级行业列表
        /// </summary>
        /// <param name="baseDict"></param>
        /// <returns></returns>
        public static List<BaseDictionaryDTO> GetIndustryByID(BaseDictionaryDTO baseDict)
        {
            // Loads the industry list below a parent ID. A null argument gives null, and any
            // failure is logged and gives an empty list.
            if (baseDict == null) return null;
            List<BaseDictionaryDTO> dictioary = new List<BaseDictionaryDTO>();
            try
            {
                // The parent ID goes in the query string. For example, ParentID "0" gives
                // IndustryURL + "industrylist?pid=0". The request body is an empty DTO.
                var url = GetIndustryApiUrl(GlobalInI.IndustryURL, "industrylist", baseDict.ParentID);
                var proxy = ContractMrg.GetInstanceWithInterface<ICommonBLL>("BridaLin.ProxyService");
                BaseDictionaryDTO dtoReq = new BaseDictionaryDTO();
                ModelByApiDto dto = new ModelByApiDto();
                dto.Url = url;
                dto.ModelReq = dtoReq;

                // The proxy service returns JSON text, which is deserialized into the dictionary
                // entries.
                var modelListString = (string)proxy.PostModelListByApiNoToken(dto);
                return JsonConvert.DeserializeObject<List<BaseDictionaryDTO>>(modelListString);
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                return dictioary;
            }
        }

        /// <summary>
        /// 获取地区列表
        /// </summary>
        /// <param name="baseDict"></param>
        /// <returns></returns>
        public static List<BaseDictionaryDTO> GetCityByID(BaseDictionaryDTO baseDict)
        {
            // Same as GetIndustryByID, but for regions, using "citylist".
            if (baseDict == null) return null;
            List<BaseDictionaryDTO> dictioary = new List<BaseDictionaryDTO>();
            try
            {
                var url = GetIndustryApiUrl(GlobalInI.IndustryURL, "citylist", baseDict.ParentID);
                var proxy = ContractMrg.GetInstanceWithInterface<ICommonBLL>("BridaLin.ProxyService");
                BaseDictionaryDTO dtoReq = new BaseDictionaryDTO();
                ModelByApiDto dto = new ModelByApiDto();
                dto.Url = url;
                dto.ModelReq = dtoReq;

                var modelListString = (string)proxy.PostModelListByApiNoToken(dto);
                return JsonConvert.DeserializeObject<List<BaseDictionaryDTO>>(modelListString);
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                return dictioary;
            }
        }

        /// <summary>
        /// 获取模板库权限信息
        /// </summary>
        /// <param name="CompanyID">公司ID</param>
        /// <param name="MemberID">用户ID</param>
        /// <returns></returns>
        public static string GetTemplateLibLicense(Guid CompanyID, Guid MemberID)
        {
            // Asks the login service for the template library permissions of a company member. The
            // service's reply is returned as text without further handling.
            var url = GetTemplateLibAuthInfoUrl(GlobalInI.LoginURL, "getroleauthorinfo");
            var prowsy = ContractMrg.GetInstanceWithInterface<ICommonBLL>("BridaLin.ProxyService");
            RoleAuthReqModelDTO dtoReq = new RoleAuthReqModelDTO();
            dtoReq.CompanyID = CompanyID;
            dtoReq.MemberID = MemberID;
            ModelByApiDto dto = new ModelByApiDto();
            dto.Url = url;
            dto.ModelReq = dtoReq;
            return (string)prowsy.GetModelByApiNoToken(dto);
        }

        /// <summary>
        /// 获取投标单位资质信息数据
        /// </summary>
        /// <returns></returns>
        public static BiddingSubInfoModel GetBidderInfoByID(UserInfoVM user)
        {
            // Gets the bidder's qualification data from the scene service by company ID. A null
            // user gives null.
            if (user == null) return null;
            var url = GetSceneApiUrl(GlobalInI.SceneURL, "getbidfortools");
            return HttpClientHelper.Get<BiddingSubInfoModel, string>(url, user.CompanyID);
        }

        /// <summary>
        /// 用SSO登录
        /// </summary>
        /// <param name="username"></param>
        /// <returns></returns>
        public static UnifiedUserDTO GetUserBySSO(UnifiedUserDTO dto)
        {
            // Sends the user DTO to the scene service's login method and returns the user it sends
            // back. A null argument gives null.
            if (dto == null) return null;
            var url = GetSceneApiUrl(GlobalInI.SceneURL, "getforlogin");
            return HttpClientHelper.Get<UnifiedUserDTO, UnifiedUserDTO>(url, dto);
        }

        /// <summary>
        /// 获取公告信息
        /// </summary>
        /// <param name="pageSize">分页大小</param>
        /// <param name="pageIndex">分页索引</param>
        /// <returns></returns>
        public static List<ProjectNotice> GetProjectNoticeList(string UserID, int pageSize, int pageIndex)
        {
            // Gets one page of notices for a user from a fixed notice service. pageIndex is sent
            // as the page number.
            try
            {
                var url = string.Format("http://notice.example:18090/data-mount-rec/item?userId={0}&pageNum={1}&pageSize={2}", UserID, pageIndex, pageSize);
                var jsonString = HttpClientHelper.GetString(url);
                // Replies shorter than five characters count as no data and give null. A null
                // reply throws inside the try, and the method returns an empty list.
                if (jsonString.Length < 5) return null;
                return JsonHelper.ConvertTolist<ProjectNotice>(jsonString);
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                return new List<ProjectNotice>();
            }
        }

        /// <summary>
        /// 根据标段ID获取抽取编号
        /// </summary>
        /// <returns></returns>
        public static string GetExpertExtractID(string BidSectionID)
        {
            // Gets the extraction ID for a section. The ID is sent as JSON text, so "abc" travels
            // as "\"abc\"", and the reply is returned as it is.
            string url = string.Concat(GlobalInI.TenderUrl, "GetQecIdBySection", "?sectionId=");

            var agencyDomain = GetDomainByAgencyid();
            if (agencyDomain != null && agencyDomain.Contains("servicecommon"))
            {
                url = url.Replace("/services/", "/servicescommon/");
            }

            var json = JsonConvert.SerializeObject(BidSectionID);
            var expertExtractId = HttpClientHelper.GetString(url, json, 20);
            return expertExtractId;
        }
        /// <summary>
        /// 根据代理机构标识获取域名
        /// </summary>
        /// <returns></returns>
        public static string GetDomainByAgencyid()
        {
            // Looks up the domain configured for the current agency. gAgencyId is sent as it is,
            // with a 60 timeout. Callers only check whether the result contains "servicecommon".
            string url = string.Concat(GlobalInI.TenderUrl, "GetDomainByAgencyid", "?xml=");

            var json = gAgencyId;
            var AgencyDomain = HttpClientHelper.GetString(url, json, 60);
            return AgencyDomain;
        }

        /// <summary>
        /// 用http上下文（同期）方式调用
        /// </summary>
        /// <param name="url"></param>
        private static string ExcuteXml(string MethodName, string xml, string strUrl = "", int timeOut = 20)
        {
            // Central transport for the XML calls. It logs every call and returns the raw reply,
            // which is empty or null on failure depending on the branch.
            string str = string.Empty;
            string url = string.Empty;
            if (type == 1) //电子化交易接口
            {
                // Double quotes are escaped with backslashes, and the XML is wrapped as the value
                // of a JSON "xml" property. For example, <a b="1"/> becomes {"xml":"<a
                // b=\"1\"/>"}. strUrl and timeOut have no effect in this branch.
                string urlXml = xml.Replace("\"", "\\\"");
                urlXml = "{\"xml\":\"" + urlXml + "\"}";
                url = GlobalInI.GovProcureUrl + MethodName;
                str = HttpPost(urlXml, url);
            }
            else//平台接口
            {
                // The platform URL is the base, then the method name, then "?xml=". A non-empty
                // strUrl replaces GlobalInI.TenderUrl as the base.
                if (strUrl.IsNullOrEmpty())
                {
                    url = GlobalInI.TenderUrl + MethodName + "?xml=";
                }
                else
                {
                    url = strUrl + MethodName + "?xml=";
                }
                str = HttpClientHelper.GetString(url, xml, timeOut);
            }
            // Logging runs in the background, so it does not delay the call or change its result.
            WriteLog(url, xml, str);
            return str;
        }


        /// <summary>
        /// Writes the URL, request and reply to the log store on a thread-pool task. The caller
        /// never waits for it, and an exception inside the task does not reach the caller.
        /// </summary>
        public static void WriteLog(string url, string input, string output)
        {
            Task.Factory.StartNew(() =>
            {
                LogVM log = new LogVM();
                ILogBLL logBLL = ContractMrg.CreateProxy<ILogBLL>();
                ICommonBLL commonBLL = ContractMrg.CreateProxy<ICommonBLL>();
                string ip = commonBLL.GetIpAddr();
                log.Message = url + "\r\n入参:" + input + "\r\n返回值:" + output;
                log.AppName = "平台接口调用";
                log.CreateTime = System.DateTime.Now;
                log.MachineIP = ip;
                log.MachineName = string.Format("System Info:{0}, HostName:{1}", new GetOSystem().OSystemName, System.Environment.MachineName);
                log.ID = Guid.NewGuid().ToString();
                if (logBLL == null)
                {
                    logBLL = ContractMrg.CreateProxy<ILogBLL>();
                }
                logBLL.Insert(log);
            });

        }

        /// <summary>
        /// Http Post方式
        /// </summary>
        /// <param name="json">字符串</param>
        /// <param name="api">接口地址</param>
        /// <returns></returns>
        public static string HttpPost(string json, string apiPath)
        {
            // Sends the body as UTF-8 JSON and reads the whole reply as UTF-8.
            string result = string.Empty;
            try
            {
                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(apiPath);
                request.Method = "POST";
                request.ContentType = "application/json";

                byte[] data = System.Text.Encoding.UTF8.GetBytes(json);
                request.ContentLength = data.Length;
                using (Stream writer = request.GetRequestStream())
                {
                    writer.Write(data, 0, data.Length);
                    writer.Close();
                }
                HttpWebResponse rsp = (HttpWebResponse)request.GetResponse();
                Stream stream = rsp.GetResponseStream();

                using (StreamReader reader = new StreamReader(stream, System.Text.Encoding.UTF8))
                {
                    result = reader.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                // Any exception, including HTTP error statuses raised by GetResponse, gives an
                // empty string. Callers therefore see a failed call the same way as an empty
                // reply.
                return result;
            }
            return result;
        }

        /// <summary>
        /// The new element is created by the parent's owning document. The parent must therefore be
        /// a node inside a document, not the XmlDocument itself, whose OwnerDocument is null.
        /// </summary>
        private static void AppendNode(XmlNode NodeParent, string NodeName, string NodeValue)
        {
            XmlNode node = NodeParent.OwnerDocument.CreateElement(NodeName);
            node.InnerText = NodeValue;
            NodeParent.AppendChild(node);
        }

        /// <summary>
        /// 获取场景的API
        /// </summary>
        /// <param name="url"></param>
        /// <param name="MethodName"></param>
        /// <returns></returns>
        public static string GetSceneApiUrl(string url, string MethodName)
        {
            // The url argument is not used. The result is always SceneURL + method + "/", for
            // example SceneURL + "getbidfortools/".
            return GlobalInI.SceneURL + MethodName + "/";
        }
        /// <summary>
        /// 获取行业的API
        /// </summary>
        /// <param name="url"></param>
        /// <param name="MethodName"></param>
        /// <returns></returns>
        public static string GetIndustryApiUrl(string url, string MethodName, string PId)
        {
            // The url argument is not used. The result is IndustryURL + method + "?pid=" + PId.
            return GlobalInI.IndustryURL + MethodName + "?pid=" + PId;
        }

        public static string GetTemplateLibAuthInfoUrl(string url, string MethodName)
        {
            // Keeps everything before the first "/AccountMan" and appends "/UserMenu/" and the
            // method. For example, "base/AccountMan/x" becomes "base/UserMenu/getroleauthorinfo".
            // Without "/AccountMan", IndexOf gives -1 and Substring throws.
            var apiUrl = url.Substring(0, url.IndexOf("/AccountMan"));
            return apiUrl + "/UserMenu" + "/" + MethodName;
        }

        public static string GetValidateDepositAccount(string sectionsourceID)
        {
            // Sends the bare section ID as the payload and removes every double quote from the
            // reply. For example, "\"123\"" becomes 123.
            string xmlVaildateDeposit = TenderSynchronousHelper.ExcuteXml("GetDepositByBidSectionId", sectionsourceID, "", 20).Replace("\"", "");
            return xmlVaildateDeposit;
        }

        /// <summary>
        /// 展示厅获取房间信息
        /// </summary>
        /// <param name="json"></param>
        /// <param name="api"></param>
        /// <returns></returns>
        public static projectModel SetRoomMessage(string json, string api)
        {
            // Posts the JSON to the given address and reads the reply as a projectModel. Any
            // network or parsing exception gives null.
            projectModel jsonProject = null;
            try
            {
                var projectJson = JsonPost(api, json);
                jsonProject = JsonConvert.DeserializeObject<projectModel>(projectJson);
            }
            catch (Exception ex)
            {
                jsonProject = null;
            }
            return jsonProject;
        }

        /// <summary>
        /// Posts JSON text with a 5000 ms timeout and returns the whole reply. Exceptions are not
        /// caught here, so they reach the caller.
        /// </summary>
        public static string JsonPost(string url, string postData)
        {
            System.Net.WebRequest webRequest = System.Net.WebRequest.Create(url);
            webRequest.Method = "post";
            byte[] postDatas = Encoding.UTF8.GetBytes(postData);
            webRequest.ContentType = "application/json";
            webRequest.ContentLength = postDatas.Length;
            webRequest.Timeout = 5000;
            Stream reqStream = webRequest.GetRequestStream();
            reqStream.Write(postDatas, 0, postDatas.Length);
            reqStream.Close();
            using (System.Net.WebResponse webResponse = webRequest.GetResponse())
            {
                reqStream = webResponse.GetResponseStream();
                StreamReader sr = new StreamReader(reqStream);
                string json = sr.ReadToEnd();
                reqStream.Dispose();
                sr.Close();
                sr.Dispose();
                return json;
            }
        }
    }
}
