/*
 * Proxies IStepBLL over the /api/step/ routes. Each method joins the base address read at
 * construction with its route, passes its one argument to HttpClientHelper.Get and returns the
 * typed result unchanged. Lookups take a plain id string, a Guid or a StepDto, while
 * GetEvalBidResultBySummary sends a whole list of step results and receives evaluation results
 * back. No caching or validation happens here, so every call reaches the helper.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.QueryDTO;
using BridaLin.ServiceLib.Utility;
using BridaLin.ViewModel;

namespace BridaLin.ProxyService
{
    public class StepService : IStepBLL
    {
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        public bool MultiDelete(string[] ids)
        {
            var url = _serviceAddr + "/api/step/multidelete/";
            // A null or empty ids array is passed through without a check.
            var result = HttpClientHelper.Get<bool, string[]>(url, ids);
            return result;
        }

        public BridaLin.ViewModel.StepResultVM GetVM(System.Guid id)
        {
            var url = _serviceAddr + "/api/step/getvm/";
            var result = HttpClientHelper.Get<BridaLin.ViewModel.StepResultVM, System.Guid>(url, id);
            return result;
        }

        /// <summary>
        /// Takes a StepDto where GetVM takes a Guid, though both return a StepResultVM.
        /// </summary>
        public BridaLin.ViewModel.StepResultVM GetVMByID(StepDto dto)
        {
            var url = _serviceAddr + "/api/step/getvmbyid/";
            var result = HttpClientHelper.Get<BridaLin.ViewModel.StepResultVM, StepDto>(url, dto);
            return result;
        }

        public List<StepResultVM> GetStepResultListByBidID(StepDto dto)
        {
            var url = _serviceAddr + "/api/step/getstepresultlistbybidid/";
            var result = HttpClientHelper.Get<System.Collections.Generic.List<BridaLin.ViewModel.StepResultVM>, StepDto>(url, dto);
            return result;
        }

        public bool ClearSummaryData(string stepId)
        {
            var url = _serviceAddr + "/api/step/clearsummarydata/";
            var result = HttpClientHelper.Get<bool, string>(url, stepId);
            return result;
        }

        public System.Collections.Generic.List<BridaLin.ViewModel.StepResultVM> GetStepResultList(string stepId)
        {
            var url = _serviceAddr + "/api/step/getstepresultlist/";
            var result = HttpClientHelper.Get<System.Collections.Generic.List<BridaLin.ViewModel.StepResultVM>, string>(url, stepId);
            return result;
        }

        /// <summary>
        /// Sends a list of step results the caller already holds, whereas SummaryEvalBidResult
        /// below sends only a step id; both come back as EvalBidResultVM lists.
        /// </summary>
        public System.Collections.Generic.List<BridaLin.ViewModel.EvalBidResultVM> GetEvalBidResultBySummary(System.Collections.Generic.List<BridaLin.ViewModel.StepResultVM> lst)
        {
            var url = _serviceAddr + "/api/step/getevalbidresultbysummary/";
            var result = HttpClientHelper.Get<System.Collections.Generic.List<BridaLin.ViewModel.EvalBidResultVM>, System.Collections.Generic.List<BridaLin.ViewModel.StepResultVM>>(url, lst);
            return result;
        }

        public System.Collections.Generic.List<BridaLin.ViewModel.EvalBidResultVM> SummaryEvalBidResult(string stepId)
        {
            var url = _serviceAddr + "/api/step/summaryevalbidresult/";
            var result = HttpClientHelper.Get<System.Collections.Generic.List<BridaLin.ViewModel.EvalBidResultVM>, string>(url, stepId);
            return result;
        }

        public System.Collections.Generic.List<BridaLin.ViewModel.StepResultVM> GetListBySectionid(string Sectionid)
        {
            var url = _serviceAddr + "/api/step/getlistbysectionid/";
            var result = HttpClientHelper.Get<System.Collections.Generic.List<BridaLin.ViewModel.StepResultVM>, string>(url, Sectionid);
            return result;
        }

        /// <summary>
        /// Returns StepScoreVM rather than the StepResultVM used by the other step lookups in this
        /// class.
        /// </summary>
        public List<BridaLin.ViewModel.StepScoreVM> GetListByEMID(string EvalMethodID)
        {
            var url = _serviceAddr + "/api/step/getlistbyemid/";
            var result = HttpClientHelper.Get<System.Collections.Generic.List<BridaLin.ViewModel.StepScoreVM>, string>(url, EvalMethodID);
            return result;
        }

        public bool BatchInsert(List<EvalStepVM> lstStepForInsert)
        {
            // The mixed-case route is kept as written. The list goes in a single call, and one
            // bool answers for the whole batch.
            var url = _serviceAddr + "/api/step/BatchInsert/";
            var result = HttpClientHelper.Get<bool, List<EvalStepVM>>(url, lstStepForInsert);
            return result;
        }
    }
}
