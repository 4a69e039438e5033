/*
 * Forwards calls about stages of expert review to a remote API: insert, update, delete, lookup and
 * paged query. Every method follows one step pair: join _serviceAddr to a fixed route, then return
 * HttpClientHelper.Get's result for that URL and argument. The class holds only the address, read
 * once from ServiceConfig when an instance is created, so calls can be made in any order.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.ViewModel;
using BridaLin.Model;
using BridaLin.ServiceLib.Utility;
using BridaLin.QueryDTO;

namespace BridaLin.ProxyService
{
    /// <summary>
    /// 专家评审阶段服务
    /// </summary>
    public class NoevalStepService : INoevalStepBLL
    {
        /// <summary>
        /// 调用接口服务地址
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        /// <summary>
        /// 新增数据
        /// </summary>
        /// <param name="viewModel"></param>
        public bool Insert(NoevalStepVM viewModel)
        {
            string url = _serviceAddr + "/api/noevalstep/insert/";
            // Returns the remote bool without changing the view model.
            return HttpClientHelper.Get<bool, NoevalStepVM>(url, viewModel);
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="viewModel"></param>
        public bool Update(NoevalStepVM viewModel)
        {
            string url = _serviceAddr + "/api/noevalstep/update/";
            return HttpClientHelper.Get<bool, NoevalStepVM>(url, viewModel);
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="id"></param>
        public bool Delete(Guid id)
        {
            string url = _serviceAddr + "/api/noevalstep/delete/";
            // Delete takes a Guid, while MultiDelete below takes string ids, so callers must match
            // each path's id format.
            return HttpClientHelper.Get<bool, Guid>(url, id);
        }

        /// <summary>
        /// 多选删除
        /// </summary>
        /// <param name="ids"></param>
        public bool MultiDelete(string[] ids)
        {
            string url = _serviceAddr + "/api/noevalstep/multidelete/";
            // All selected ids go out in one call and share one bool result.
            return HttpClientHelper.Get<bool, string[]>(url, ids);
        }

        /// <summary>
        /// 通过id获取数据
        /// </summary>
        /// <param name="id"></param>
        public NoevalStepVM GetVM(Guid id)
        {
            string url = _serviceAddr + "/api/noevalstep/getvm/";
            // The fetched stage comes back typed as NoevalStepVM. This method adds no handling of
            // its own for an unknown id.
            return HttpClientHelper.Get<NoevalStepVM, Guid>(url, id);
        }

        /// <summary>
        /// 分页查询
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public IEnumerable<NoevalStepVM> PageList(NoevalStepVM vm)
        {
            string url = _serviceAddr + "/api/noevalstep/pagelist/";
            // The filter and the result elements share one type. Any paging values must be placed
            // on vm, since it is the only input.
            return HttpClientHelper.Get<IEnumerable<NoevalStepVM>, NoevalStepVM>(url, vm);
        }
    }
}
