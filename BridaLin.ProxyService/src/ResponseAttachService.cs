/*
 * Relays the response-attachment operations of IResponseAttachBLL to remote endpoints under
 * /api/responseattach/ rather than running them locally. Each method joins the base address read
 * at construction with a fixed path, hands the URL and its one argument to HttpClientHelper.Get,
 * and passes the returned value straight back. No validation, caching or error handling happens
 * here, so failures surface wherever the helper reports them.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.Model;
using BridaLin.ViewModel;
using BridaLin.ServiceLib.Utility;

namespace BridaLin.ProxyService
{
    public class ResponseAttachService : IResponseAttachBLL
    {
        /// <summary>
        /// Captured from ServiceConfig.ToolAzureAddr when the instance is created; with a base of
        /// B, GetVM calls B + "/api/responseattach/getvm/".
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;
        /// <summary>
        /// ④新增
        /// </summary>
        /// <param name="vm">ResponseAttachVM</param>
        public bool Insert(ResponseAttachVM viewModel)
        {
           
			string url = _serviceAddr + "/api/responseattach/insert/";
            bool ret = HttpClientHelper.Get<bool, ResponseAttachVM>(url, viewModel);
			return ret;
        }


		/// <summary>
        /// ④更新
        /// </summary>
        /// <param name="vm">ResponseAttachVM</param>
        public bool Update(ResponseAttachVM viewModel)
        {
           
			string url = _serviceAddr + "/api/responseattach/update/";
            bool ret = HttpClientHelper.Get<bool, ResponseAttachVM>(url, viewModel);
			return ret;
        }


		/// <summary>
        /// ④删除
        /// </summary>
        /// <param name="id">Id</param>
        /// <returns>是否成功</returns>
        public bool Delete(Guid id)
        {
           
			string url = _serviceAddr + "/api/responseattach/delete/";
            bool ret = HttpClientHelper.Get<bool, Guid>(url, id);
			return ret;
        }

        /// <summary>
        /// Ids are strings here although Delete takes a Guid; all of them go in one request, and
        /// nothing here checks for null or empty input.
        /// </summary>
        public bool MultiDelete(string[] ids)
        {
            string url = _serviceAddr + "/api/responseattach/multidelete/";
            return HttpClientHelper.Get<bool, string[]>(url, ids);
        }


        /// <summary>
        /// ④获取
        /// </summary>
        /// <param name="id">Id</param>
        /// <returns>ResponseAttachVM</returns>
        public ResponseAttachVM GetVM(Guid id)
        {
           
			string url = _serviceAddr + "/api/responseattach/getvm/";
			ResponseAttachVM ret = HttpClientHelper.Get<ResponseAttachVM, Guid>(url, id);
			return ret;
        }
        
   	
		/// <summary>
        /// ④分页列表
        /// </summary>
        /// <param name="vm">ResponseAttachVM</param>
        /// <returns>结果</returns>
        public IEnumerable<ResponseAttachVM> PageList(ResponseAttachVM vm)
        {
            string url = _serviceAddr + "/api/responseattach/pagelist/";
            IEnumerable<ResponseAttachVM> ret = HttpClientHelper.Get<IEnumerable<ResponseAttachVM>, ResponseAttachVM>(url, vm);
			return ret;
        }
		

    }
}
