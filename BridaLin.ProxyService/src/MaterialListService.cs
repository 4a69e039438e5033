/*
 * Forwards create, update, delete, lookup and paged-query calls for meeting material records to a
 * remote API. Each method joins its own fixed route to the address in _serviceAddr and passes that
 * URL and its argument to HttpClientHelper.Get. The helper's result comes back as the type the
 * method declares. The class keeps no state besides that address, so its calls need no order, and
 * nothing is checked or cached locally before or after a call.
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
    /// 会议材料服务
    /// </summary>
    public class MaterialListService : IMaterialListBLL
    {
        /// <summary>
        /// 调用接口服务地址
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        /// <summary>
        /// 新增数据
        /// </summary>
        /// <param name="viewModel"></param>
        public bool Insert(MaterialListVM viewModel)
        {
            // Every route both starts and ends with a slash and is joined to the address by plain
            // concatenation, so the configured address supplies everything before "/api".
            string url = _serviceAddr + "/api/materiallist/insert/";
            return HttpClientHelper.Get<bool, MaterialListVM>(url, viewModel);
        }

        /// <summary>
        /// The whole list goes out in one call, so the caller gets one bool for the batch, not one
        /// per item. An empty or null list is handed on unchanged.
        /// </summary>
        public bool InsertMaterialList(List<MaterialListVM> lstModel)
        {
            string url = _serviceAddr + "/api/materiallist/insertmateriallist/";
            return HttpClientHelper.Get<bool, List<MaterialListVM>>(url, lstModel);
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="viewModel"></param>
        public bool Update(MaterialListVM viewModel)
        {
            string url = _serviceAddr + "/api/materiallist/update/";
            return HttpClientHelper.Get<bool, MaterialListVM>(url, viewModel);
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="id"></param>
        public bool Delete(Guid id)
        {
            string url = _serviceAddr + "/api/materiallist/delete/";
            // Delete names a single record by Guid, while MultiDelete below takes ids as strings,
            // so callers holding Guids must convert them for the multi-select path.
            return HttpClientHelper.Get<bool, Guid>(url, id);
        }

        /// <summary>
        /// 多选删除
        /// </summary>
        /// <param name="ids"></param>
        public bool MultiDelete(string[] ids)
        {
            string url = _serviceAddr + "/api/materiallist/multidelete/";
            return HttpClientHelper.Get<bool, string[]>(url, ids);
        }

        /// <summary>
        /// 通过id获取数据
        /// </summary>
        /// <param name="id"></param>
        public MaterialListVM GetVM(Guid id)
        {
            string url = _serviceAddr + "/api/materiallist/getvm/";
            return HttpClientHelper.Get<MaterialListVM, Guid>(url, id);
        }

        /// <summary>
        /// 分页查询
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public IEnumerable<MaterialListVM> PageList(MaterialListVM vm)
        {
            string url = _serviceAddr + "/api/materiallist/pagelist/";
            // The view model acts both as the query and as the element type of the result. Any
            // filter or paging values must be set on vm, since no other argument reaches the
            // remote side.
            return HttpClientHelper.Get<IEnumerable<MaterialListVM>, MaterialListVM>(url, vm);
        }
    }
}
