/*
 * Forwards insert, update, delete, lookup and paged-query calls for bid-opening lists to a remote
 * API. Each method joins the shared _serviceAddr, read from ServiceConfig once when an instance is
 * created, to a fixed lowercase route. It then returns HttpClientHelper.Get's result as the
 * declared type. No local checks, caching or extra state are involved.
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
    /// 开标清单服务
    /// </summary>
    public class OpenListService : IOpenListBLL
    {
        /// <summary>
        /// 调用接口服务地址
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        /// <summary>
        /// 新增数据
        /// </summary>
        /// <param name="viewModel"></param>
        public bool Insert(OpenListVM viewModel)
        {
            string url = _serviceAddr + "/api/openlist/insert/";
            // Returns the remote bool and leaves the view model unchanged.
            return HttpClientHelper.Get<bool, OpenListVM>(url, viewModel);
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="viewModel"></param>
        public bool Update(OpenListVM viewModel)
        {
            string url = _serviceAddr + "/api/openlist/update/";
            return HttpClientHelper.Get<bool, OpenListVM>(url, viewModel);
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="id"></param>
        public bool Delete(Guid id)
        {
            string url = _serviceAddr + "/api/openlist/delete/";
            // Delete names one list by Guid, while MultiDelete below takes strings.
            return HttpClientHelper.Get<bool, Guid>(url, id);
        }

        /// <summary>
        /// 多选删除
        /// </summary>
        /// <param name="ids"></param>
        public bool MultiDelete(string[] ids)
        {
            string url = _serviceAddr + "/api/openlist/multidelete/";
            // One call carries all ids, and its one bool cannot show which ids succeeded.
            return HttpClientHelper.Get<bool, string[]>(url, ids);
        }

        /// <summary>
        /// 通过id获取数据
        /// </summary>
        /// <param name="id"></param>
        public OpenListVM GetVM(Guid id)
        {
            string url = _serviceAddr + "/api/openlist/getvm/";
            // The lookup result is typed as OpenListVM. Any handling of an unknown id is left to
            // the helper and the remote side.
            return HttpClientHelper.Get<OpenListVM, Guid>(url, id);
        }

        /// <summary>
        /// 分页查询
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public IEnumerable<OpenListVM> PageList(OpenListVM vm)
        {
            string url = _serviceAddr + "/api/openlist/pagelist/";
            // vm is the only query input, and the result elements share its type.
            return HttpClientHelper.Get<IEnumerable<OpenListVM>, OpenListVM>(url, vm);
        }
    }
}
