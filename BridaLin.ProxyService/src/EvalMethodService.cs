/*
 * Supplies the evaluation-method business interface by delegating each operation to a remote route
 * under /api/evalmethod/ through HttpClientHelper.Get. Every method follows the same two steps:
 * build the address, then return the helper's typed result. The methods share only the base
 * address read when the instance is made. There is no exception handling or input checking here,
 * so any error the helper raises surfaces to the caller.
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
	/// 自动生成的EvalMethodBLL.XXXX功能方法
	/// </summary>
	public class EvalMethodService : IEvalMethodBLL
	{
        /// <summary>
        /// Initialised from ServiceConfig at construction and readonly afterwards.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        /// <summary>
		/// 增加
		/// </summary>
		/// <param name="viewModel"></param>
		/// <returns>true:成功  false:失败</returns>
		public bool Insert(EvalMethodVM viewModel)
		{
            string addr = _serviceAddr + "/api/evalmethod/insert/";

            bool retVal = HttpClientHelper.Get<bool, EvalMethodVM>(addr, viewModel);
            return retVal;
		}

		/// <summary>
		/// 更新
		/// </summary>
		/// <param name="viewModel"></param>
		/// <returns></returns>
		public bool Update(EvalMethodVM viewModel)
		{
            string addr = _serviceAddr + "/api/evalmethod/update/";

            bool retVal = HttpClientHelper.Get<bool, EvalMethodVM>(addr, viewModel);
            return retVal;
		}

		/// <summary>
		/// 删除
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public bool Delete(Guid id)
		{
            string addr = _serviceAddr + "/api/evalmethod/delete/";

            // Deletes by a single Guid, while MultiDelete below takes strings, so the two cannot
            // share an id array without conversion.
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
            string addr = _serviceAddr + "/api/evalmethod/multidelete/";

            bool retVal = HttpClientHelper.Get<bool, string[]>(addr, ids);
            return retVal;
		}

		/// <summary>
		/// 获取数据viewModel
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public EvalMethodVM GetVM(Guid id)
		{
            string addr = _serviceAddr + "/api/evalmethod/getvm/";

            // Returned without a null check, so callers must cope with any null the helper yields
            // for an unknown id.
            EvalMethodVM retVal = HttpClientHelper.Get<EvalMethodVM, Guid>(addr, id);
            return retVal;
		}

		/// <summary>
		/// 获取数据列表,可做为dataGrid的 itemssource
		/// </summary>
		/// <param name="vm"></param>
		/// <returns></returns>
		public IEnumerable<EvalMethodVM> PageList(EvalMethodVM vm)
		{
            string addr = _serviceAddr + "/api/evalmethod/pagelist/";

            IEnumerable<EvalMethodVM> retVal = HttpClientHelper.Get<IEnumerable<EvalMethodVM>, EvalMethodVM>(addr, vm);
            return retVal;
		}

    }
}
