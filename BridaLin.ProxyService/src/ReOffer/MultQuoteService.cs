using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.ServiceLib.Utility;
using BridaLin.Model;

namespace BridaLin.ProxyService.ReOffer
{
    /// <summary>
    /// Proxy for multi-round quotes; each method forwards one model to the MultQuote API and
    /// returns its result unchanged.
    /// </summary>
    public class MultQuoteService : IMultQuoteBLL
    {
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        #region Instance Methods

        public bool InsertMultipleQuote(MultipleQuoteModel model)
        {
            string url = _serviceAddr + "/api/MultQuote/InsertMultipleQuote/";
            bool h = HttpClientHelper.Get<bool, MultipleQuoteModel>(url, model);            
            return h;
        }

        public bool InsertMultQuoteResponse(MultipleQuoteResponseModel model)
        {
            string url = _serviceAddr + "/api/MultQuote/InsertMultQuoteResponse/";
            bool h = HttpClientHelper.Get<bool, MultipleQuoteResponseModel>(url, model);
            return h;
        }

        /// <summary>
        /// Undoes a bidder's response on the server; uses the same model type as insert, so the
        /// fields that identify the response must be filled.
        /// </summary>
        public bool RevertMultQuoteResponse(MultipleQuoteResponseModel model)
        {
            string url = _serviceAddr + "/api/MultQuote/RevertMultQuoteResponse/";
            bool h = HttpClientHelper.Get<bool, MultipleQuoteResponseModel>(url, model);
            return h;
        }

        public List<MultipleQuoteResponseModel> GetMultipleQuoteResponse(MultipleQuoteModel model)
        {
            string url = _serviceAddr + "/api/MultQuote/GetMultipleQuoteResponse/";
            List<MultipleQuoteResponseModel> h = HttpClientHelper.Get<List<MultipleQuoteResponseModel>, MultipleQuoteModel>(url, model);
            return h;
        }

        /// <summary>
        /// Route and method keep the "Muliple" spelling; both must match the server action name.
        /// </summary>
        public MultipleQuoteModel GetMulipleQuoteInfo(MultipleQuoteModel model)
        {
            string url = _serviceAddr + "/api/MultQuote/GetMulipleQuoteInfo/";
            MultipleQuoteModel h = HttpClientHelper.Get<MultipleQuoteModel, MultipleQuoteModel>(url, model);
            return h;
        }

        public MultipleQuoteResponseModel GetMultipleQuoteResponseByBidder(MultipleQuoteResponseModel model)
        {
            string url = _serviceAddr + "/api/MultQuote/GetMultipleQuoteResponseByBidder/";
            MultipleQuoteResponseModel h = HttpClientHelper.Get<MultipleQuoteResponseModel, MultipleQuoteResponseModel>(url, model);
            return h;
        }

        #endregion
    }
}
