/*
 * Acts as the IEvalStepBLL implementation for evaluation steps by relaying each call to the remote
 * /api/evalstep/ routes. Each method builds its URL from the base address plus a fixed suffix,
 * then passes that URL and its one argument to HttpClientHelper.Get. It returns what comes back.
 * The class holds no other state.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using BridaLin.ServiceLib.Utility;

namespace BridaLin.ProxyService
{
    public class EvalStepService : IEvalStepBLL
    {

        /// <summary>
        /// Every route is appended directly to this string. For a base B, Insert calls
        /// B/api/evalstep/insert/, so a B that ends in a slash produces a doubled separator.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        public bool Insert(EvalStepVM viewModel)
        {

            string url = _serviceAddr + "/api/evalstep/insert/";
            bool b = HttpClientHelper.Get<bool, EvalStepVM>(url, viewModel);
            return b;
        }

        public bool Update(EvalStepVM viewModel)
        {
            string url = _serviceAddr + "/api/evalstep/update/";
            bool b = HttpClientHelper.Get<bool, EvalStepVM>(url, viewModel);
            return b;

        }

        public bool BatchUpdateEvalStep(List<EvalStepVM> lstViewModel)
        {
            // The full list goes in one helper call, and the returned bool covers the batch as a
            // whole with no per-item result.
            string url = _serviceAddr + "/api/evalstep/BatchUpdateEvalStep/";
            bool b = HttpClientHelper.Get<bool, List<EvalStepVM>>(url, lstViewModel);
            return b;
        }

        public bool Delete(Guid id)
        {
            string url = _serviceAddr + "/api/evalstep/delete/";
            bool b = HttpClientHelper.Get<bool, Guid>(url, id);
            return b;
        }
        public bool MultiDelete(string[] ids)
        {
            string url = _serviceAddr + "/api/evalstep/multidelete/";
            bool b = HttpClientHelper.Get<bool, string[]>(url, ids);
            return b;
        }

        public EvalStepVM GetVM(Guid id)
        {
            string url = _serviceAddr + "/api/evalstep/getvm/";
            EvalStepVM models = HttpClientHelper.Get<EvalStepVM, Guid>(url,id);
            return models;
        }

        public IEnumerable<EvalStepVM> PageList(EvalStepVM vm)
        {
            string url = _serviceAddr + "/api/evalstep/pagelist/";
            IEnumerable<EvalStepVM> list = HttpClientHelper.Get<IEnumerable<EvalStepVM>, EvalStepVM>(url, vm);
            return list;
        }

        /// <summary>
        /// 根据ID和步骤名称获取EvalStepVM
        /// </summary>
        /// <param name="stepVM"></param>
        /// <returns></returns>
        public EvalStepVM GetVMByIDAndName(EvalStepVM stepVM)
        {
            // Unlike GetVM, the lookup key is a whole EvalStepVM rather than a Guid, and that same
            // type is both sent and returned.
            string url = _serviceAddr + "/api/evalstep/getvmbyidandname/";
            EvalStepVM listVM = HttpClientHelper.Get<EvalStepVM, EvalStepVM>(url, stepVM);
            return listVM;
        }
    }
}
