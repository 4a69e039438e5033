/*
 * Proxy for user-defined steps, following the same pattern as the result service. Every method
 * joins an action under /api/userdefinedstep/ to the configured service address, forwards its
 * single argument through HttpClientHelper.Get and returns the typed reply without change. Inserts
 * and updates carry a whole UserDefinedStepVM, single delete and fetch a Guid, batch delete an
 * array of id strings, and the list call a UserDefinedStepVM.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.Model;
using BridaLin.ViewModel;
using BridaLin.ServiceLib.Utility;

namespace BridaLin.ProxyService
{
    public class UserDefinedStepService : IUserDefinedStepBLL
    {
        /// <summary>
        ///  ip地址和端口号
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;


        public bool Insert(UserDefinedStepVM viewModel)
        {
            string url = _serviceAddr + "/api/userdefinedstep/insert/";

            //调用HttpClientHelper工具类的Get线程,用httpbase直接响应获取
            var result = HttpClientHelper.Get<bool,UserDefinedStepVM>(url, viewModel);
            return result;
        }
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="viewModel"></param>
         public bool Update(UserDefinedStepVM viewModel)
        {
            // Update sends the same argument type as Insert, so only the route tells the remote
            // side which action is meant.
            string url = _serviceAddr + "/api/userdefinedstep/update/";

            //调用HttpClientHelper工具类的Get线程,用httpbase直接响应获取
            var result = HttpClientHelper.Get<bool,UserDefinedStepVM>(url, viewModel);
            return result;
        }         
        /// <summary>
        /// 删除
        /// </summary>  
        /// <param name="id"></param>
        /// <returns></returns>
         public bool Delete(Guid id)
        {
            string url = _serviceAddr + "/api/userdefinedstep/delete/";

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
            // Batch delete takes id strings rather than Guids like Delete, and gets one bool for
            // the whole set.
            string url = _serviceAddr + "/api/userdefinedstep/multidelete/";
            var result = HttpClientHelper.Get<bool,string[]>(url, ids);

            return result;
        }
        /// <summary>
        /// 获取实体数据
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
         public UserDefinedStepVM GetVM(Guid id)
        {
            string url = _serviceAddr + "/api/userdefinedstep/getvm/";

            //调用HttpClientHelper工具类的Get线程,用httpbase直接响应获取
            var result = HttpClientHelper.Get<UserDefinedStepVM,Guid>(url, id);
            return result;
        }
        /// <summary>
        /// 分页获取实体
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public IEnumerable<UserDefinedStepVM> PageList(UserDefinedStepVM vm)
        {
            // The single view model is the whole request, so any filter or paging values have to
            // be set on it before the call.
            string url = _serviceAddr + "/api/userdefinedstep/pagelist/";

            //调用HttpClientHelper工具类的Get线程,用httpbase直接响应获取
            var result = HttpClientHelper.Get<IEnumerable<UserDefinedStepVM>,UserDefinedStepVM>(url,vm);
           
            return result;
        }
    }
}
