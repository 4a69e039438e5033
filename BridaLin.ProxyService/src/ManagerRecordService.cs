/*
 * Proxies manager-record operations for IManagerRecordBLL to remote /api/managerrecord/ routes.
 * Each method appends a fixed route to the base address and passes its single argument to
 * HttpClientHelper.Get. It returns the result with no local processing. Records are keyed by Guid,
 * except in MultiDelete, which takes string ids.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using BridaLin.ServiceLib.Utility;

namespace BridaLin.ProxyService
{

    public class ManagerRecordService : IManagerRecordBLL
    {

        /// <summary>
        /// Set per instance at construction, and not changed afterwards because the field is
        /// readonly.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        public bool Insert(ManagerRecordVM viewModel)
        {

            string url = _serviceAddr + "/api/managerrecord/insert/";
            bool b = HttpClientHelper.Get<bool, ManagerRecordVM>(url, viewModel);
            return b;
        }

        public bool Update(ManagerRecordVM viewModel)
        {
            string url = _serviceAddr + "/api/managerrecord/update/";
            bool b = HttpClientHelper.Get<bool, ManagerRecordVM>(url, viewModel);
            return b;

        }

        public bool Delete(Guid id)
        {
            string url = _serviceAddr + "/api/managerrecord/delete/";
            bool b = HttpClientHelper.Get<bool, Guid>(url, id);
            return b;
        }
        public bool MultiDelete(string[] ids)
        {
            string url = _serviceAddr + "/api/managerrecord/multidelete/";
            // An empty array is still sent. Nothing here short-circuits, so the remote route
            // decides the result.
            bool b = HttpClientHelper.Get<bool, string[]>(url, ids);
            return b;
        }

        public ManagerRecordVM GetVM(Guid id)
        {
            string url = _serviceAddr + "/api/managerrecord/getvm/";
            ManagerRecordVM models = HttpClientHelper.Get<ManagerRecordVM, Guid>(url, id);
            return models;
        }

        public IEnumerable<ManagerRecordVM> PageList(ManagerRecordVM vm)
        {
            string url = _serviceAddr + "/api/managerrecord/pagelist/";
            IEnumerable<ManagerRecordVM> list = HttpClientHelper.Get<IEnumerable<ManagerRecordVM>, ManagerRecordVM>(url, vm);
            return list;
        }
    }
}
