/*
 * Evaluation departments are created, changed, deleted and queried through a remote API. Each
 * method appends a lowercase route under /api/department/ to the shared base address and passes
 * that URL and its single argument to HttpClientHelper.Get. The first type argument sets the
 * return type. Nothing is validated or cached here, so each call stands alone.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.ViewModel;

using BridaLin.QueryDTO;
using BridaLin.ServiceLib.Utility;

namespace BridaLin.ProxyService
{
    public class DepartmentService : IDepartmentBLL
    {
        /// <summary>
        /// This is read once per instance from ServiceConfig.ToolAzureAddr. A base of B makes
        /// Update call B/api/department/update/.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;
        /// <summary>
        /// 新增评标部门
        /// </summary>
        /// <param name="viewModel">评标部门ViewModel</param>
        /// <returns>成功true，失败false</returns>
        public bool Insert(DepartmentVM viewModel)
        {
            var url = _serviceAddr + "/api/department/insert/";

            return HttpClientHelper.Get<bool, DepartmentVM>(url, viewModel);
        }

        /// <summary>
        /// 编辑评标部门
        /// </summary>
        /// <param name="viewModel">评标部门ViewModel</param>
        /// <returns>成功true，失败false</returns>
        public bool Update(DepartmentVM viewModel)
        {
            var url = _serviceAddr + "/api/department/update/";

            return HttpClientHelper.Get<bool, DepartmentVM>(url, viewModel);
        }

        /// <summary>
        /// 删除评标部门
        /// </summary>
        /// <param name="id">评标部门ID</param>
        /// <returns>成功true，失败false</returns>
        public bool Delete(Guid id)
        {
            var url = _serviceAddr + "/api/department/delete/";

            // This sends a single Guid, while MultiDelete below sends a string array in one
            // request.
            return HttpClientHelper.Get<bool, Guid>(url, id);
        }

        /// <summary>
        /// 多条删除评标部门
        /// </summary>
        /// <param name="ids">评标部门ID</param>
        /// <returns>成功true，失败false</returns>
        public bool MultiDelete(string[] ids)
        {
            var url = _serviceAddr + "/api/department/multidelete/";

            // The entire array goes in one call, and one bool covers the batch. An empty or null
            // array is passed on unchanged.
            return HttpClientHelper.Get<bool, string[]>(url, ids);
        }

        /// <summary>
        /// 获取评标部门ViewModel
        /// </summary>
        /// <param name="id">评标部门ID</param>
        /// <returns>评标部门ViewModel对象</returns>
        public DepartmentVM GetVM(Guid id)
        {
            var url = _serviceAddr + "/api/department/getvm/";

            return HttpClientHelper.Get<DepartmentVM, Guid>(url, id);
        }

        /// <summary>
        /// 分页查询评标部门
        /// </summary>
        /// <param name="vm">查询统一入口</param>
        /// <returns>评标部门ViewModel列表</returns>
        public IEnumerable<DepartmentVM> PageList(DepartmentVM vm)
        {
            var url = _serviceAddr + "/api/department/pagelist/";

            // Any filter or paging values travel inside the view model, which is the only
            // argument. The result is typed as IEnumerable, not List.
            return HttpClientHelper.Get<IEnumerable<DepartmentVM>, DepartmentVM>(url, vm);
        }
    }
}
