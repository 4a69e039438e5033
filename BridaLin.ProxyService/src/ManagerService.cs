/*
 * Implements IManagerBLL for manager accounts by forwarding each call to remote /api/manager/
 * routes. Every method concatenates the base address with its route and passes its one argument to
 * HttpClientHelper.Get. The result is returned unchanged. GetNewVM adds a lookup by name string
 * alongside the Guid-based GetVM.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using BridaLin.ServiceLib.Utility;

namespace BridaLin.ProxyService
{

    public class ManagerService : IManagerBLL
    {
        /// <summary>
        /// Read once when the service is created, and used as the prefix of every route.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        public bool Insert(ManagerVM viewModel)
        {
            string url = _serviceAddr + "/api/manager/insert/";
            bool b = HttpClientHelper.Get<bool, ManagerVM>(url, viewModel);
            return b;
        }

        public bool Update(ManagerVM viewModel)
        {
          
            string url = _serviceAddr + "/api/manager/update/";
            bool b = HttpClientHelper.Get<bool, ManagerVM>(url, viewModel);
            return b;

        }

        public bool Delete(Guid id)
        {
            string url = _serviceAddr + "/api/manager/delete/";
            bool b = HttpClientHelper.Get<bool, Guid>(url, id);
            return b;
        }
        public bool MultiDelete(string[] ids)
        {
            string url = _serviceAddr + "/api/manager/multidelete/";
            bool b = HttpClientHelper.Get<bool, string[]>(url, ids);
            return b;
        }

        public ManagerVM GetVM(Guid id)
        {
            string url = _serviceAddr + "/api/manager/getvm/";
            ManagerVM models = HttpClientHelper.Get<ManagerVM, Guid>(url, id);
            return models;
        }

        /// <summary>
        /// 根据用户名获取用户信息
        /// </summary>
        /// <param name="manageName"></param>
        /// <returns></returns>
        public ManagerVM GetNewVM(string manageName)
        {
            string url = _serviceAddr + "/api/manager/getnewvm/";
            // The name string is handed to the helper without any check here, so a null or empty
            // name still reaches the remote route.
            ManagerVM models = HttpClientHelper.Get<ManagerVM, string>(url, manageName);
            return models;
        }

        public IEnumerable<ManagerVM> PageList(ManagerVM vm)
        {
            string url = _serviceAddr + "/api/manager/pagelist/";
            // The ManagerVM serves as the query for the page, and the sequence the helper returns
            // goes back to the caller unchanged.
            IEnumerable<ManagerVM> list = HttpClientHelper.Get<IEnumerable<ManagerVM>, ManagerVM>(url, vm);
            return list;
        }
    }
}
