/*
 * Forwards bid-summary configuration reads and inserts to a remote API by appending a fixed route
 * to the configured address and returning what HttpClientHelper.Get yields, unchecked.
 */
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.ServiceLib.Utility;
using BridaLin.Model;

namespace BridaLin.ProxyService.Common
{
    public class BidSumConfigService:IBidSumConfigBLL
    {
        /// <summary>
        /// Read once when the instance is built, so a later change to ServiceConfig.ToolAzureAddr
        /// does not reach this object.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        public List<BidSummaryConfig> GetSummarEvalStep(string bidsectionId)
        {
            string url = _serviceAddr + "/api/BidSumConfig/GetSummarEvalStep/";
            List<BidSummaryConfig> list = HttpClientHelper.Get<List<BidSummaryConfig>, string>(url, bidsectionId);
            return list;
        }

        public bool InsertBidSummaryConfig(List<BidSummaryConfig> config)
        {
            string url = _serviceAddr + "/api/BidSumConfig/InsertBidSummaryConfig/";
            bool Result = HttpClientHelper.Get<bool, List<BidSummaryConfig>>(url, config);
            return Result;
        }
    }
}
