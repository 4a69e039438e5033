/*
 * Proxies the enum business interface to remote endpoints under /api/enum/. Every operation builds
 * its route from the shared base address and delegates to HttpClientHelper.Get, whose first type
 * argument is the expected result type and whose second is the argument type. The class holds no
 * mutable state, so its methods do not depend on one another or on call order.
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
	/// 自动生成的EnumBLL.XXXX功能方法
	/// </summary>
	public class EnumService : IEnumBLL
	{
        /// <summary>
        /// Captured when the object is created and never reassigned, so every method of one
        /// instance targets the same host.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        /// <summary>
		/// 增加
		/// </summary>
		/// <param name="viewModel"></param>
		/// <returns>true:成功  false:失败</returns>
		public bool Insert(EnumVM viewModel)
		{
            string addr = _serviceAddr + "/api/enum/insert/";

            // Success is exactly the boolean the helper yields; nothing here confirms that the row
            // was stored.
            bool retVal = HttpClientHelper.Get<bool, EnumVM>(addr, viewModel);
            return retVal;
		}

		/// <summary>
		/// 更新
		/// </summary>
		/// <param name="viewModel"></param>
		/// <returns></returns>
		public bool Update(EnumVM viewModel)
		{
            string addr = _serviceAddr + "/api/enum/update/";

            bool retVal = HttpClientHelper.Get<bool, EnumVM>(addr, viewModel);
            return retVal;
		}

		/// <summary>
		/// 删除
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public bool Delete(Guid id)
		{
            string addr = _serviceAddr + "/api/enum/delete/";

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
            string addr = _serviceAddr + "/api/enum/multidelete/";

            bool retVal = HttpClientHelper.Get<bool, string[]>(addr, ids);
            return retVal;
		}

		/// <summary>
		/// 获取数据viewModel
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public EnumVM GetVM(Guid id)
		{
            string addr = _serviceAddr + "/api/enum/getvm/";

            // The result is returned without a null check, so callers must handle any null the
            // helper yields.
            EnumVM retVal = HttpClientHelper.Get<EnumVM, Guid>(addr, id);
            return retVal;
		}

		/// <summary>
		/// 获取数据列表,可做为dataGrid的 itemssource
		/// </summary>
		/// <param name="vm"></param>
		/// <returns></returns>
		public IEnumerable<EnumVM> PageList(EnumVM vm)
		{
            string addr = _serviceAddr + "/api/enum/pagelist/";

            IEnumerable<EnumVM> retVal = HttpClientHelper.Get<IEnumerable<EnumVM>, EnumVM>(addr, vm);
            return retVal;
		}

    }
}
