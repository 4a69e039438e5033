/*
 * Acts as the client-side implementation of the conform-item business interface. It maps each call
 * to a route under /api/evalconformitem/ and passes the argument to HttpClientHelper.Get. Results
 * pass back untouched: booleans for writes, and view models or lists for reads. One method sends a
 * Model-namespace type rather than a view model and gets a list of view models back; it is the
 * only call here whose argument and result differ in kind. State is limited to the readonly base
 * address.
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
	/// 自动生成的EvalConformItemBLL.XXXX功能方法
	/// </summary>
	public class EvalConformItemService : IEvalConformItemBLL
	{
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        /// <summary>
		/// 增加
		/// </summary>
		/// <param name="viewModel"></param>
		/// <returns>true:成功  false:失败</returns>
		public bool Insert(EvalConformItemVM viewModel)
		{
            string addr = _serviceAddr + "/api/evalconformitem/insert/";

            bool retVal = HttpClientHelper.Get<bool, EvalConformItemVM>(addr, viewModel);
            return retVal;
		}

        /// <summary>
        /// The whole list goes out in one call and yields one boolean for the batch, so a partial
        /// failure cannot be told apart from a full one here.
        /// </summary>
        public bool BatchInsert(List<EvalConformItemVM> list)
        {
            string addr = _serviceAddr + "/api/evalconformitem/BatchInsert/";

            bool retVal = HttpClientHelper.Get<bool, List<EvalConformItemVM>>(addr, list);
            return retVal;
        }
  
		/// <summary>
		/// 更新
		/// </summary>
		/// <param name="viewModel"></param>
		/// <returns></returns>
		public bool Update(EvalConformItemVM viewModel)
		{
            string addr = _serviceAddr + "/api/evalconformitem/update/";

            bool retVal = HttpClientHelper.Get<bool, EvalConformItemVM>(addr, viewModel);
            return retVal;
		}

        /// <summary>
        /// The argument is EvalConformItemModel, not the view model, and the return is a concrete
        /// List rather than IEnumerable, so callers can index into it or add to it directly.
        /// </summary>
        public List<EvalConformItemVM> UpdateMaxNumGetListByStepID(EvalConformItemModel mod)
        {
            string addr = _serviceAddr + "/api/evalconformitem/UpdateMaxNumGetListByStepID/";

            List<EvalConformItemVM> retVal = HttpClientHelper.Get<List<EvalConformItemVM>, EvalConformItemModel>(addr, mod);
            return retVal;
        }

		/// <summary>
		/// 删除
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public bool Delete(Guid id)
		{
            string addr = _serviceAddr + "/api/evalconformitem/delete/";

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
            string addr = _serviceAddr + "/api/evalconformitem/multidelete/";

            // The id strings are forwarded without parsing, so an empty array or bad entries reach
            // the endpoint as given.
            bool retVal = HttpClientHelper.Get<bool, string[]>(addr, ids);
            return retVal;
		}

		/// <summary>
		/// 获取数据viewModel
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public EvalConformItemVM GetVM(Guid id)
		{
            string addr = _serviceAddr + "/api/evalconformitem/getvm/";

            EvalConformItemVM retVal = HttpClientHelper.Get<EvalConformItemVM, Guid>(addr, id);
            return retVal;
		}

		/// <summary>
		/// 获取数据列表,可做为dataGrid的 itemssource
		/// </summary>
		/// <param name="vm"></param>
		/// <returns></returns>
		public IEnumerable<EvalConformItemVM> PageList(EvalConformItemVM vm)
		{
            string addr = _serviceAddr + "/api/evalconformitem/pagelist/";

            IEnumerable<EvalConformItemVM> retVal = HttpClientHelper.Get<IEnumerable<EvalConformItemVM>, EvalConformItemVM>(addr, vm);
            return retVal;
		}

    }
}
