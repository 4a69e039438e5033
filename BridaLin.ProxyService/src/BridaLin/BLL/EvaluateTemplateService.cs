/*
 * Forwards evaluation template operations to a remote API under /api/evaluatetemplate/. It follows
 * the same pattern as the evaluation proxy: base address plus route, one argument, and the
 * helper's result passed straight back.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.ServiceLib.Utility;
using BridaLin.ViewModel;
namespace BridaLin.BLL
{
    public class EvaluateTemplateService : IEvaluateTemplateBLL
    {
        /// <summary>
        /// Set once per instance from ServiceConfig.ToolAzureAddr at construction.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;
        public bool Insert(BridaLin.ViewModel.EvaluateTemplateVM viewModel)
        {
            var addr = _serviceAddr + "/api/evaluatetemplate/insert/";
            var result = HttpClientHelper.Get<bool, BridaLin.ViewModel.EvaluateTemplateVM>(addr, viewModel);
            return result;
        }
        public bool Update(BridaLin.ViewModel.EvaluateTemplateVM viewModel)
        {
            var addr = _serviceAddr + "/api/evaluatetemplate/update/";
            var result = HttpClientHelper.Get<bool, BridaLin.ViewModel.EvaluateTemplateVM>(addr, viewModel);
            return result;
        }
        /// <summary>
        /// Delete sends a single Guid, while MultiDelete sends an array of strings. Only Delete's
        /// id is typed, so only it is well-formed by construction.
        /// </summary>
        public bool Delete(Guid id)
        {
            var addr = _serviceAddr + "/api/evaluatetemplate/delete/";
            var result = HttpClientHelper.Get<bool, Guid>(addr, id);
            return result;
        }
        public bool MultiDelete(string[] ids)
        {
            var addr = _serviceAddr + "/api/evaluatetemplate/multidelete/";
            var result = HttpClientHelper.Get<bool, string[]>(addr, ids);
            return result;
        }
        public BridaLin.ViewModel.EvaluateTemplateVM GetVM(Guid id)
        {
            var addr = _serviceAddr + "/api/evaluatetemplate/getvm/";
            var result = HttpClientHelper.Get<BridaLin.ViewModel.EvaluateTemplateVM, Guid>(addr, id);
            return result;
        }
        /// <summary>
        /// Asks for a List, so the helper materialises the sequence before it is returned.
        /// Enumerating the result does not trigger a new call.
        /// </summary>
        public System.Collections.Generic.IEnumerable<BridaLin.ViewModel.EvaluateTemplateVM> PageList(BridaLin.ViewModel.EvaluateTemplateVM vm)
        {
            var addr = _serviceAddr + "/api/evaluatetemplate/pagelist/";
            var result = HttpClientHelper.Get<List<BridaLin.ViewModel.EvaluateTemplateVM>, BridaLin.ViewModel.EvaluateTemplateVM>(addr, vm);
            return result;
        }
    }
}
