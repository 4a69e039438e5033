/*
 * Passes evaluation-process-configuration operations to HttpClientHelper.Get. Every method appends
 * a fixed path under /api/evalprocessconfig/ to the read-only base address and gives the URL and
 * its one argument to the helper. It then returns the helper's result unchanged, with no checks or
 * error handling of its own.
 */
using BridaLin.IBLL;
using BridaLin.ViewModel;
using BridaLin.QueryDTO;
using BridaLin.ServiceLib.Utility;
using System;
using System.Collections.Generic;

namespace BridaLin.ProxyService
{
    public class EvalProcessConfigService : IEvalProcessConfigBLL
    {
        public bool Insert(EvalProcessConfigVM viewModel)
        {
            string url = _serviceAddr + "/api/evalprocessconfig/insert/";
            bool result;
            result = HttpClientHelper.Get<bool, EvalProcessConfigVM>(url, viewModel);
            return result;
        }
        public bool Update(EvalProcessConfigVM viewModel)
        {
            string url = _serviceAddr + "/api/evalprocessconfig/update/";
            bool result;
            result = HttpClientHelper.Get<bool, EvalProcessConfigVM>(url, viewModel);
            return result;
        }
        public bool Delete(Guid id)
        {
            string url = _serviceAddr + "/api/evalprocessconfig/delete/";
            bool result;
            result = HttpClientHelper.Get<bool, Guid>(url, id);
            return result;
        }
        public bool MultiDelete(string[] ids)
        {
            string url = _serviceAddr + "/api/evalprocessconfig/multidelete/";
            bool result;
            result = HttpClientHelper.Get<bool, string[]>(url, ids);
            return result;
        }
        public EvalProcessConfigVM GetVM(Guid id)
        {
            string url = _serviceAddr + "/api/evalprocessconfig/getvm/";
            EvalProcessConfigVM result;
            result = HttpClientHelper.Get<EvalProcessConfigVM, Guid>(url, id);
            return result;
        }
        public EvalProcessConfigVM GetVMByBidID(string bidID)
        {
            // Looks a record up by a bid identifier given as a string, whereas GetVM takes a Guid;
            // the two reach different paths.
            string url = _serviceAddr + "/api/evalprocessconfig/getvmbybidid/";
            EvalProcessConfigVM result;
            result = HttpClientHelper.Get<EvalProcessConfigVM, string>(url, bidID);
            return result;
        }
        public IEnumerable<EvalProcessConfigVM> PageList(EvalProcessConfigVM vm)
        {
            // The query is a whole EvalProcessConfigVM, so the object, with whatever fields the
            // caller set, goes to the helper as the one argument. The sequence that comes back is
            // returned without being enumerated here.
            string url = _serviceAddr + "/api/evalprocessconfig/pagelist/";
            IEnumerable<EvalProcessConfigVM> result;
            result = HttpClientHelper.Get<IEnumerable<EvalProcessConfigVM>, EvalProcessConfigVM>(url, vm);
            return result;
        }
        /// <summary>
        /// Taken from ServiceConfig.ToolAzureAddr at construction, the same setting the other proxy
        /// classes here read.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;
    }
}
