/*
 * Passes step-result operations to HttpClientHelper.Get using Model types rather than view models.
 * Each method joins the read-only base address with a fixed path under /api/stepresultbygovpur/,
 * passes the URL and its one argument, and returns the helper's result unchanged.
 */
using BridaLin.IBLL;
using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ServiceLib.Utility;
using System.Collections.Generic;

namespace BridaLin.ProxyService
{
    public class StepResultByGovPurService : IStepResultByGovPurBLL
    {
        public List<StepResultByGovPurModel> CalcSummaryResultByGovPur(StepResultGovPurDto dto)
        {
            // CalcSummaryResultByGovPur and GetSummaryResultByGovPur take the same
            // StepResultGovPurDto and return the same list type. Only the path tells them apart.
            string url = _serviceAddr + "/api/stepresultbygovpur/calcsummaryresultbygovpur/";
            List<StepResultByGovPurModel> result;
            result =HttpClientHelper.Get<List<StepResultByGovPurModel>, StepResultGovPurDto>(url, dto);
            return result;
        }

        public bool Delete(string id)
        {
            // Identifiers here are strings, not the Guids used by the other proxy classes, so
            // Delete and GetModel take no Guid.
            string url = _serviceAddr + "/api/stepresultbygovpur/delete/";
            bool result;
            result = HttpClientHelper.Get<bool, string>(url, id);
            return result;
        }

        public StepResultByGovPurModel GetModel(string id)
        {
            string url = _serviceAddr + "/api/stepresultbygovpur/getmodel/";
            StepResultByGovPurModel result;
            result = HttpClientHelper.Get<StepResultByGovPurModel, string>(url, id);
            return result;
        }

        public List<StepResultByGovPurModel> GetSummaryResultByGovPur(StepResultGovPurDto dto)
        {
            string url = _serviceAddr + "/api/stepresultbygovpur/getsummaryresultbygovpur/";
            List<StepResultByGovPurModel> result;
            result = HttpClientHelper.Get<List<StepResultByGovPurModel>, StepResultGovPurDto>(url, dto);
            return result;
        }

        public bool Insert(StepResultByGovPurModel model)
        {
            string url = _serviceAddr + "/api/stepresultbygovpur/insert/";
            bool result;
            result = HttpClientHelper.Get<bool, StepResultByGovPurModel>(url, model);
            return result;
        }

        public bool Update(StepResultByGovPurModel model)
        {
            string url = _serviceAddr + "/api/stepresultbygovpur/update/";
            bool result;
            result = HttpClientHelper.Get<bool, StepResultByGovPurModel>(url, model);
            return result;
        }

        /// <summary>
        /// Initialised from ServiceConfig.ToolAzureAddr when the instance is created and fixed for
        /// its lifetime.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;
    }
}
