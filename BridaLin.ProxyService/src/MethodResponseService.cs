/*
 * Forwards calls about stored method-response records to a remote API: insert, update, delete,
 * lookup and paged query. Each method appends a fixed lowercase route to _serviceAddr and returns
 * HttpClientHelper.Get's result as the declared type. No state other than the address is kept, and
 * no input is checked here, so null or empty arguments reach the helper unchanged.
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
    /// 方法接口返回值服务
    /// </summary>
    public class MethodResponseService : IMethodResponseBLL
    {
        /// <summary>
        /// 调用接口服务地址
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        /// <summary>
        /// 新增数据
        /// </summary>
        /// <param name="viewModel"></param>
        public bool Insert(MethodResponseVM viewModel)
        {
            string url = _serviceAddr + "/api/methodresponse/insert/";
            // One record is sent and one bool comes back. The view model is not updated from the
            // remote answer.
            return HttpClientHelper.Get<bool, MethodResponseVM>(url, viewModel);
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="viewModel"></param>
        public bool Update(MethodResponseVM viewModel)
        {
            string url = _serviceAddr + "/api/methodresponse/update/";
            return HttpClientHelper.Get<bool, MethodResponseVM>(url, viewModel);
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="id"></param>
        public bool Delete(Guid id)
        {
            string url = _serviceAddr + "/api/methodresponse/delete/";
            // Delete names a single record by Guid. MultiDelete below takes strings, so the id
            // format differs between the two paths.
            return HttpClientHelper.Get<bool, Guid>(url, id);
        }

        /// <summary>
        /// 多选删除
        /// </summary>
        /// <param name="ids"></param>
        public bool MultiDelete(string[] ids)
        {
            string url = _serviceAddr + "/api/methodresponse/multidelete/";
            // The full array goes out in one call, so partial success cannot be told apart from
            // the single bool returned.
            return HttpClientHelper.Get<bool, string[]>(url, ids);
        }

        /// <summary>
        /// 通过id获取数据
        /// </summary>
        /// <param name="id"></param>
        public MethodResponseVM GetVM(Guid id)
        {
            string url = _serviceAddr + "/api/methodresponse/getvm/";
            // The result type given to the helper must match MethodResponseVM. Changing this
            // signature alone would not change what the remote side sends.
            return HttpClientHelper.Get<MethodResponseVM, Guid>(url, id);
        }

        /// <summary>
        /// 分页查询
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public IEnumerable<MethodResponseVM> PageList(MethodResponseVM vm)
        {
            string url = _serviceAddr + "/api/methodresponse/pagelist/";
            // vm carries all query values, since it is the only argument. The result's element
            // type is the same VM type.
            return HttpClientHelper.Get<IEnumerable<MethodResponseVM>, MethodResponseVM>(url, vm);
        }
    }
}
