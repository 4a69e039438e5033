/*
 * Exposes the process-expert operations of IProcessExpertBLL by forwarding each call to a remote
 * endpoint rather than doing the work in process. Every method appends a fixed path under
 * /api/processexpert/ to the shared base address, hands that URL and its single argument to
 * HttpClientHelper.Get, and returns the helper's result unchanged, with no local validation,
 * caching or retry. The methods share no state besides the base address, so they may be called in
 * any order.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.Model;
using BridaLin.ViewModel;
using BridaLin.ServiceLib.Utility;

namespace BridaLin.ProxyService
{
    public class ProcessExpertService : IProcessExpertBLL
    {
        /// <summary>
        /// Read from ServiceConfig.ToolAzureAddr once, when the instance is built, so a later
        /// change to that setting is not seen by an existing instance. With a base of B, Insert
        /// calls B + "/api/processexpert/insert/".
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;
        /// <summary>
        /// ④新增
        /// </summary>
        /// <param name="vm">ProcessExpertVM</param>
        public bool Insert(ProcessExpertVM viewModel)
        {
           
			string url = _serviceAddr + "/api/processexpert/insert/";
            bool ret = HttpClientHelper.Get<bool, ProcessExpertVM>(url, viewModel);
			return ret;
        }


		/// <summary>
        /// ④更新
        /// </summary>
        /// <param name="vm">ProcessExpertVM</param>
        public bool Update(ProcessExpertVM viewModel)
        {
           
			string url = _serviceAddr + "/api/processexpert/update/";
            bool ret = HttpClientHelper.Get<bool, ProcessExpertVM>(url, viewModel);
			return ret;
        }


		/// <summary>
        /// ④删除
        /// </summary>
        /// <param name="id">Id</param>
        /// <returns>是否成功</returns>
        public bool Delete(Guid id)
        {
           
			string url = _serviceAddr + "/api/processexpert/delete/";
            bool ret = HttpClientHelper.Get<bool, Guid>(url, id);
			return ret;
        }

        public bool MultiDelete(string[] ids)
        {
            string url = _serviceAddr + "/api/processexpert/multidelete/";
            return HttpClientHelper.Get<bool, string[]>(url, ids);
        }


        /// <summary>
        /// ④获取
        /// </summary>
        /// <param name="id">Id</param>
        /// <returns>ProcessExpertVM</returns>
        public ProcessExpertVM GetVM(Guid id)
        {
           
			string url = _serviceAddr + "/api/processexpert/getvm/";
			ProcessExpertVM ret = HttpClientHelper.Get<ProcessExpertVM, Guid>(url, id);
			return ret;
        }
        
   	
		/// <summary>
        /// ④分页列表
        /// </summary>
        /// <param name="vm">ProcessExpertVM</param>
        /// <returns>结果</returns>
        public IEnumerable<ProcessExpertVM> PageList(ProcessExpertVM vm)
        {
            string url = _serviceAddr + "/api/processexpert/pagelist/";
            IEnumerable<ProcessExpertVM> ret = HttpClientHelper.Get<IEnumerable<ProcessExpertVM>, ProcessExpertVM>(url, vm);
			return ret;
        }
		

    }
}
