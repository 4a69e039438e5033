/*
 * Exposes one call that sends a bid section id string to /api/process/getprocessexpertmodel/
 * through HttpClientHelper.Get, on the shared ServiceConfig.ToolAzureAddr base, and returns the
 * resulting ProcessExpertVM list unchanged.
 */
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.ServiceLib.Utility;
using BridaLin.ViewModel;

namespace BridaLin.ProxyService
{
    public class ProcessService : IProcessBLL
    {
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        public List<BridaLin.ViewModel.ProcessExpertVM> GetProcessExpertModel(string BidSectionID)
        {
            var url = _serviceAddr + "/api/process/getprocessexpertmodel/";
            var result = HttpClientHelper.Get<System.Collections.Generic.List<BridaLin.ViewModel.ProcessExpertVM>, string>(url, BidSectionID);
            return result;
        }
    }
}
