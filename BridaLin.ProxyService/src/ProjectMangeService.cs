/*
 * Client-side proxy for project, bid-section and bidder operations. Each method joins a fixed
 * route under /api/projectmange/ to the configured service address and passes that URL, together
 * with its single argument, to HttpClientHelper.Get. The typed result comes back unchecked and
 * unconverted. No method keeps state beyond the address read at construction, so calls may come in
 * any order. Arguments are handed over as received, and whatever the helper does with a null or
 * failed reply is what the caller sees.
 */
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.ServiceLib.Utility;
using BridaLin.ViewModel;
using BridaLin.QueryDTO;

namespace BridaLin.ProxyService
{
    public class ProjectMangeService:IProjectMangeBLL
    {
        /// <summary>
        /// ip地扯和端口
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

         /// <summary>
         /// The same ProjectVM type serves as the request going out and as the element type coming
         /// back.
         /// </summary>
         public IEnumerable<ProjectVM> GetProjectList(ProjectVM vm)
        {
            var url = this._serviceAddr + "/api/projectmange/getprojectlist/";
            var result = HttpClientHelper.Get<IEnumerable<ProjectVM>,ProjectVM>(url, vm);
            return result;
        }

         public bool AddProject(ProjectVM vm)
        {
             var url = this._serviceAddr + "/api/projectmange/addproject/";
             var result = HttpClientHelper.Get<bool,ProjectVM>(url, vm);
             return result;
        }
        

         /// <summary>
         /// Takes a bare project id string, whereas GetSectionList below takes a full ProjectVM.
         /// Both return BidSectionVM lists, but through different routes.
         /// </summary>
         public List<BidSectionVM> GetList(string projectID)
        {
            var url = this._serviceAddr + "/api/projectmange/getlist/";
            var result = HttpClientHelper.Get<List<BidSectionVM>,string>(url, projectID);
            return result;
        }

         public List<BidSectionVM> GetSectionList(ProjectVM vm)
        {
            var url = this._serviceAddr + "/api/projectmange/getsectionlist/";
            var result = HttpClientHelper.Get<List<BidSectionVM>,ProjectVM>(url, vm);
            return result;
        }

         /// <summary>
         /// The whole list goes in one call, so the returned bool covers the batch as a whole, not
         /// each element.
         /// </summary>
         public bool BatchInsertion(List<BidSectionVM> list)
        {
            var url = this._serviceAddr + "/api/projectmange/batchinsertion/";
            var result = HttpClientHelper.Get<bool,List<BidSectionVM>>(url, list);
            return result;
        }

         /// <summary>
         /// Section-keyed read. The id string is sent unchanged, so an empty or unknown id is left
         /// to the remote side to handle.
         /// </summary>
         public List<BidderExport> GetBidderExportList(string sectionId)
         {
             var url = this._serviceAddr + "/api/projectmange/getbidderexportlist/";
             var result = HttpClientHelper.Get<List<BidderExport>,string>(url, sectionId);
             return result;
         }


         public List<OpenListFieldExport> GetOpenListExportList(string sectionId)
         {
             var url = this._serviceAddr + "/api/projectmange/getopenlistexportlist/";
             var result = HttpClientHelper.Get<List<OpenListFieldExport>,string>(url, sectionId);
             return result;
         }


         /// <summary>
         /// Single-record counterpart of BatchUpdateBidderRecord, on a separate route.
         /// </summary>
         public bool UpdateBidderRecord(BidderExport bidder)
         {
             var url = this._serviceAddr + "/api/projectmange/updatebidderrecord/";
             var result = HttpClientHelper.Get<bool,BidderExport>(url, bidder);
             return result;
         }

         public bool BatchUpdateBidderRecord(List<BidderExport> bidderList)
         {
             var url = this._serviceAddr + "/api/projectmange/BatchUpdateBidderRecord/";
             var result = HttpClientHelper.Get<bool,List<BidderExport>>(url, bidderList);
             return result;
         }

         public List<OpenListResultExport> GetOpenResultListExport(string sectionId)
         {
             var url = this._serviceAddr + "/api/projectmange/getopenresultlistexport/";
             var result = HttpClientHelper.Get<List<OpenListResultExport>,string>(url, sectionId);
             return result;
         }

         /// <summary>
         /// Same result type as GetOpenResultListExport but a separate route, so one reply cannot
         /// be assumed to match the other.
         /// </summary>
         public List<OpenListResultExport> GetOpenResult(string sectionId)
         {
             var url = this._serviceAddr + "/api/projectmange/GetOpenResult/";
             var result = HttpClientHelper.Get<List<OpenListResultExport>,string>(url, sectionId);
             return result;
         }


         /// <summary>
         /// Maps a section id string to a ProjectVM. GetBidVMBySourceID below takes the same kind
         /// of string but yields a BidSectionVM.
         /// </summary>
         public ProjectVM GetVMBySectionID(string sectionID)
         {
             var url = this._serviceAddr + "/api/projectmange/getvmbysectionid/";
             var result = HttpClientHelper.Get<ProjectVM,string>(url, sectionID);
             return result;
         }


         public BidSectionVM GetBidVMBySourceID(string sectionID)
         {
             var url = this._serviceAddr + "/api/projectmange/GetBidVMBySourceID/";
             var result = HttpClientHelper.Get<BidSectionVM,string>(url, sectionID);
             return result;
         }



         /// <summary>
         /// This method and GetVMByProNameOrNumOrBidNum both send a ProjectDto and get one
         /// ProjectVM back. Only the route differs, so which dto fields count is decided remotely.
         /// </summary>
         public ProjectVM GetVMByProjNameOrNum(ProjectDto dto)
         {
             var url = this._serviceAddr + "/api/projectmange/getvmbyprojnameornum/";
             var result = HttpClientHelper.Get<ProjectVM, ProjectDto>(url, dto);
             return result;
         }

         public ProjectVM GetVMByProNameOrNumOrBidNum(ProjectDto dto)
         {
             var url = this._serviceAddr + "/api/projectmange/GetVMByProNameOrNumOrBidNum/";
             var result = HttpClientHelper.Get<ProjectVM, ProjectDto>(url, dto);
             return result;
         }




         /// <summary>
         /// The bool reply is the only report of success, and no local state changes either way.
         /// </summary>
         public bool DeleteProject(string projectid)
         {
             var url = this._serviceAddr + "/api/projectmange/deleteproject/";
             var result = HttpClientHelper.Get<bool,string>(url, projectid);
             return result;
         }




         public bool DeleteBidSection(string bidID)
         {
             var url = this._serviceAddr + "/api/projectmange/deletebidsection/";
             var result = HttpClientHelper.Get<bool,string>(url, bidID);
             return result;
         }

         /// <summary>
         /// UpdateBidderIsSign and UpdateBidderDecrypt send the same RecordDto type to separate
         /// routes. The dto has to carry whatever fields the chosen route reads.
         /// </summary>
         public bool UpdateBidderIsSign(RecordDto dto)
         {
             var url = this._serviceAddr + "/api/projectmange/updatebidderissign/";
             var result = HttpClientHelper.Get<bool,RecordDto>(url, dto);
             return result;
         }



         public bool UpdateBidderDecrypt(RecordDto dto)
         {
             var url = this._serviceAddr + "/api/projectmange/updatebidderdecrypt/";
             var result = HttpClientHelper.Get<bool,RecordDto>(url, dto);
             return result;
         }

         /// <summary>
         /// Published bidders can be listed by section id here or by source bid id in
         /// GetPublishBidderByBidID. GetPublishBidder instead returns a single entry from a
         /// BidderDto.
         /// </summary>
         public List<PublishBidder> GetPublishBidderList(string setionid)
         {
             var url = this._serviceAddr + "/api/projectmange/GetPublishBidderList/";
             var result = HttpClientHelper.Get<List<PublishBidder>,string>(url, setionid);
             return result;
         }

         public List<PublishBidder> GetPublishBidderByBidID(string sectionsourceid)
         {
             var url = this._serviceAddr + "/api/projectmange/GetPublishBidderByBidID/";
             var result = HttpClientHelper.Get<List<PublishBidder>,string>(url, sectionsourceid);
             return result;
         }

         public PublishBidder GetPublishBidder(BidderDto dto)
         {
             var url = this._serviceAddr + "/api/projectmange/GetPublishBidder/";
             var result = HttpClientHelper.Get<PublishBidder, BidderDto>(url, dto);
             return result;
         }
    }
}
