/*
 * Forwards template type operations to a remote API under /api/templatetype/. Each method appends
 * its route to the base address and returns HttpClientHelper.Get's result, with no checks or
 * shared state.
 */
using BridaLin.IBLL;
using BridaLin.ServiceLib.Utility;
using BridaLin.ViewModel;
using System;
using System.Collections.Generic;
namespace BridaLin.BLL
{
    public class TemplateTypeService : ITemplateTypeBLL
    {

        /// <summary>
        /// Filled once per instance from ServiceConfig.ToolAzureAddr.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        public bool Insert(TemplateTypeVM viewModel)
        {
            var addr = _serviceAddr + "/api/templatetype/insert/";
            var result = HttpClientHelper.Get<bool, TemplateTypeVM>(addr, viewModel);
            return result;
        }

        public bool Update(TemplateTypeVM viewModel)
        {
            var addr = _serviceAddr + "/api/templatetype/update/";
            var result = HttpClientHelper.Get<bool, TemplateTypeVM>(addr, viewModel);
            return result;
        }

        public bool Delete(Guid id)
        {
            var addr = _serviceAddr + "/api/templatetype/delete/";
            var result = HttpClientHelper.Get<bool, Guid>(addr, id);
            return result;
        }

        /// <summary>
        /// String ids are sent unparsed, unlike the Guid taken by Delete.
        /// </summary>
        public bool MultiDelete(string[] ids)
        {
            var addr = _serviceAddr + "/api/templatetype/multidelete/";
            var result = HttpClientHelper.Get<bool, string[]>(addr, ids);
            return result;
        }

        public TemplateTypeVM GetVM(Guid id)
        {
            var addr = _serviceAddr + "/api/templatetype/getvm/";
            var result = HttpClientHelper.Get<TemplateTypeVM, Guid>(addr, id);
            return result;
        }

        /// <summary>
        /// PageList sends a filter model and GetList sends none. Both request List results, which
        /// are returned as IEnumerable.
        /// </summary>
        public IEnumerable<TemplateTypeVM> PageList(TemplateTypeVM vm)
        {
            var addr = _serviceAddr + "/api/templatetype/pagelist/";
            var result = HttpClientHelper.Get<List<TemplateTypeVM>, TemplateTypeVM>(addr, vm);
            return result;
        }

        public IEnumerable<TemplateTypeVM> GetList()
        {
            var addr = _serviceAddr + "/api/templatetype/getlist/";
            // No criteria are sent: string.Empty fills the argument the helper's signature asks
            // for, and whatever list comes back is returned unchanged.
            var result = HttpClientHelper.Get<List<TemplateTypeVM>, string>(addr, string.Empty);
            return result;
        }
    }
}
