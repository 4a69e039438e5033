/*
 * Forwards each evaluation-result-config operation in IEvalResultConfigBLL to a remote service
 * instead of doing the work locally. Every method joins the base address with a fixed route and
 * passes that route and its single argument to HttpClientHelper.Get. The argument and result types
 * are named as generic parameters, and the helper's result is returned unchanged. Nothing but the
 * base address is kept between calls, so the methods can run in any order.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using BridaLin.ServiceLib.Utility;

namespace BridaLin.ProxyService
{

    public class EvalResultConfigService : IEvalResultConfigBLL
    {

        /// <summary>
        /// The field initializer reads this once per instance at construction, so a later change to
        /// ServiceConfig.ToolAzureAddr only reaches services created afterwards.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        public bool Insert(EvalResultConfigVM viewModel)
        {

            string url = _serviceAddr + "/api/evalresultconfig/insert/";
            // The bool comes straight from the remote call, and this class adds no check or retry
            // of its own.
            bool b = HttpClientHelper.Get<bool, EvalResultConfigVM>(url, viewModel);
            return b;
        }

        public bool Update(EvalResultConfigVM viewModel)
        {
            string url = _serviceAddr + "/api/evalresultconfig/update/";
            bool b = HttpClientHelper.Get<bool, EvalResultConfigVM>(url, viewModel);
            return b;

        }

        public bool Delete(Guid id)
        {
            string url = _serviceAddr + "/api/evalresultconfig/delete/";
            bool b = HttpClientHelper.Get<bool, Guid>(url, id);
            return b;
        }
        public bool MultiDelete(string[] ids)
        {
            string url = _serviceAddr + "/api/evalresultconfig/multidelete/";
            bool b = HttpClientHelper.Get<bool, string[]>(url, ids);
            return b;
        }

        public EvalResultConfigVM GetVM(Guid id)
        {
            string url = _serviceAddr + "/api/evalresultconfig/getvm/";
            EvalResultConfigVM models = HttpClientHelper.Get<EvalResultConfigVM, Guid>(url, id);
            return models;
        }

        public IEnumerable<EvalResultConfigVM> PageList(EvalResultConfigVM vm)
        {
            string url = _serviceAddr + "/api/evalresultconfig/pagelist/";
            IEnumerable<EvalResultConfigVM> list = HttpClientHelper.Get<IEnumerable<EvalResultConfigVM>, EvalResultConfigVM>(url, vm);
            return list;
        }


        public bool BatchInsert(List<EvalResultConfigVM> lstEvalResultForInsert)
        {

            string url = _serviceAddr + "/api/evalresultconfig/BatchInsert/";
            // The whole list goes as one argument in a single helper call, not one call per item.
            bool b = HttpClientHelper.Get<bool, List<EvalResultConfigVM>>(url, lstEvalResultForInsert);
            return b;
        }
    }
}
