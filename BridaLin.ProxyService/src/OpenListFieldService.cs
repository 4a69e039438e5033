/*
 * Forwards calls about field details of bid-opening lists to a remote API: single and batch
 * insert, update, delete, lookup and paged query. Each method joins _serviceAddr to a fixed route
 * and returns what HttpClientHelper.Get yields, typed as the method declares. Insert is the one
 * method whose answer is read as a string rather than a bool, so callers of Insert and BatchInsert
 * get differently typed results.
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
    /// 开标清单字段明细服务
    /// </summary>
    public class OpenListFieldService : IOpenListFieldBLL
    {
        /// <summary>
        /// 调用接口服务地址
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        /// <summary>
        /// 新增数据
        /// </summary>
        /// <param name="viewModel"></param>
        public string Insert(OpenListFieldVM viewModel)
        {
            string url = _serviceAddr + "/api/openlistfield/insert/";
            // The remote answer is requested as a string, unlike every other write in this class.
            // Changing the type argument would change what the helper is asked to produce.
            return HttpClientHelper.Get<string, OpenListFieldVM>(url, viewModel);
        }

        /// <summary>
        /// The whole list goes out in one call and yields one bool, unlike Insert, which yields a
        /// string for a single record. The route keeps its mixed-case spelling BatchInsert as
        /// written.
        /// </summary>
        public bool BatchInsert(List<OpenListFieldVM> list)
        {
            string url = _serviceAddr + "/api/openlistfield/BatchInsert/";
            return HttpClientHelper.Get<bool, List<OpenListFieldVM>>(url, list);
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="viewModel"></param>
        public bool Update(OpenListFieldVM viewModel)
        {
            string url = _serviceAddr + "/api/openlistfield/update/";
            return HttpClientHelper.Get<bool, OpenListFieldVM>(url, viewModel);
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="id"></param>
        public bool Delete(Guid id)
        {
            string url = _serviceAddr + "/api/openlistfield/delete/";
            // Delete takes a Guid, while MultiDelete below takes string ids.
            return HttpClientHelper.Get<bool, Guid>(url, id);
        }

        /// <summary>
        /// 多选删除
        /// </summary>
        /// <param name="ids"></param>
        public bool MultiDelete(string[] ids)
        {
            string url = _serviceAddr + "/api/openlistfield/multidelete/";
            // All ids travel in one array, and a single bool reports on the lot.
            return HttpClientHelper.Get<bool, string[]>(url, ids);
        }

        /// <summary>
        /// 通过id获取数据
        /// </summary>
        /// <param name="id"></param>
        public OpenListFieldVM GetVM(Guid id)
        {
            string url = _serviceAddr + "/api/openlistfield/getvm/";
            return HttpClientHelper.Get<OpenListFieldVM, Guid>(url, id);
        }

        /// <summary>
        /// 分页查询
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public IEnumerable<OpenListFieldVM> PageList(OpenListFieldVM vm)
        {
            string url = _serviceAddr + "/api/openlistfield/pagelist/";
            // vm is both the query and the element type of the returned sequence.
            return HttpClientHelper.Get<IEnumerable<OpenListFieldVM>, OpenListFieldVM>(url, vm);
        }
    }
}
