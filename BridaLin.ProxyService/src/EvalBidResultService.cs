/*
 * Forwards evaluation-bid-result operations to remote endpoints under /api/evalbidresult/. Each
 * method pairs a route with one argument and returns what HttpClientHelper.Get yields for it.
 * Besides the single-record operations, the class offers a list insert and a summary call, and
 * both also reduce to a boolean. The only shared state is the base address fixed at construction,
 * so calls can come in any order.
 */
using System;
using System.Collections.Generic;
using BridaLin.ViewModel;
using BridaLin.IBLL;
using BridaLin.ServiceLib.Utility;
using BridaLin.QueryDTO;
using BridaLin.Model;

namespace BridaLin.ProxyService
{
	/// <summary>
	/// 自动生成的EvalBidResultBLL.XXXX功能方法
	/// </summary>
	public class EvalBidResultService : IEvalBidResultBLL
	{
        /// <summary>
        /// Every route of this instance uses the same base address, which is fixed when the
        /// instance is built.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        /// <summary>
		/// 增加
		/// </summary>
		/// <param name="viewModel"></param>
		/// <returns>true:成功  false:失败</returns>
		public bool Insert(EvalBidResultVM viewModel)
		{
            string addr = _serviceAddr + "/api/evalbidresult/insert/";

            bool retVal = HttpClientHelper.Get<bool, EvalBidResultVM>(addr, viewModel);
            return retVal;
		}

		/// <summary>
		/// 更新
		/// </summary>
		/// <param name="viewModel"></param>
		/// <returns></returns>
		public bool Update(EvalBidResultVM viewModel)
		{
            string addr = _serviceAddr + "/api/evalbidresult/update/";

            bool retVal = HttpClientHelper.Get<bool, EvalBidResultVM>(addr, viewModel);
            return retVal;
		}

		/// <summary>
		/// 删除
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public bool Delete(Guid id)
		{
            string addr = _serviceAddr + "/api/evalbidresult/delete/";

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
            string addr = _serviceAddr + "/api/evalbidresult/multidelete/";

            bool retVal = HttpClientHelper.Get<bool, string[]>(addr, ids);
            return retVal;
		}

		/// <summary>
		/// 获取数据viewModel
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public EvalBidResultVM GetVM(Guid id)
		{
            string addr = _serviceAddr + "/api/evalbidresult/getvm/";

            EvalBidResultVM retVal = HttpClientHelper.Get<EvalBidResultVM, Guid>(addr, id);
            return retVal;
		}

		/// <summary>
		/// 获取数据列表,可做为dataGrid的 itemssource
		/// </summary>
		/// <param name="vm"></param>
		/// <returns></returns>
		public IEnumerable<EvalBidResultVM> PageList(EvalBidResultVM vm)
		{
            string addr = _serviceAddr + "/api/evalbidresult/pagelist/";

            // This method neither filters nor pages; the query view model goes out whole, and the
            // list is whatever comes back.
            IEnumerable<EvalBidResultVM> retVal = HttpClientHelper.Get<IEnumerable<EvalBidResultVM>, EvalBidResultVM>(addr, vm);
            return retVal;
		}

        /// <summary>
        /// Sends the whole list in one helper call rather than looping over Insert, so there is a
        /// single true or false for the batch and no per-item result.
        /// </summary>
        public bool MultiInsert(List<EvalBidResultVM> lstResultForInsert)
        {
            // Unlike the lowercase routes above, this segment keeps mixed case and is sent exactly
            // as written.
            string addr = _serviceAddr + "/api/evalbidresult/MultiInsert/";

            bool retVal = HttpClientHelper.Get<bool, List<EvalBidResultVM>>(addr, lstResultForInsert);
            return retVal;
        }
        /// <summary>
        /// Sends a full result view model and returns only a boolean, so this call hands no data
        /// back to the caller.
        /// </summary>
        public bool DataItemSummary(EvalBidResultVM vm)
        {
            string addr = _serviceAddr + "/api/evalbidresult/DataItemSummary/";

            bool retVal = HttpClientHelper.Get<bool, EvalBidResultVM>(addr, vm);
            return retVal;
        }
        
    }
}
