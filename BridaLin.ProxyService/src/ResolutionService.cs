/*
 * Implements IResolutionBLL by relaying every resolution operation to a remote endpoint under
 * /api/resolution/. Each method appends its fixed path to the base address captured at
 * construction, gives the URL and its single argument to HttpClientHelper.Get, and returns the
 * result without inspecting it. The methods hold no shared state but that address, so call order
 * does not matter here.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.Model;
using BridaLin.ViewModel;
using BridaLin.ServiceLib.Utility;


namespace BridaLin.ProxyService
{
    public class ResolutionService : IResolutionBLL
    {
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        /// <summary>
        /// ④新增
        /// </summary>
        /// <param name="vm">ResolutionVM</param>
        public bool Insert(ResolutionVM viewModel)
        {
           
			string url = _serviceAddr + "/api/resolution/insert/";
            bool ret = HttpClientHelper.Get<bool, ResolutionVM>(url, viewModel);
			return ret;
        }


		/// <summary>
        /// ④更新
        /// </summary>
        /// <param name="vm">ResolutionVM</param>
        public bool Update(ResolutionVM viewModel)
        {
           
			string url = _serviceAddr + "/api/resolution/update/";
            bool ret = HttpClientHelper.Get<bool, ResolutionVM>(url, viewModel);
			return ret;
        }


		/// <summary>
        /// ④删除
        /// </summary>
        /// <param name="id">Id</param>
        /// <returns>是否成功</returns>
        public bool Delete(Guid id)
        {
           
			string url = _serviceAddr + "/api/resolution/delete/";
            bool ret = HttpClientHelper.Get<bool, Guid>(url, id);
			return ret;
        }

        /// <summary>
        /// Deletes by a string array of ids in one request, while Delete takes a single Guid; the
        /// array is forwarded unchecked, so null or empty input reaches the helper as given.
        /// </summary>
        public bool MultiDelete(string[] ids)
        {
            string url = _serviceAddr + "/api/resolution/multidelete/";
            return HttpClientHelper.Get<bool, string[]>(url, ids);
        }


        /// <summary>
        /// ④获取
        /// </summary>
        /// <param name="id">Id</param>
        /// <returns>ResolutionVM</returns>
        public ResolutionVM GetVM(Guid id)
        {
           
			string url = _serviceAddr + "/api/resolution/getvm/";
			ResolutionVM ret = HttpClientHelper.Get<ResolutionVM, Guid>(url, id);
			return ret;
        }
        
   	
		/// <summary>
        /// ④分页列表
        /// </summary>
        /// <param name="vm">ResolutionVM</param>
        /// <returns>结果</returns>
        public IEnumerable<ResolutionVM> PageList(ResolutionVM vm)
        {
            // The ResolutionVM passed in is the only request data, so any filter or paging values
            // must be set on it before the call.
            string url = _serviceAddr + "/api/resolution/pagelist/";
            IEnumerable<ResolutionVM> ret = HttpClientHelper.Get<IEnumerable<ResolutionVM>, ResolutionVM>(url, vm);
			return ret;
        }
		

    }
}
