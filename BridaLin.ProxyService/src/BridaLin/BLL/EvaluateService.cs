/*
 * Forwards evaluation records to a remote API, one route per method under /api/evaluate/. Each
 * method returns HttpClientHelper.Get's value as is, with no local validation, caching or shared
 * state beyond the base address.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.ServiceLib.Utility;
using BridaLin.ViewModel;
namespace BridaLin.BLL
{
    public class EvaluateService : IEvaluateBLL
    {
        /// <summary>
        /// Evaluated per instance at construction; routes are concatenated onto it.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;
        public bool Insert(BridaLin.ViewModel.EvaluateVM viewModel)
        {
            var addr = _serviceAddr + "/api/evaluate/insert/";
            var result = HttpClientHelper.Get<bool, BridaLin.ViewModel.EvaluateVM>(addr, viewModel);
            return result;
        }
        public bool Update(BridaLin.ViewModel.EvaluateVM viewModel)
        {
            var addr = _serviceAddr + "/api/evaluate/update/";
            var result = HttpClientHelper.Get<bool, BridaLin.ViewModel.EvaluateVM>(addr, viewModel);
            return result;
        }
        public bool Delete(Guid id)
        {
            var addr = _serviceAddr + "/api/evaluate/delete/";
            var result = HttpClientHelper.Get<bool, Guid>(addr, id);
            return result;
        }
        /// <summary>
        /// Ids are plain strings, not Guids as in Delete, so no format check happens before
        /// sending.
        /// </summary>
        public bool MultiDelete(string[] ids)
        {
            var addr = _serviceAddr + "/api/evaluate/multidelete/";
            var result = HttpClientHelper.Get<bool, string[]>(addr, ids);
            return result;
        }
        /// <summary>
        /// Returns whatever the helper yields for the id. A missing record is not turned into an
        /// exception here.
        /// </summary>
        public BridaLin.ViewModel.EvaluateVM GetVM(Guid id)
        {
            var addr = _serviceAddr + "/api/evaluate/getvm/";
            var result = HttpClientHelper.Get<BridaLin.ViewModel.EvaluateVM, Guid>(addr, id);
            return result;
        }
        /// <summary>
        /// Requests a List and returns it as IEnumerable, so callers receive the List instance the
        /// helper produced.
        /// </summary>
        public System.Collections.Generic.IEnumerable<BridaLin.ViewModel.EvaluateVM> PageList(BridaLin.ViewModel.EvaluateVM vm)
        {
            var addr = _serviceAddr+ "/api/evaluate/pagelist/";
            var result = HttpClientHelper.Get<List<BridaLin.ViewModel.EvaluateVM>, BridaLin.ViewModel.EvaluateVM>(addr, vm);
            return result;
        }
    }
}
