/*
 * Maps the evaluation-method-template business interface onto remote routes under
 * /api/evalmethodtemplate/, so code written against the interface runs against the remote
 * endpoints. Each method concatenates its route onto the shared base address and returns
 * HttpClientHelper.Get's result as its own. The helper's two type arguments name the result and
 * the single argument, in that order. Nothing else is stored, so the methods are independent of
 * each other.
 */
using System;
using System.Collections.Generic;
using BridaLin.ViewModel;
using BridaLin.IBLL;
using BridaLin.ServiceLib.Utility;
using BridaLin.QueryDTO;

namespace BridaLin.ProxyService
{
	/// <summary>
	/// 自动生成的EvalMethodTemplateBLL.XXXX功能方法
	/// </summary>
	public class EvalMethodTemplateService : IEvalMethodTemplateBLL
	{
        /// <summary>
        /// Copied from ServiceConfig once per instance, so a new instance must be built to pick up
        /// a changed setting.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        /// <summary>
		/// 增加
		/// </summary>
		/// <param name="viewModel"></param>
		/// <returns>true:成功  false:失败</returns>
		public bool Insert(EvalMethodTemplateVM viewModel)
		{
            string addr = _serviceAddr + "/api/evalmethodtemplate/insert/";

            bool retVal = HttpClientHelper.Get<bool, EvalMethodTemplateVM>(addr, viewModel);
            return retVal;
		}

		/// <summary>
		/// 更新
		/// </summary>
		/// <param name="viewModel"></param>
		/// <returns></returns>
		public bool Update(EvalMethodTemplateVM viewModel)
		{
            // This address differs from Insert only in its last segment, and the full view model
            // is sent either way, so the receiving side tells the two operations apart only by
            // route.
            string addr = _serviceAddr + "/api/evalmethodtemplate/update/";

            bool retVal = HttpClientHelper.Get<bool, EvalMethodTemplateVM>(addr, viewModel);
            return retVal;
		}

		/// <summary>
		/// 删除
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public bool Delete(Guid id)
		{
            string addr = _serviceAddr + "/api/evalmethodtemplate/delete/";

            bool retVal = HttpClientHelper.Get<bool, Guid>(addr, id);
            return retVal;
		}

		/// <summary>
		/// 多项删除
		/// </summary>
		/// <param name="ids">多个id</param>
		/// <returns></returns>
		public bool MultiDelete(string[] ids)
		{
            string addr = _serviceAddr + "/api/evalmethodtemplate/multidelete/";

            bool retVal = HttpClientHelper.Get<bool, string[]>(addr, ids);
            return retVal;
		}

		/// <summary>
		/// 获取数据viewModel
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public EvalMethodTemplateVM GetVM(Guid id)
		{
            string addr = _serviceAddr + "/api/evalmethodtemplate/getvm/";

            EvalMethodTemplateVM retVal = HttpClientHelper.Get<EvalMethodTemplateVM, Guid>(addr, id);
            return retVal;
		}

		/// <summary>
		/// 获取数据列表,可做为dataGrid的 itemssource
		/// </summary>
		/// <param name="vm"></param>
		/// <returns></returns>
		public IEnumerable<EvalMethodTemplateVM> PageList(EvalMethodTemplateVM vm)
		{
            string addr = _serviceAddr + "/api/evalmethodtemplate/pagelist/";

            // The query view model is sent whole; no filtering, paging or ordering happens in this
            // method.
            IEnumerable<EvalMethodTemplateVM> retVal = HttpClientHelper.Get<IEnumerable<EvalMethodTemplateVM>, EvalMethodTemplateVM>(addr, vm);
            return retVal;
		}
    }
}
