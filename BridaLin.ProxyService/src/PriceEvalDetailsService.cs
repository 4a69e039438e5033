/*
 * Forwards price-evaluation details to the /api/priceevaldetails/ routes. AddPriceEvalDetails
 * sends a PriceEvalModel and returns the helper's bool, and GetPriceEvalDetails sends a bid
 * section id string and returns the PriceEvalModel the helper yields.
 */
using BridaLin.ServiceLib.Utility;
using BridaLin.IBLL;
using BridaLin.Model;

namespace BridaLin.ProxyService
{
    public class PriceEvalDetailsService : IPriceEvalDetailsBLL
    {
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        public bool AddPriceEvalDetails(PriceEvalModel model)
        {
            var url = _serviceAddr + "/api/priceevaldetails/addpriceevaldetails/";
            var result = HttpClientHelper.Get<bool, PriceEvalModel>(url, model);
            return result;
        }

        public PriceEvalModel GetPriceEvalDetails(string bidSectionID)
        {
            var url = _serviceAddr + "/api/priceevaldetails/getpriceevaldetails/";
            var result = HttpClientHelper.Get<PriceEvalModel, string>(url, bidSectionID);
            return result;

        }
    }
}
