/*
 * Forwards technical-evaluation operations to the /api/technology/ routes, one route per method.
 * Each call sends a single argument through HttpClientHelper.Get and returns its result unchanged.
 * Lookups key on a step id, a bid section id or a TechnologyDto. Seven methods return only a bool:
 * MultiDelete, SubmitDataById, ClearTechnologyDataById, UpdateCatalogState,
 * BatchImportTechnologyItem, AllPass and AllDelete. The instance holds just the base address,
 * taken from ServiceConfig.ToolAzureAddr at construction, so methods share no other state and need
 * no call order.
 */
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.ServiceLib.Utility;
using BridaLin.ViewModel;

namespace BridaLin.ProxyService
{
    public class TechnologyService : ITechnologyBLL
    {
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        /// <summary>
        /// Takes a List&lt;string&gt; where StepService.MultiDelete takes a string array; the
        /// helper's second type argument below must match whichever type is used.
        /// </summary>
        public bool MultiDelete(System.Collections.Generic.List<string> ids)
        {
            var url = _serviceAddr + "/api/technology/multidelete/";
            var result = HttpClientHelper.Get<bool, System.Collections.Generic.List<string>>(url, ids);
             return result;
        }

        /// <summary>
        /// Whether a default object or null comes back is decided past this call; the result is
        /// returned as received.
        /// </summary>
        public BridaLin.ViewModel.TechnologyResultVM GetVMOrDefault(QueryDTO.TechnologyDto dto)
        {
            var url = _serviceAddr + "/api/technology/getvmordefault/";
            var result = HttpClientHelper.Get<BridaLin.ViewModel.TechnologyResultVM, QueryDTO.TechnologyDto>(url, dto);
            return result;
        }

        public List<TechnologyItemVM> GetTechnologyItemList(string stepId)
        {
            var url = _serviceAddr + "/api/technology/gettechnologyitemlist/";
            var result = HttpClientHelper.Get<System.Collections.Generic.List<BridaLin.ViewModel.TechnologyItemVM>, string>(url, stepId);
            return result;
        }

        /// <summary>
        /// Submit and clear below both key on the same step id string and differ only in route.
        /// </summary>
        public bool SubmitDataById(string stepId)
        {
            var url = _serviceAddr + "/api/technology/submitdatabyid/";
            var result = HttpClientHelper.Get<bool, string>(url, stepId);
            return result;
        }

        public bool ClearTechnologyDataById(string stepId)
        {
            var url = _serviceAddr + "/api/technology/cleartechnologydatabyid/";
            var result = HttpClientHelper.Get<bool, string>(url, stepId);
            return result;
        }

        public bool UpdateCatalogState(QueryDTO.TechnologyDto dto)
        {
            var url = _serviceAddr + "/api/technology/updatecatalogstate/";
            var result = HttpClientHelper.Get<bool, QueryDTO.TechnologyDto>(url, dto);
            return result;
        }

        /// <summary>
        /// Returns the same TechnologyItemVM list shape as GetTechnologyItemList, but selected by
        /// bid section id instead of step id.
        /// </summary>
        public List<TechnologyItemVM> GetTechnologyItemListBYSectionId(string bidSectionId)
        {
            var url = _serviceAddr + "/api/technology/gettechnologyitemlistbysectionid/";
            var result = HttpClientHelper.Get<System.Collections.Generic.List<BridaLin.ViewModel.TechnologyItemVM>, string>(url, bidSectionId);
            return result;
        }

        public bool BatchImportTechnologyItem(List<TechnologyItemVM> lst)
        {
            var url = _serviceAddr + "/api/technology/batchimporttechnologyitem/";
            var result = HttpClientHelper.Get<bool, List<TechnologyItemVM>>(url, lst);
            return result;
        }

        /// <summary>
        /// AllPass and AllDelete send the same TechnologyDto type and return one bool for the whole
        /// operation.
        /// </summary>
        public bool AllPass(QueryDTO.TechnologyDto dto)
        {
            var url = _serviceAddr + "/api/technology/allpass/";
            var result = HttpClientHelper.Get<bool, QueryDTO.TechnologyDto>(url, dto);
            return result;
        }

        public bool AllDelete(QueryDTO.TechnologyDto dto)
        {
            var url = _serviceAddr + "/api/technology/alldelete/";
            var result = HttpClientHelper.Get<bool, QueryDTO.TechnologyDto>(url, dto);
            return result;
        }

        /// <summary>
        /// Returns TechnologyResultVM rows, while GetListByExpertID below returns TechnologyItemVM
        /// items, though both take a TechnologyDto.
        /// </summary>
        public List<TechnologyResultVM> GetListByExperter(QueryDTO.TechnologyDto dto)
        {
            var url = _serviceAddr + "/api/technology/getlistbyexperter/";
            var result = HttpClientHelper.Get<System.Collections.Generic.List<BridaLin.ViewModel.TechnologyResultVM>, QueryDTO.TechnologyDto>(url, dto);
            return result;
        }

        public List<TechnologyItemVM> GetListByExpertID(QueryDTO.TechnologyDto dto)
        {
            var url = _serviceAddr + "/api/technology/getlistbyexpertid/";
            var result = HttpClientHelper.Get<System.Collections.Generic.List<BridaLin.ViewModel.TechnologyItemVM>, QueryDTO.TechnologyDto>(url, dto);
            return result;
        }

        public List<TechnologyResultVM> GetList(string stepID)
        {
            var url = _serviceAddr + "/api/technology/getlist/";
            var result = HttpClientHelper.Get<System.Collections.Generic.List<BridaLin.ViewModel.TechnologyResultVM>, string>(url, stepID);
            return result;
        }

        public List<TechnologyResultVM> GetListBySectionid(string Sectionid)
        {
            var url = _serviceAddr + "/api/technology/getlistbysectionid/";
            var result = HttpClientHelper.Get<System.Collections.Generic.List<BridaLin.ViewModel.TechnologyResultVM>, string>(url, Sectionid);
            return result;
        }
    }
}
