/*
 * Passes expert-evaluation-node operations to HttpClientHelper.Get. Every method joins the
 * read-only base address with a fixed path under /api/expertevalnode/ and passes that URL with its
 * single argument. It returns the helper's result untouched, and nothing is validated, caught or
 * cached, so each call stands alone. Several methods send whole lists or query objects as one
 * argument. Several list lookups are typed as List rather than IEnumerable, which fixes the
 * concrete type the helper must return.
 */
using BridaLin.IBLL;
using BridaLin.ViewModel;
using BridaLin.QueryDTO;
using BridaLin.ServiceLib.Utility;
using System;
using System.Collections.Generic;

namespace BridaLin.ProxyService
{
    public class ExpertEvalNodeService : IExpertEvalNodeBLL
    {
        public bool Insert(ExpertEvalNodeVM viewModel)
        {
            string url = _serviceAddr + "/api/expertevalnode/insert/";
            bool result;
            result = HttpClientHelper.Get<bool, ExpertEvalNodeVM>(url, viewModel);
            return result;
        }
        public bool Update(ExpertEvalNodeVM viewModel)
        {
            string url = _serviceAddr + "/api/expertevalnode/update/";
            bool result;
            result = HttpClientHelper.Get<bool, ExpertEvalNodeVM>(url, viewModel);
            return result;
        }
        public bool Delete(Guid id)
        {
            string url = _serviceAddr + "/api/expertevalnode/delete/";
            bool result;
            result = HttpClientHelper.Get<bool, Guid>(url, id);
            return result;
        }
        public bool MultiDelete(string[] ids)
        {
            string url = _serviceAddr + "/api/expertevalnode/multidelete/";
            bool result;
            result = HttpClientHelper.Get<bool, string[]>(url, ids);
            return result;
        }
        public ExpertEvalNodeVM GetVM(Guid id)
        {
            string url = _serviceAddr + "/api/expertevalnode/getvm/";
            ExpertEvalNodeVM result;
            result = HttpClientHelper.Get<ExpertEvalNodeVM, Guid>(url, id);
            return result;
        }
        public ExpertEvalNodeVM GetVMByEvalNodeID(ExpertEvalNodeDto dto)
        {
            // This path is written in mixed case, unlike most here, and is sent exactly as
            // written.
            string url = _serviceAddr + "/api/expertevalnode/GetVMByEvalNodeID/";
            ExpertEvalNodeVM result;
            result = HttpClientHelper.Get<ExpertEvalNodeVM, ExpertEvalNodeDto>(url, dto);
            return result;
        }
        public IEnumerable<ExpertEvalNodeVM> PageList(ExpertEvalNodeVM vm)
        {
            string url = _serviceAddr + "/api/expertevalnode/pagelist/";
            IEnumerable<ExpertEvalNodeVM> result;
            result = HttpClientHelper.Get<IEnumerable<ExpertEvalNodeVM>, ExpertEvalNodeVM>(url, vm);
            return result;
        }

        public bool ClearAll(string bidID)
        {
            // ClearAll and InsertAll are independent calls. This class neither orders them nor
            // undoes one if the other fails, so a caller using them together must handle a failed
            // second call itself.
            string url = _serviceAddr + "/api/expertevalnode/clearall/";
            bool result;
            result = HttpClientHelper.Get<bool, string>(url, bidID);
            return result;
        }

        public bool InsertAll(List<ExpertEvalNodeVM> lstExpertNode)
        {
            string url = _serviceAddr + "/api/expertevalnode/insertall/";
            bool result;
            // The list is passed as one argument, so the whole batch is a single helper call
            // whatever its length, including zero.
            result = HttpClientHelper.Get<bool, List<ExpertEvalNodeVM>>(url, lstExpertNode);
            return result;
        }

        public List<ExpertEvalNodeVM> GetListByNodeID(string nodeID)
        {
            string url = _serviceAddr + "/api/expertevalnode/getlistbynodeid/";
            List<ExpertEvalNodeVM> result;
            // Declared as List rather than IEnumerable, so the helper is asked for a concrete
            // List. The result is returned without copying.
            result = HttpClientHelper.Get<List<ExpertEvalNodeVM>, string>(url, nodeID);
            return result;
        }

        public List<ExpertEvalNodeVM> GetListByExpertID(ExpertEvalNodeDto dto)
        {
            string url = _serviceAddr + "/api/expertevalnode/getlistbyexpertid/";
            List<ExpertEvalNodeVM> result;
            // GetListByExpertID, GetListBySortNum and GetListByBidID all take an ExpertEvalNodeDto
            // and differ only in path, so the path alone decides which lookup runs.
            result = HttpClientHelper.Get<List<ExpertEvalNodeVM>, ExpertEvalNodeDto>(url, dto);
            return result;
        }

        public List<ExpertEvalNodeVM> GetListBySortNum(ExpertEvalNodeDto dto)
        {
            string url = _serviceAddr + "/api/expertevalnode/GetListBySortNum/";
            List<ExpertEvalNodeVM> result;
            result = HttpClientHelper.Get<List<ExpertEvalNodeVM>, ExpertEvalNodeDto>(url, dto);
            return result;
        }

        public ExpertEvalNodeVM GetVMByExperter(ExpertEvalNodeDto dto)
        {
            string url = _serviceAddr + "/api/expertevalnode/getvmbyexperter/";
            ExpertEvalNodeVM result;
            result = HttpClientHelper.Get<ExpertEvalNodeVM, ExpertEvalNodeDto>(url, dto);
            return result;
        }

        public bool UpdateList(List<ExpertEvalNodeVM> lstExpertNode)
        {
            string url = _serviceAddr + "/api/expertevalnode/updatelist/";
            bool result;
            // Passes the whole list as one argument. Unlike InsertAll it targets the updatelist/
            // path, so sending items through the wrong method reaches a different endpoint.
            result = HttpClientHelper.Get<bool, List<ExpertEvalNodeVM>>(url, lstExpertNode);
            return result;
        }

        public List<ExpertEvalNodeVM> GetListByBidID(ExpertEvalNodeDto expertEvalNodeDto)
        {
            string url = _serviceAddr + "/api/expertevalnode/getlistbybidid/";
            List<ExpertEvalNodeVM> result;
            result = HttpClientHelper.Get<List<ExpertEvalNodeVM>, ExpertEvalNodeDto>(url, expertEvalNodeDto);
            return result;
        }

        public bool UpdateExpertNodeState(ExpertEvalNodeDto dto)
        {
            string url = _serviceAddr + "/api/expertevalnode/UpdateExpertNodeState/";
            bool result;
            // Reports only a bool. Any detail about a failure is lost unless the helper throws.
            result = HttpClientHelper.Get<bool, ExpertEvalNodeDto>(url, dto);
            return result;
        }

        /// <summary>
        /// Read from ServiceConfig.ToolAzureAddr once per instance at construction and never
        /// reassigned.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;
    }
}
