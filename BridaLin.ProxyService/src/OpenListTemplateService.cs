/*
 * Forwards calls about templates for bid-opening lists to a remote API: insert, update, delete,
 * lookup, paged query, and inserting many templates in one call. Every method joins _serviceAddr
 * to a fixed route and returns HttpClientHelper.Get's result for that URL and argument, typed as
 * the method declares. The address is the only state, so the methods can be called in any order,
 * and no argument is checked locally.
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
    /// 开标清单模板服务
    /// </summary>
    public class OpenListTemplateService : IOpenListTemplateBLL
    {
        /// <summary>
        /// 调用接口服务地址
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        /// <summary>
        /// 新增数据
        /// </summary>
        /// <param name="viewModel"></param>
        public bool Insert(OpenListTemplateVM viewModel)
        {
            string url = _serviceAddr + "/api/openlisttemplate/insert/";
            // Returns the remote bool. The view model is not updated from the answer.
            return HttpClientHelper.Get<bool, OpenListTemplateVM>(url, viewModel);
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="viewModel"></param>
        public bool Update(OpenListTemplateVM viewModel)
        {
            string url = _serviceAddr + "/api/openlisttemplate/update/";
            return HttpClientHelper.Get<bool, OpenListTemplateVM>(url, viewModel);
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="id"></param>
        public bool Delete(Guid id)
        {
            string url = _serviceAddr + "/api/openlisttemplate/delete/";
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
            string url = _serviceAddr + "/api/openlisttemplate/multidelete/";
            // The whole array is sent at once and answered with a single bool.
            return HttpClientHelper.Get<bool, string[]>(url, ids);
        }

        /// <summary>
        /// 通过id获取数据
        /// </summary>
        /// <param name="id"></param>
        public OpenListTemplateVM GetVM(Guid id)
        {
            string url = _serviceAddr + "/api/openlisttemplate/getvm/";
            return HttpClientHelper.Get<OpenListTemplateVM, Guid>(url, id);
        }

        /// <summary>
        /// 分页查询
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public IEnumerable<OpenListTemplateVM> PageList(OpenListTemplateVM vm)
        {
            string url = _serviceAddr + "/api/openlisttemplate/pagelist/";
            // All filter and paging values must be set on vm, and the returned elements are of the
            // same type.
            return HttpClientHelper.Get<IEnumerable<OpenListTemplateVM>, OpenListTemplateVM>(url, vm);
        }

        /// <summary>
        /// Sends the full list in one call, so a single bool covers the whole batch, not each
        /// template. An empty or null list is handed on unchanged. The route segment MultiInsert
        /// keeps its mixed case, unlike the lowercase routes above.
        /// </summary>
        public bool MultiInsert(List<OpenListTemplateVM> lstForInsert)
        {
            string url = _serviceAddr + "/api/openlisttemplate/MultiInsert/";
            return HttpClientHelper.Get<bool, List<OpenListTemplateVM>>(url, lstForInsert);
        }
    }
}
