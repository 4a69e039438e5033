/*
 * Implements IBidderBLL by forwarding bidder operations to a remote HTTP API: insert, update,
 * delete, bulk delete, lookup by Guid, lookup by a string value and a paged list. Each method
 * concatenates the configured base address with a fixed "/api/bidder/..." path and returns the
 * result of HttpClientHelper.Get for that URL and its argument. No validation or state is kept
 * here, so any checking of the arguments happens on the remote side.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.ViewModel;
using BridaLin.ServiceLib.Utility;

namespace BridaLin.ProxyService
{
    public class BidderService : IBidderBLL
    {
        /// <summary>
        /// Copied from ServiceConfig.ToolAzureAddr once per instance; every URL in this class
        /// starts with it.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        #region 资格审查

        public bool Insert(BidderVM viewModel)
        {
            var urlInterface = _serviceAddr + "/api/bidder/insert/";
            var result = HttpClientHelper.Get<bool, BidderVM>(urlInterface, viewModel);
            return result;
        }

        public bool Update(BidderVM viewModel)
        {
            var urlInterface = _serviceAddr + "/api/bidder/update/";
            var result = HttpClientHelper.Get<bool, BidderVM>(urlInterface, viewModel);
            return result;
        }

        public bool Delete(Guid id)
        {
            var urlInterface = _serviceAddr + "/api/bidder/delete/";
            var result = HttpClientHelper.Get<bool, Guid>(urlInterface, id);
            return result;
        }

        public bool MultiDelete(string[] ids)
        {
            var urlInterface = _serviceAddr + "/api/bidder/multidelete/";
            // Ids are sent as strings rather than Guids, unlike Delete and GetVM.
            var result = HttpClientHelper.Get<bool, string[]>(urlInterface, ids);
            return result;
        }

        public BidderVM GetVM(Guid id)
        {
            var urlInterface = _serviceAddr + "/api/bidder/getvm/";
            var result = HttpClientHelper.Get<BidderVM, Guid>(urlInterface, id);
            return result;
        }

        /// <summary>
        /// 根据投标人编号，获取投标人的信息
        /// </summary>
        /// <param name="phoneNumber">投标人编号</param>
        /// <returns>投标人的信息</returns>
        public BidderVM GetVMByBidderName(string phoneNumber)
        {
            var urlInterface = _serviceAddr + "/api/bidder/GetVMByBidderName/";
            // The phoneNumber string is the whole payload sent to the GetVMByBidderName endpoint;
            // the method does no matching itself and returns what HttpClientHelper.Get yields.
            var result = HttpClientHelper.Get<BidderVM, string>(urlInterface, phoneNumber);
            return result;
        }

        public IEnumerable<BidderVM> PageList(BidderVM vm)
        {
            var urlInterface = _serviceAddr + "/api/bidder/pagelist/";
            var result = HttpClientHelper.Get<IEnumerable<BidderVM>, BidderVM>(urlInterface, vm);
            return result;
        }

        #endregion

    }
}
