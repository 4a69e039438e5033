/*
 * Implements ISupervisionBLL as a thin remote proxy: every supervision operation becomes a single
 * HttpClientHelper.Get call against a path under /api/supervision/, built by appending that path
 * to the base address captured at construction. Results, whether flags, single records or lists,
 * come back exactly as the helper returns them, with no local checks. Besides the usual record
 * operations, it exposes an audit-status query keyed by a supervision id string.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.Model;
using BridaLin.ViewModel;
using BridaLin.ServiceLib.Utility;

namespace BridaLin.ProxyService
{
    public class SupervisionService : ISupervisionBLL
    {
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;
        /// <summary>
        /// ④新增
        /// </summary>
        /// <param name="vm">SupervisionVM</param>
        public bool Insert(SupervisionVM viewModel)
        {
           
			string url = _serviceAddr + "/api/supervision/insert/";
            bool ret = HttpClientHelper.Get<bool, SupervisionVM>(url, viewModel);
			return ret;
        }


		/// <summary>
        /// ④更新
        /// </summary>
        /// <param name="vm">SupervisionVM</param>
        public bool Update(SupervisionVM viewModel)
        {
           
			string url = _serviceAddr + "/api/supervision/update/";
            bool ret = HttpClientHelper.Get<bool, SupervisionVM>(url, viewModel);
			return ret;
        }


		/// <summary>
        /// ④删除
        /// </summary>
        /// <param name="id">Id</param>
        /// <returns>是否成功</returns>
        public bool Delete(Guid id)
        {
           
			string url = _serviceAddr + "/api/supervision/delete/";
            bool ret = HttpClientHelper.Get<bool, Guid>(url, id);
			return ret;
        }

        /// <summary>
        /// Ids are strings sent together in one request; nothing here rejects a null or empty
        /// array.
        /// </summary>
        public bool MultiDelete(string[] ids)
        {
            string url = _serviceAddr + "/api/supervision/multidelete/";
            return HttpClientHelper.Get<bool, string[]>(url, ids);
        }


        /// <summary>
        /// ④获取
        /// </summary>
        /// <param name="id">Id</param>
        /// <returns>SupervisionVM</returns>
        public SupervisionVM GetVM(Guid id)
        {
           
			string url = _serviceAddr + "/api/supervision/getvm/";
			SupervisionVM ret = HttpClientHelper.Get<SupervisionVM, Guid>(url, id);
			return ret;
        }
        
   	
		/// <summary>
        /// ④分页列表
        /// </summary>
        /// <param name="vm">SupervisionVM</param>
        /// <returns>结果</returns>
        public IEnumerable<SupervisionVM> PageList(SupervisionVM vm)
        {
            string url = _serviceAddr + "/api/supervision/pagelist/";
            IEnumerable<SupervisionVM> ret = HttpClientHelper.Get<IEnumerable<SupervisionVM>, SupervisionVM>(url, vm);
			return ret;
        }
		
        /// <summary>
        /// Takes the supervision id as a string rather than a Guid, unlike GetVM and Delete, and
        /// returns the remote boolean directly; the path keeps its mixed casing.
        /// </summary>
        public bool IsSupervisionAudit(string supervisionId)
        {
            string url = _serviceAddr + "/api/supervision/IsSupervisionAudit/";
            bool ret = HttpClientHelper.Get<bool, string>(url, supervisionId);
            return ret;
        }

    }
}
