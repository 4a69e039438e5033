/*
 * Forwards log-entry operations for ILogBLL to remote /api/log/ routes. Insert, update, delete,
 * multi-delete, single lookup and paging each join the base address to a route and pass their one
 * argument through HttpClientHelper.Get. They return what the helper yields and keep no state
 * between calls.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using BridaLin.ServiceLib.Utility;

namespace BridaLin.ProxyService
{

    public class LogService : ILogBLL
    {
        /// <summary>
        /// Captured per instance at construction, so the route prefix stays fixed for that object's
        /// life.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        public bool Insert(LogVM viewModel)
        {
            string url = _serviceAddr + "/api/log/insert/";
            bool b = HttpClientHelper.Get<bool, LogVM>(url, viewModel);
            return b;
        }

        public bool Update(LogVM viewModel)
        {
            string url = _serviceAddr + "/api/log/update/";
            bool b = HttpClientHelper.Get<bool, LogVM>(url, viewModel);
            return b;

        }

        public bool Delete(Guid id)
        {
            string url = _serviceAddr + "/api/log/delete/";
            bool b = HttpClientHelper.Get<bool, Guid>(url, id);
            return b;
        }
        public bool MultiDelete(string[] ids)
        {
            string url = _serviceAddr + "/api/log/multidelete/";
            // Ids arrive here as strings rather than the Guid that Delete takes, and the whole
            // array is sent in one call.
            bool b = HttpClientHelper.Get<bool, string[]>(url, ids);
            return b;
        }

        public LogVM GetVM(Guid id)
        {
            string url = _serviceAddr + "/api/log/getvm/";
            LogVM models = HttpClientHelper.Get<LogVM, Guid>(url, id);
            return models;
        }

        public IEnumerable<LogVM> PageList(LogVM vm)
        {
            string url = _serviceAddr + "/api/log/pagelist/";
            IEnumerable<LogVM> list = HttpClientHelper.Get<IEnumerable<LogVM>, LogVM>(url, vm);
            return list;
        }
    }
}
