/*
 * Bidder evaluation rule records are reached through remote routes. Each IBidderEvalRuleBLL method
 * joins its route to the configured base address and passes its one argument to
 * HttpClientHelper.Get. It returns that call's result unchanged. Records are addressed singly by
 * Guid and in MultiDelete by a string array, and GetResultByBidID lists results for a bid ID
 * string.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.ServiceLib.Utility;
using BridaLin.ViewModel;

namespace BridaLin.ProxyService
{
    public class BidderEvalRuleService:IBidderEvalRuleBLL
    {
        /// <summary>
        /// Evaluated once per instance from ServiceConfig.ToolAzureAddr.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        public bool Insert(BidderEvalRuleVM viewModel)
        {
            string serviceUrl = _serviceAddr + "/api/bidderevalrule/insert/";
            var result = HttpClientHelper.Get<bool, BidderEvalRuleVM>(serviceUrl, viewModel);

            return result;
        }

        public bool Update(BidderEvalRuleVM viewModel)
        {
            string serviceUrl = _serviceAddr + "/api/bidderevalrule/update/";
            var result = HttpClientHelper.Get<bool, BidderEvalRuleVM>(serviceUrl, viewModel);

            return result;
        }

        public bool Delete(Guid id)
        {
            string serviceUrl = _serviceAddr + "/api/bidderevalrule/delete/";
            var result = HttpClientHelper.Get<bool, Guid>(serviceUrl, id);

            return result;
        }

        /// <summary>
        /// Ids travel as strings here, while Delete and GetVM take a Guid.
        /// </summary>
        public bool MultiDelete(string[] ids)
        {
            string serviceUrl = _serviceAddr + "/api/bidderevalrule/multidelete/";
            var result = HttpClientHelper.Get<bool, string[]>(serviceUrl, ids);

            return result;
        }

        public BidderEvalRuleVM GetVM(Guid id)
        {
            string serviceUrl = _serviceAddr + "/api/bidderevalrule/getvm/";
            var result = HttpClientHelper.Get<BidderEvalRuleVM, Guid>(serviceUrl, id);

            return result;
        }

        /// <summary>
        /// The bid ID is sent as a plain string, and a List of view models comes back.
        /// </summary>
        public List<BidderEvalRuleVM> GetResultByBidID(string bidID)
        {
            string serviceUrl = _serviceAddr + "/api/bidderevalrule/getresultbybidid/";
            var result = HttpClientHelper.Get<List<BidderEvalRuleVM>,string>(serviceUrl, bidID);

            return result;
        }
        }
}
