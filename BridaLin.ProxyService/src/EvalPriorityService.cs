/*
 * Carries evaluation-priority operations to remote routes under /api/evalpriority/. Each operation
 * is delegated to HttpClientHelper.Get with its route and single argument, and the result is
 * returned unchanged. Alongside the single-record methods, BatchInsert sends a whole list in one
 * call. The instance holds only its base address, so methods can be called in any order and do not
 * depend on each other.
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
    /// 自动生成的EvalPriorityBLL.XXXX功能方法
    /// </summary>
    public class EvalPriorityService : IEvalPriorityBLL
    {
        /// <summary>
        /// Read from ServiceConfig at construction, so later changes to that setting do not affect
        /// this instance.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        /// <summary>
        /// 增加
        /// </summary>
        /// <param name="viewModel"></param>
        /// <returns>true:成功  false:失败</returns>
        public bool Insert(EvalPriorityVM viewModel)
        {
            string addr = _serviceAddr + "/api/evalpriority/insert/";

            bool retVal = HttpClientHelper.Get<bool, EvalPriorityVM>(addr, viewModel);
            return retVal;
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="viewModel"></param>
        /// <returns></returns>
        public bool Update(EvalPriorityVM viewModel)
        {
            string addr = _serviceAddr + "/api/evalpriority/update/";

            bool retVal = HttpClientHelper.Get<bool, EvalPriorityVM>(addr, viewModel);
            return retVal;
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool Delete(Guid id)
        {
            string addr = _serviceAddr + "/api/evalpriority/delete/";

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
            string addr = _serviceAddr + "/api/evalpriority/multidelete/";

            // The ids are strings here while Delete takes a Guid, and the values are forwarded
            // without conversion or checks.
            bool retVal = HttpClientHelper.Get<bool, string[]>(addr, ids);
            return retVal;
        }

        /// <summary>
        /// 获取数据viewModel
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public EvalPriorityVM GetVM(Guid id)
        {
            string addr = _serviceAddr + "/api/evalpriority/getvm/";

            EvalPriorityVM retVal = HttpClientHelper.Get<EvalPriorityVM, Guid>(addr, id);
            return retVal;
        }

        /// <summary>
        /// 获取数据列表,可做为dataGrid的 itemssource
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public IEnumerable<EvalPriorityVM> PageList(EvalPriorityVM vm)
        {
            string addr = _serviceAddr + "/api/evalpriority/pagelist/";

            IEnumerable<EvalPriorityVM> retVal = HttpClientHelper.Get<IEnumerable<EvalPriorityVM>, EvalPriorityVM>(addr, vm);
            return retVal;
        }

        /// <summary>
        /// Sends the entire list in one helper call instead of calling Insert per item, so the
        /// caller gets a single boolean for the batch and cannot tell which items failed.
        /// </summary>
        public bool BatchInsert(List<EvalPriorityVM> lstPriorityForInsert)
        {
            // Unlike the lowercase routes above, this segment keeps its mixed case and is sent
            // exactly as written.
            string addr = _serviceAddr + "/api/evalpriority/BatchInsert/";

            bool retVal = HttpClientHelper.Get<bool, List<EvalPriorityVM>>(addr, lstPriorityForInsert);
            return retVal;
        }
    }
}
