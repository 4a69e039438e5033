/*
 * Sends login-record operations for ILoginBLL to remote /api/login/ routes instead of handling
 * them locally. Each of its six methods adds a fixed route to the base address and gives
 * HttpClientHelper.Get that route and a single argument. The typed result is returned without
 * change.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using BridaLin.ServiceLib.Utility;

namespace BridaLin.ProxyService
{

    public class LoginService : ILoginBLL
    {
        /// <summary>
        /// Read when the instance is built, and prefixed to each route below.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        public bool Insert(LoginVM viewModel)
        {
            string url = _serviceAddr + "/api/login/insert/";
            bool b = HttpClientHelper.Get<bool, LoginVM>(url, viewModel);
            return b;
        }

        public bool Update(LoginVM viewModel)
        {
            string url = _serviceAddr + "/api/login/update/";
            bool b = HttpClientHelper.Get<bool, LoginVM>(url, viewModel);
            return b;
        }

        public bool Delete(Guid id)
        {
            string url = _serviceAddr + "/api/login/delete/";
            bool b = HttpClientHelper.Get<bool, Guid>(url, id);
            return b;
        }
        public bool MultiDelete(string[] ids)
        {
            string url = _serviceAddr + "/api/login/multidelete/";
            bool b = HttpClientHelper.Get<bool, string[]>(url, ids);
            return b;
        }

        public LoginVM GetVM(Guid id)
        {
            string url = _serviceAddr + "/api/login/getvm/";
            LoginVM models = HttpClientHelper.Get<LoginVM, Guid>(url, id);
            return models;
        }

        public IEnumerable<LoginVM> PageList(LoginVM vm)
        {
            string url = _serviceAddr + "/api/login/pagelist/";
            // The LoginVM argument acts as the query for a page. Nothing here pages or filters, so
            // those rules live on the remote side, and the returned sequence is handed back as is.
            IEnumerable<LoginVM> list = HttpClientHelper.Get<IEnumerable<LoginVM>, LoginVM>(url, vm);
            return list;
        }
    }
}
