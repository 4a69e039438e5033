/*
 * CRUD proxy for user-defined result records. Each method appends an action to
 * /api/userdefinedresult/ on the configured address, passes its one argument to
 * HttpClientHelper.Get and returns the result unchanged. Insert and Update send a full view model,
 * Delete and GetVM a Guid, MultiDelete a string array of ids, and PageList a view model as its
 * request.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.Model;
using BridaLin.ViewModel;
using BridaLin.ServiceLib.Utility;

namespace BridaLin.ProxyService
{
    public class UserDefinedResultService : IUserDefinedResultBLL
    {
        /// <summary>
        ///  ip地址和端口号
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;


        /// <summary>
        /// The bool is the helper's reply as-is; this method adds no check of its own.
        /// </summary>
        public bool Insert(UserDefinedResultVM viewModel)
        {
            string url = _serviceAddr + "/api/userdefinedresult/insert/";

            //调用HttpClientHelper工具类的Get线程,用httpbase直接响应获取
            var result = HttpClientHelper.Get<bool,UserDefinedResultVM>(url, viewModel);
            return result;
        }
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="viewModel"></param>
         public bool Update(UserDefinedResultVM viewModel)
        {
            string url = _serviceAddr + "/api/userdefinedresult/update/";

            //调用HttpClientHelper工具类的Get线程,用httpbase直接响应获取
            var result = HttpClientHelper.Get<bool,UserDefinedResultVM>(url, viewModel);
            return result;
        }         
        /// <summary>
        /// 删除
        /// </summary>  
        /// <param name="id"></param>
        /// <returns></returns>
         public bool Delete(Guid id)
        {
            string url = _serviceAddr + "/api/userdefinedresult/delete/";

            //调用HttpClientHelper工具类的Get线程,用httpbase直接响应获取
            var result = HttpClientHelper.Get<bool,Guid>(url, id);
            return result;
        }

        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
         public bool MultiDelete(string[] ids)
        {
            // Ids go as strings here, while Delete and GetVM take a Guid, so callers convert Guids
            // to strings before a batch delete.
            string url = _serviceAddr + "/api/userdefinedresult/multidelete/";
            var result = HttpClientHelper.Get<bool,string[]>(url, ids);

            return result;
        }
        /// <summary>
        /// 获取实体数据
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
         public UserDefinedResultVM GetVM(Guid id)
        {
            string url = _serviceAddr + "/api/userdefinedresult/getvm/";

            //调用HttpClientHelper工具类的Get线程,用httpbase直接响应获取
            var result = HttpClientHelper.Get<UserDefinedResultVM,Guid>(url, id);
            return result;
        }
        /// <summary>
        /// 分页获取实体
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public IEnumerable<UserDefinedResultVM> PageList(UserDefinedResultVM vm)
        {
            // Any paging input has to travel inside the view model, since it is the only argument
            // sent.
            string url = _serviceAddr + "/api/userdefinedresult/pagelist/";

            //调用HttpClientHelper工具类的Get线程,用httpbase直接响应获取
            var result = HttpClientHelper.Get<IEnumerable<UserDefinedResultVM>,UserDefinedResultVM>(url,vm);
           
            return result;
        }
    }
}
