/*
 * Implements the deviation-config business interface as a thin remote proxy. Each method joins a
 * fixed route under /api/deviationconfig/ to a base address, hands that address and its single
 * argument to HttpClientHelper.Get, and returns the helper's result unchanged. The methods share
 * only the read-only base address and keep no other state, so calls need no particular order and
 * an instance can be reused. No method checks its input or catches exceptions, so any failure
 * raised by the helper reaches the caller.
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
	/// 自动生成的DeviationConfigBLL.XXXX功能方法
	/// </summary>
	public class DeviationConfigService : IDeviationConfigBLL
	{
        /// <summary>
        /// Read once from ServiceConfig when the instance is constructed, so instances already
        /// created do not see a later change to that setting.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        /// <summary>
		/// 增加
		/// </summary>
		/// <param name="viewModel"></param>
		/// <returns>true:成功  false:失败</returns>
		public bool Insert(DeviationConfigVM viewModel)
		{
            // The route is appended verbatim, so the final address is the base value followed
            // directly by this path, trailing slash included.
            string addr = _serviceAddr + "/api/deviationconfig/insert/";

            bool retVal = HttpClientHelper.Get<bool, DeviationConfigVM>(addr, viewModel);
            return retVal;
		}

		/// <summary>
		/// 更新
		/// </summary>
		/// <param name="viewModel"></param>
		/// <returns></returns>
		public bool Update(DeviationConfigVM viewModel)
		{
            string addr = _serviceAddr + "/api/deviationconfig/update/";

            bool retVal = HttpClientHelper.Get<bool, DeviationConfigVM>(addr, viewModel);
            return retVal;
		}

		/// <summary>
		/// 删除
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public bool Delete(Guid id)
		{
            string addr = _serviceAddr + "/api/deviationconfig/delete/";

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
            string addr = _serviceAddr + "/api/deviationconfig/multidelete/";

            // The ids travel as strings and are not parsed as Guids here, so malformed or
            // duplicate entries reach the endpoint unchanged.
            bool retVal = HttpClientHelper.Get<bool, string[]>(addr, ids);
            return retVal;
		}

		/// <summary>
		/// 获取数据viewModel
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public DeviationConfigVM GetVM(Guid id)
		{
            string addr = _serviceAddr + "/api/deviationconfig/getvm/";

            DeviationConfigVM retVal = HttpClientHelper.Get<DeviationConfigVM, Guid>(addr, id);
            return retVal;
		}

		/// <summary>
		/// 获取数据列表,可做为dataGrid的 itemssource
		/// </summary>
		/// <param name="vm"></param>
		/// <returns></returns>
		public IEnumerable<DeviationConfigVM> PageList(DeviationConfigVM vm)
		{
            string addr = _serviceAddr + "/api/deviationconfig/pagelist/";

            IEnumerable<DeviationConfigVM> retVal = HttpClientHelper.Get<IEnumerable<DeviationConfigVM>, DeviationConfigVM>(addr, vm);
            return retVal;
		}

    }
}
