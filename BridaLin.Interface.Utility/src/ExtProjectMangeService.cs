/*
 * Forwards project, bid-section, bidder-export, open-result and publish-bidder operations to the
 * service at _serviceAddr, with one HttpClientHelper.Get call per method. Each method joins a
 * fixed route under /api/projectmange/ to the inherited _serviceAddr, passes its single argument
 * on unchanged and returns the typed reply as it comes back. The class holds no state of its own,
 * and no method calls another, so there is no required call order on this side. Any checking of
 * inputs, and what a null or empty argument leads to, is left to the helper and the endpoint.
 */
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.ServiceLib.Utility;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;

namespace BridaLin.Interface.Utility
{
    /// <summary>
    /// Implements IProjectMangeBLL purely by delegation. _serviceAddr comes from the
    /// CSharpSingletion base and is not set here. Adding an interface member therefore means adding
    /// a method with its own route string, following the same three-step pattern.
    /// </summary>
    public class ExtProjectMangeService : CSharpSingletion<ExtProjectMangeService>, IProjectMangeBLL
    {
       
        /// <summary>
        /// 获取项目信息
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public IEnumerable<ProjectVM> GetProjectList(ProjectVM vm)
        {
            // The route is joined to _serviceAddr by plain string concatenation with no separator
            // handling. If _serviceAddr already ended in a slash, the result would contain a
            // double slash.
            var url = _serviceAddr + "/api/projectmange/getprojectlist/";
            // The generic arguments are the expected result type first and the argument type
            // second. The whole ProjectVM is handed to the helper as one object rather than as
            // separate fields.
            var result = HttpClientHelper.Get<IEnumerable<ProjectVM>, ProjectVM>(url, vm);
            // The reply is returned without any null check or copy, so callers see exactly what
            // the helper produced.
            return result;
        }
        /// <summary>
        /// 添加项目
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public bool AddProject(ProjectVM vm)
        {
            var url = _serviceAddr + "/api/projectmange/addproject/";
            // The bool comes straight from the helper's result. No try/catch exists here, so any
            // exception the helper raises reaches the caller.
            var result = HttpClientHelper.Get<bool, ProjectVM>(url, vm);
            return result;
        }
        /// <summary>
        /// 获取当前用户可用标段列表
        /// </summary>
        /// <param name="projectID"></param>
        /// <returns></returns>
        public List<BidSectionVM> GetList(string projectID)
        {
            var url = _serviceAddr + "/api/projectmange/getlist/";
            // Only the bare projectID string is sent, typed as string in the second generic
            // argument. It is not trimmed or checked for empty here.
            var result = HttpClientHelper.Get<List<BidSectionVM>, string>(url, projectID);
            return result;
        }
       
        /// <summary>
        /// 获取标段信息
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public List<BidSectionVM> GetSectionList(ProjectVM vm)
        {
            var url = _serviceAddr + "/api/projectmange/getsectionlist/";
            // Unlike GetList, this method takes a full ProjectVM rather than a single ID, and it
            // returns the same List<BidSectionVM> shape.
            var result = HttpClientHelper.Get<List<BidSectionVM>, ProjectVM>(url, vm);
            return result;
        }
        /// <summary>
        /// 添加标段
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public bool BatchInsertion(List<BidSectionVM> list)
        {
            var url = _serviceAddr + "/api/projectmange/batchinsertion/";
            // The whole list goes out in one call rather than one call per section. An empty or
            // null list is passed on as it is.
            var result = HttpClientHelper.Get<bool, List<BidSectionVM>>(url, list);
            return result;
        }

        /// <summary>
        /// 投标人唱标导出
        /// </summary>
        /// <param name="sectionId"></param>
        /// <returns></returns>
        public List<BidderExport> GetBidderExportList(string sectionId)
        {
            var url = _serviceAddr + "/api/projectmange/getbidderexportlist/";
            // The sectionId string is the only input, and the reply is a list of BidderExport
            // rows.
            var result = HttpClientHelper.Get<List<BidderExport>, string>(url, sectionId);
            return result;
        }
        /// <summary>
        /// 投标人唱标导出（分页）
        /// </summary>
        /// <returns></returns>
        public List<BidderExport> GetBidderExportListPage(BidderExport bidder)
        {
            var url = _serviceAddr + "/api/projectmange/getbidderexportlistPage/";
            // The same BidderExport type serves as both the argument and the row type of the
            // returned list.
            var result = HttpClientHelper.Get<List<BidderExport>, BidderExport>(url,bidder);
            return result;
        }
        /// <summary>
        /// 获取开标结果(分页)
        /// </summary>
        /// <param name="bidder"></param>
        /// <returns></returns>
        public List<BidderExport> GetBidderOpenResultPage(BidderExport bidder)
        {
            var url = _serviceAddr + "/api/projectmange/getbidderexportlistPage/";
            var result = HttpClientHelper.Get<List<BidderExport>, BidderExport>(url, bidder);
            return result;
        }
        /// <summary>
        /// 开标记录导出
        /// </summary>
        /// <param name="sectionId"></param>
        /// <returns></returns>
        public List<OpenListFieldExport> GetOpenListExportList(string sectionId)
        {
            var url = _serviceAddr + "/api/projectmange/getopenlistexportlist/";
            // The reply is a list of OpenListFieldExport, keyed by the sectionId passed in.
            var result = HttpClientHelper.Get<List<OpenListFieldExport>, string>(url, sectionId);
            return result;
        }
        /// <summary>
        /// 更新投标人记录
        /// </summary>
        /// <param name="bidder"></param>
        /// <returns></returns>
        public bool UpdateBidderRecord(BidderExport bidder)
        {
            var url = _serviceAddr + "/api/projectmange/updatebidderrecord/";
            // A single BidderExport is sent, and the bool reply is returned unchanged.
            var result = HttpClientHelper.Get<bool, BidderExport>(url, bidder);
            return result;
        }
        /// <summary>
        /// 批量更新投标人记录
        /// </summary>
        /// <param name="bidderList"></param>
        /// <returns></returns>
        public bool BatchUpdateBidderRecord(List<BidderExport> bidderList)
        {
            var url = _serviceAddr + "/api/projectmange/BatchUpdateBidderRecord/";
            // The list variant of UpdateBidderRecord sends every element in one call.
            var result = HttpClientHelper.Get<bool, List<BidderExport>>(url, bidderList);
            return result;
        }
        /// <summary>
        /// 开标结果导出
        /// </summary>
        /// <param name="sectionId"></param>
        /// <returns></returns>
        public List<OpenListResultExport> GetOpenResultListExport(string sectionId)
        {
            var url = _serviceAddr + "/api/projectmange/getopenresultlistexport/";
            // This method and GetOpenResult below both take a sectionId and return
            // List<OpenListResultExport>, but each calls its own route.
            var result = HttpClientHelper.Get<List<OpenListResultExport>, string>(url, sectionId);
            return result;
        }
        /// <summary>
        /// 开标结果
        /// </summary>
        /// <param name="sectionId"></param>
        /// <returns></returns>
        public List<OpenListResultExport> GetOpenResult(string sectionId)
        {
            var url = _serviceAddr + "/api/projectmange/GetOpenResult/";
            // The route segment GetOpenResult is kept in the casing written here, because the
            // string is passed on unchanged.
            var result = HttpClientHelper.Get<List<OpenListResultExport>, string>(url, sectionId);
            return result;
        }
        /// <summary>
        /// 通过BidSectionID获取项目信息
        /// </summary>
        /// <param name="sectionID"></param>
        /// <returns></returns>
        public ProjectVM GetVMBySectionID(string sectionID)
        {
            var url = _serviceAddr + "/api/projectmange/getvmbysectionid/";
            // A single ProjectVM comes back for one section ID, rather than a list.
            var result = HttpClientHelper.Get<ProjectVM, string>(url, sectionID);
            return result;
        }

        /// <summary>
        /// 通过BidID获取标段信息
        /// </summary>
        /// <param name="sectionID"></param>
        /// <returns></returns>
        public BidSectionVM GetBidVMBySourceID(string sectionID)
        {
            // The sectionID parameter is the lookup value sent to the GetBidVMBySourceID route,
            // and a single BidSectionVM is returned.
            var url = _serviceAddr + "/api/projectmange/GetBidVMBySourceID/";
            var result = HttpClientHelper.Get<BidSectionVM, string>(url, sectionID);
            return result;
        }

        /// <summary>
        /// 通过项目名称或者项目编号获取项目信息
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public ProjectVM GetVMByProjNameOrNum(ProjectDto dto)
        {
            var url = _serviceAddr + "/api/projectmange/getvmbyprojnameornum/";
            // The ProjectDto is sent whole, and one ProjectVM is expected back.
            var result = HttpClientHelper.Get<ProjectVM, ProjectDto>(url, dto);
            return result;
        }
        /// <summary>
        /// This method takes the same ProjectDto type as GetVMByProjNameOrNum but calls a separate
        /// route, GetVMByProNameOrNumOrBidNum.
        /// </summary>
        public ProjectVM GetVMByProNameOrNumOrBidNum(ProjectDto dto)
        {
            var url = _serviceAddr + "/api/projectmange/GetVMByProNameOrNumOrBidNum/";
            var result = HttpClientHelper.Get<ProjectVM, ProjectDto>(url, dto);
            return result;
        }
        /// <summary>
        /// 删除项目
        /// </summary>
        /// <param name="projectid"></param>
        /// <returns></returns>
        public bool DeleteProject(string projectid)
        {
            var url = _serviceAddr + "/api/projectmange/deleteproject/";
            // The project ID string is sent alone, and the bool reply is returned as is.
            var result = HttpClientHelper.Get<bool,string>(url, projectid);
            return result;
        }
        /// <summary>
        /// 删除标段
        /// </summary>
        /// <param name="bidID"></param>
        /// <returns></returns>
        public bool DeleteBidSection(string bidID)
        {
            var url = _serviceAddr + "/api/projectmange/deletebidsection/";
            // Deletion is by bidID, one section per call.
            var result = HttpClientHelper.Get<bool,string>(url, bidID);
            return result;
        }
        /// <summary>
        /// 更新是否需要签名
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool UpdateBidderIsSign(RecordDto dto)
        {
            var url = _serviceAddr + "/api/projectmange/updatebidderissign/";
            // This method and UpdateBidderDecrypt share the RecordDto argument type and differ
            // only in their route.
            var result = HttpClientHelper.Get<bool,RecordDto>(url, dto);
            return result;
        }
        /// <summary>
        /// 更新是否需要解密
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool UpdateBidderDecrypt(RecordDto dto)
        {
            var url = _serviceAddr + "/api/projectmange/updatebidderdecrypt/";
            var result = HttpClientHelper.Get<bool,RecordDto>(url, dto);
            return result;
        }

        /// <summary>
        /// 获取当前步骤发布的投标人列表
        /// </summary>
        /// <param name="setionid"></param>
        /// <returns></returns>
        public List<PublishBidder> GetPublishBidderList(string setionid)
        {
            var url = _serviceAddr + "/api/projectmange/GetPublishBidderList/";
            // The setionid argument is passed under that spelling, and a list of PublishBidder is
            // returned.
            var result = HttpClientHelper.Get<List<PublishBidder>, string>(url, setionid);
            return result;
        }

        /// <summary>
        /// 获取当前标段下的通向背景表
        /// </summary>
        /// <param name="sectionsourceid"></param>
        /// <returns></returns>
        public List<PublishBidder> GetPublishBidderByBidID(string sectionsourceid)
        {
            // This method takes sectionsourceid rather than a section ID, and it returns the same
            // List<PublishBidder> type as GetPublishBidderList.
            var url = _serviceAddr + "/api/projectmange/GetPublishBidderByBidID/";
            var result = HttpClientHelper.Get<List<PublishBidder>, string>(url, sectionsourceid);
            return result;
        }

        /// <summary>
        /// This is the only publish-bidder call that returns a single PublishBidder; it takes a
        /// BidderDto as its input.
        /// </summary>
        public PublishBidder GetPublishBidder(BidderDto dto)
        {
            var url = _serviceAddr + "/api/projectmange/GetPublishBidder/";
            var result = HttpClientHelper.Get<PublishBidder, BidderDto>(url, dto);
            return result;
        }
    }
}
