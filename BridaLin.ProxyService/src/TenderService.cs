/*
 * Proxies tender operations to a remote service. Every method joins the base address from
 * ServiceConfig.ToolAzureAddr with a fixed path under /api/tender/ and passes that address and its
 * single argument to HttpClientHelper.Get, returning the result as the declared type.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;

using BridaLin.ViewModel;
using BridaLin.ServiceLib.Utility;

namespace BridaLin.ProxyService
{
    public class TenderService : ITenderBLL
    {
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;
        #region 实现接口成员

        
        public bool Insert(TenderVM viewModel)
        {
            // The path is appended to the base as is, so a base ending in a slash would give a
            // doubled slash in the address.
            string _address = _serviceAddr + "/api/tender/insert/";
            return HttpClientHelper.Get<bool, TenderVM>(_address, viewModel);
        }

        public bool Update(TenderVM viewModel)
        {
            string _address = _serviceAddr + "/api/tender/update/";
            return HttpClientHelper.Get<bool, TenderVM>(_address, viewModel);
        }

        public bool Delete(Guid id)
        {
            string _address = _serviceAddr + "/api/tender/delete/";
            return HttpClientHelper.Get<bool, Guid>(_address, id);
        }

        /// <summary>
        /// Ids are strings here, while Delete takes a single Guid.
        /// </summary>
        public bool MultiDelete(string[] ids)
        {
            string _address = _serviceAddr + "/api/tender/multidelete/";
            return HttpClientHelper.Get<bool, string[]>(_address, ids);
        }

        public TenderVM GetVM(Guid id)
        {
            string _address = _serviceAddr + "/api/tender/getvm/";
            return HttpClientHelper.Get<TenderVM, Guid>(_address, id);
        }

        public IEnumerable<TenderVM> PageList(TenderVM vm)
        {
            string _address = _serviceAddr + "/api/tender/pagelist/";
            return HttpClientHelper.Get<IEnumerable<TenderVM>, TenderVM>(_address, vm);
        }

        #endregion
    }
}
