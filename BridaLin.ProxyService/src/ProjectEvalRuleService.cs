/*
 * Forwards the project evaluation rule operations of IProjectEvalRuleBLL to remote endpoints under
 * /api/projectevalrule/. Each method joins the shared base address with its own fixed path, passes
 * that URL and its one argument to HttpClientHelper.Get, and returns what the helper gives back
 * without checking it. Unlike several sibling proxies, it offers no paged list.
 */
using System;
using BridaLin.IBLL;
using BridaLin.Model;
using BridaLin.ViewModel;
using BridaLin.ServiceLib.Utility;

namespace BridaLin.ProxyService
{
    public class ProjectEvalRuleService : IProjectEvalRuleBLL
    {
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;
        /// <summary>
        /// ④新增
        /// </summary>
        /// <param name="vm">ProjectEvalRuleVM</param>
        public bool Insert(ProjectEvalRuleVM viewModel)
        {
           
			string url = _serviceAddr + "/api/projectevalrule/insert/";
            bool ret = HttpClientHelper.Get<bool, ProjectEvalRuleVM>(url, viewModel);
			return ret;
        }


		/// <summary>
        /// ④更新
        /// </summary>
        /// <param name="vm">ProjectEvalRuleVM</param>
        public bool Update(ProjectEvalRuleVM viewModel)
        {
           
			string url = _serviceAddr + "/api/projectevalrule/update/";
            bool ret = HttpClientHelper.Get<bool, ProjectEvalRuleVM>(url, viewModel);
			return ret;
        }


		/// <summary>
        /// ④删除
        /// </summary>
        /// <param name="id">Id</param>
        /// <returns>是否成功</returns>
        public bool Delete(Guid id)
        {
           
			string url = _serviceAddr + "/api/projectevalrule/delete/";
            bool ret = HttpClientHelper.Get<bool, Guid>(url, id);
			return ret;
        }

        /// <summary>
        /// The ids arrive as strings rather than Guids and are forwarded as one array in a single
        /// call; a null or empty array is not caught here and reaches the helper unchanged.
        /// </summary>
        public bool MultiDelete(string[] ids)
        {
            string url = _serviceAddr + "/api/projectevalrule/multidelete/";
            return HttpClientHelper.Get<bool, string[]>(url, ids);
        }


        /// <summary>
        /// ④获取
        /// </summary>
        /// <param name="id">Id</param>
        /// <returns>ProjectEvalRuleVM</returns>
        public ProjectEvalRuleVM GetVM(Guid id)
        {
           
			string url = _serviceAddr + "/api/projectevalrule/getvm/";
			ProjectEvalRuleVM ret = HttpClientHelper.Get<ProjectEvalRuleVM, Guid>(url, id);
			return ret;
        }
        
   	
    }
}
