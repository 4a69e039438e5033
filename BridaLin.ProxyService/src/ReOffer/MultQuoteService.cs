/*
 * Forwards multiple-quote operations (inserting quotes and quote responses, reverting responses,
 * and reading quotes and responses) to a remote API. Each method sends one model to
 * HttpClientHelper.Get at a fixed /api/MultQuote route built from ServiceConfig.ToolAzureAddr and
 * returns the typed result without inspecting it.
 */
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.ServiceLib.Utility;
using BridaLin.Model;

namespace BridaLin.ProxyService.ReOffer
{
    public class MultQuoteService : IMultQuoteBLL
    {
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        #region Instance Methods

        public bool InsertMultipleQuote(MultipleQuoteModel model)
        {
            string url = _serviceAddr + "/api/MultQuote/InsertMultipleQuote/";
            // Writes go through the same helper call as reads; the bool is passed back unchanged
            // and nothing here reacts to false, so callers must check it themselves.
            bool result = HttpClientHelper.Get<bool, MultipleQuoteModel>(url, model);            
            return result;
        }

        public bool InsertMultQuoteResponse(MultipleQuoteResponseModel model)
        {
            string url = _serviceAddr + "/api/MultQuote/InsertMultQuoteResponse/";
            bool result = HttpClientHelper.Get<bool, MultipleQuoteResponseModel>(url, model);
            return result;
        }

        public bool RevertMultQuoteResponse(MultipleQuoteResponseModel model)
        {
            string url = _serviceAddr + "/api/MultQuote/RevertMultQuoteResponse/";
            bool result = HttpClientHelper.Get<bool, MultipleQuoteResponseModel>(url, model);
            return result;
        }

        public List<MultipleQuoteResponseModel> GetMultipleQuoteResponse(MultipleQuoteModel model)
        {
            string url = _serviceAddr + "/api/MultQuote/GetMultipleQuoteResponse/";
            // The whole MultipleQuoteModel is handed over rather than an id, so the caller fills
            // in whichever fields the endpoint needs; this class sets none.
            List<MultipleQuoteResponseModel> result = HttpClientHelper.Get<List<MultipleQuoteResponseModel>, MultipleQuoteModel>(url, model);
            return result;
        }

        public MultipleQuoteModel GetMulipleQuoteInfo(MultipleQuoteModel model)
        {
            string url = _serviceAddr + "/api/MultQuote/GetMulipleQuoteInfo/";
            MultipleQuoteModel result = HttpClientHelper.Get<MultipleQuoteModel, MultipleQuoteModel>(url, model);
            return result;
        }

        public MultipleQuoteResponseModel GetMultipleQuoteResponseByBidder(MultipleQuoteResponseModel model)
        {
            string url = _serviceAddr + "/api/MultQuote/GetMultipleQuoteResponseByBidder/";
            MultipleQuoteResponseModel result = HttpClientHelper.Get<MultipleQuoteResponseModel, MultipleQuoteResponseModel>(url, model);
            return result;
        }

        #endregion
    }
}
