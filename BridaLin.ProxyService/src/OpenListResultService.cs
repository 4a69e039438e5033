/*
 * Forwards calls about result details of bid-opening lists to a remote API: insert, update,
 * delete, lookup, paged query, and an update of many results at once. Each method joins
 * _serviceAddr to a fixed route and returns HttpClientHelper.Get's result typed as declared. The
 * address is the only state, so nothing here ties one call to another, and no argument is checked
 * before it is sent.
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
    /// 开标清单结果明细服务
    /// </summary>
    public class OpenListResultService : IOpenListResultBLL
    {
        /// <summary>
        /// 调用接口服务地址
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        /// <summary>
        /// 新增数据
        /// </summary>
        /// <param name="viewModel"></param>
        public bool Insert(OpenListResultVM viewModel)
        {
            string url = _serviceAddr + "/api/openlistresult/insert/";
            // One record goes out and one bool comes back. The view model is not changed from the
            // answer.
            return HttpClientHelper.Get<bool, OpenListResultVM>(url, viewModel);
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="viewModel"></param>
        public bool Update(OpenListResultVM viewModel)
        {
            string url = _serviceAddr + "/api/openlistresult/update/";
            return HttpClientHelper.Get<bool, OpenListResultVM>(url, viewModel);
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="id"></param>
        public bool Delete(Guid id)
        {
            string url = _serviceAddr + "/api/openlistresult/delete/";
            // Delete uses a Guid. MultiDelete below expects the ids as strings.
            return HttpClientHelper.Get<bool, Guid>(url, id);
        }

        /// <summary>
        /// 多选删除
        /// </summary>
        /// <param name="ids"></param>
        public bool MultiDelete(string[] ids)
        {
            string url = _serviceAddr + "/api/openlistresult/multidelete/";
            // The array is sent whole, and its single bool covers every id.
            return HttpClientHelper.Get<bool, string[]>(url, ids);
        }

        /// <summary>
        /// 通过id获取数据
        /// </summary>
        /// <param name="id"></param>
        public OpenListResultVM GetVM(Guid id)
        {
            string url = _serviceAddr + "/api/openlistresult/getvm/";
            return HttpClientHelper.Get<OpenListResultVM, Guid>(url, id);
        }

        /// <summary>
        /// 分页查询
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public IEnumerable<OpenListResultVM> PageList(OpenListResultVM vm)
        {
            string url = _serviceAddr + "/api/openlistresult/pagelist/";
            // Query values must sit on vm, its only input. The returned elements share vm's type.
            return HttpClientHelper.Get<IEnumerable<OpenListResultVM>, OpenListResultVM>(url, vm);
        }

        /// <summary>
        /// The whole list goes out in one call, so one bool answers for all records rather than one
        /// per record. An empty or null list is passed on unchanged. The route uses the mixed-case
        /// segment UpdateOpenListResultList exactly as written.
        /// </summary>
        public bool UpdateOpenListResultList(List<OpenListResultVM> openList)
        {
            string url = _serviceAddr + "/api/openlistresult/UpdateOpenListResultList/";
            return HttpClientHelper.Get<bool, List<OpenListResultVM>>(url, openList);
        }
    }
}
