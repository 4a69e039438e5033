/*
 * Provides the price-configuration business interface over remote calls. Each method appends a
 * route under /api/evalpriceconfig/ to the configured base address and returns what
 * HttpClientHelper.Get produces for that route and argument. There is no caching, so repeated
 * GetVM or PageList calls each go to the helper again. The methods share only the base address, so
 * any order of calls is valid.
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
	/// 自动生成的EvalPriceConfigBLL.XXXX功能方法
	/// </summary>
	public class EvalPriceConfigService : IEvalPriceConfigBLL
	{
        /// <summary>
        /// Evaluated during construction, before any method can run, so every address this instance
        /// builds uses the same base.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        /// <summary>
		/// 增加
		/// </summary>
		/// <param name="viewModel"></param>
		/// <returns>true:成功  false:失败</returns>
		public bool Insert(EvalPriceConfigVM viewModel)
		{
            string addr = _serviceAddr + "/api/evalpriceconfig/insert/";

            bool retVal = HttpClientHelper.Get<bool, EvalPriceConfigVM>(addr, viewModel);
            return retVal;
		}

		/// <summary>
		/// 更新
		/// </summary>
		/// <param name="viewModel"></param>
		/// <returns></returns>
		public bool Update(EvalPriceConfigVM viewModel)
		{
            string addr = _serviceAddr + "/api/evalpriceconfig/update/";

            bool retVal = HttpClientHelper.Get<bool, EvalPriceConfigVM>(addr, viewModel);
            return retVal;
		}

		/// <summary>
		/// 删除
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public bool Delete(Guid id)
		{
            string addr = _serviceAddr + "/api/evalpriceconfig/delete/";

            // The id is passed as a Guid value, unlike MultiDelete, which sends strings.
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
            string addr = _serviceAddr + "/api/evalpriceconfig/multidelete/";

            // An empty or null array is not intercepted here, so the outcome depends on the helper
            // and the endpoint.
            bool retVal = HttpClientHelper.Get<bool, string[]>(addr, ids);
            return retVal;
		}

		/// <summary>
		/// 获取数据viewModel
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public EvalPriceConfigVM GetVM(Guid id)
		{
            string addr = _serviceAddr + "/api/evalpriceconfig/getvm/";

            EvalPriceConfigVM retVal = HttpClientHelper.Get<EvalPriceConfigVM, Guid>(addr, id);
            return retVal;
		}

		/// <summary>
		/// 获取数据列表,可做为dataGrid的 itemssource
		/// </summary>
		/// <param name="vm"></param>
		/// <returns></returns>
		public IEnumerable<EvalPriceConfigVM> PageList(EvalPriceConfigVM vm)
		{
            string addr = _serviceAddr + "/api/evalpriceconfig/pagelist/";

            IEnumerable<EvalPriceConfigVM> retVal = HttpClientHelper.Get<IEnumerable<EvalPriceConfigVM>, EvalPriceConfigVM>(addr, vm);
            return retVal;
		}

    }
}
