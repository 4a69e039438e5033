/*
 * Implements the evaluation-process business interface by sending each operation to a route under
 * /api/evalprocess/ through HttpClientHelper.Get and returning the result unchanged. Writes yield
 * a boolean, GetVM yields a single view model, and PageList yields a sequence. The class keeps
 * only the base address, so no call order is required.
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
	/// 自动生成的EvalProcessBLL.XXXX功能方法
	/// </summary>
	public class EvalProcessService : IEvalProcessBLL
	{
        /// <summary>
        /// Assigned once from ServiceConfig during construction and never changed.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        /// <summary>
		/// 增加
		/// </summary>
		/// <param name="viewModel"></param>
		/// <returns>true:成功  false:失败</returns>
		public bool Insert(EvalProcessVM viewModel)
		{
            string addr = _serviceAddr + "/api/evalprocess/insert/";

            bool retVal = HttpClientHelper.Get<bool, EvalProcessVM>(addr, viewModel);
            return retVal;
		}

		/// <summary>
		/// 更新
		/// </summary>
		/// <param name="viewModel"></param>
		/// <returns></returns>
		public bool Update(EvalProcessVM viewModel)
		{
            string addr = _serviceAddr + "/api/evalprocess/update/";

            // Update sends the same view model type as Insert, so only the route tells the two
            // operations apart.
            bool retVal = HttpClientHelper.Get<bool, EvalProcessVM>(addr, viewModel);
            return retVal;
		}

		/// <summary>
		/// 删除
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public bool Delete(Guid id)
		{
            string addr = _serviceAddr + "/api/evalprocess/delete/";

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
            string addr = _serviceAddr + "/api/evalprocess/multidelete/";

            bool retVal = HttpClientHelper.Get<bool, string[]>(addr, ids);
            return retVal;
		}

		/// <summary>
		/// 获取数据viewModel
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public EvalProcessVM GetVM(Guid id)
		{
            string addr = _serviceAddr + "/api/evalprocess/getvm/";

            // There is no null check or fallback here, so callers receive exactly what the helper
            // returns for the id.
            EvalProcessVM retVal = HttpClientHelper.Get<EvalProcessVM, Guid>(addr, id);
            return retVal;
		}

		/// <summary>
		/// 获取数据列表,可做为dataGrid的 itemssource
		/// </summary>
		/// <param name="vm"></param>
		/// <returns></returns>
		public IEnumerable<EvalProcessVM> PageList(EvalProcessVM vm)
		{
            string addr = _serviceAddr + "/api/evalprocess/pagelist/";

            // The query view model is sent whole, and this method does no filtering or paging of
            // its own.
            IEnumerable<EvalProcessVM> retVal = HttpClientHelper.Get<IEnumerable<EvalProcessVM>, EvalProcessVM>(addr, vm);
            return retVal;
		}
    }
}
