/*
 * Implements IBidOpenSettingBLL by relaying each operation on BidOpenSettingVM records to a remote
 * HTTP API. Every method forms its URL from the configured base address plus a fixed
 * "/api/bidopensetting/..." path and returns the result of HttpClientHelper.Get for that URL and
 * its argument, with no local checks or caching.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.ViewModel;
using BridaLin.ServiceLib.Utility;

namespace BridaLin.ProxyService
{
    public class BidOpenSettingService : IBidOpenSettingBLL
    {
        /// <summary>
        /// Taken once from ServiceConfig.ToolAzureAddr when the instance is created and shared by
        /// all six endpoint URLs of this class.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        #region 开标设置

        public bool Insert(BidOpenSettingVM viewModel)
        {
            var urlInterface = _serviceAddr + "/api/bidopensetting/insert/";
            var result = HttpClientHelper.Get<bool, BidOpenSettingVM>(urlInterface, viewModel);
            return result;
        }

        public bool Update(BidOpenSettingVM viewModel)
        {
            var urlInterface = _serviceAddr + "/api/bidopensetting/update/";
            var result = HttpClientHelper.Get<bool, BidOpenSettingVM>(urlInterface, viewModel);
            return result;
        }

        public bool Delete(Guid id)
        {
            var urlInterface = _serviceAddr + "/api/bidopensetting/delete/";
            var result = HttpClientHelper.Get<bool, Guid>(urlInterface, id);
            return result;
        }

        public bool MultiDelete(string[] ids)
        {
            var urlInterface = _serviceAddr + "/api/bidopensetting/multidelete/";
            var result = HttpClientHelper.Get<bool, string[]>(urlInterface, ids);
            return result;
        }

        public BidOpenSettingVM GetVM(Guid id)
        {
            var urlInterface = _serviceAddr + "/api/bidopensetting/getvm/";
            var result = HttpClientHelper.Get<BidOpenSettingVM, Guid>(urlInterface, id);
            return result;
        }

        public IEnumerable<BidOpenSettingVM> PageList(BidOpenSettingVM vm)
        {
            var urlInterface = _serviceAddr + "/api/bidopensetting/pagelist/";
            // The first type argument of HttpClientHelper.Get is the result type and the second
            // the payload type; here the same view model serves as the filter sent and as the
            // element type of the returned sequence.
            var result = HttpClientHelper.Get<IEnumerable<BidOpenSettingVM>, BidOpenSettingVM>(urlInterface, vm);
            return result;
        }

        #endregion

    }
}
