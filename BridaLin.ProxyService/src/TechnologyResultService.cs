/*
 * Forwards technology-result operations to a remote service using the same pattern as the other
 * proxies. The base address comes from ServiceConfig.ToolAzureAddr, captured at construction, and
 * each method adds a fixed path. That address and the method's single argument are handed to
 * HttpClientHelper.Get. Alongside the record operations, it offers a sync call that takes its own
 * view model type and reports only a bool.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;

using BridaLin.ViewModel;
using BridaLin.ServiceLib.Utility;

namespace BridaLin.ProxyService
{
    public class TechnologyResultService : ITechnologyResultBLL
    {
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;
        #region 实现接口成员

        
        public bool Insert(TechnologyResultVM viewModel)
        {
            string _address = _serviceAddr + "/api/technologyresult/insert/";
            return HttpClientHelper.Get<bool, TechnologyResultVM>(_address, viewModel);
        }

        public bool Update(TechnologyResultVM viewModel)
        {
            string _address = _serviceAddr + "/api/technologyresult/update/";
            return HttpClientHelper.Get<bool, TechnologyResultVM>(_address, viewModel);
        }

        public bool Delete(Guid id)
        {
            string _address = _serviceAddr + "/api/technologyresult/delete/";
            return HttpClientHelper.Get<bool, Guid>(_address, id);
        }

        public bool MultiDelete(string[] ids)
        {
            string _address = _serviceAddr + "/api/technologyresult/multidelete/";
            return HttpClientHelper.Get<bool, string[]>(_address, ids);
        }

        public TechnologyResultVM GetVM(Guid id)
        {
            string _address = _serviceAddr + "/api/technologyresult/getvm/";
            return HttpClientHelper.Get<TechnologyResultVM, Guid>(_address, id);
        }

        /// <summary>
        /// The filter is the same view model type that is stored, and the IEnumerable result is
        /// returned untouched.
        /// </summary>
        public IEnumerable<TechnologyResultVM> PageList(TechnologyResultVM vm)
        {
            string _address = _serviceAddr + "/api/technologyresult/pagelist/";
            return HttpClientHelper.Get<IEnumerable<TechnologyResultVM>, TechnologyResultVM>(_address, vm);
        }

        /// <summary>
        /// Sends a SyncTechBidNumScoreVM rather than a TechnologyResultVM; the bool returned is
        /// whatever the remote call yields.
        /// </summary>
        public bool SyncTechBidNumScore(SyncTechBidNumScoreVM vm)
        {
            string _address = _serviceAddr + "/api/technologyresult/synctechbidnumscore/";
            return HttpClientHelper.Get<bool, SyncTechBidNumScoreVM>(_address, vm);
        }
        #endregion
    }
}
