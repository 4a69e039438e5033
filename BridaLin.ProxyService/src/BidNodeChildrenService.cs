/*
 * Forwards create, update, delete, single-record and paged-list operations for BidNodeChildrenVM
 * records to a remote HTTP API, implementing IBidNodeChildrenBLL so callers can use it in place of
 * a local business layer. Each method builds its endpoint by appending a fixed
 * "/api/bidnodechildren/..." path to the base address. It then passes that URL and its argument to
 * HttpClientHelper.Get and returns the typed result unchanged. The class keeps no state besides
 * the base address.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.ViewModel;
using BridaLin.ServiceLib.Utility;

namespace BridaLin.ProxyService
{
    public class BidNodeChildrenService : IBidNodeChildrenBLL
    {
        /// <summary>
        /// Read from ServiceConfig.ToolAzureAddr once, when an instance is constructed, so a later
        /// change to that setting does not reach an instance that already exists.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        #region 投标书节点

        public bool Insert(BidNodeChildrenVM viewModel)
        {
            var urlInterface = _serviceAddr + "/api/bidnodechildren/insert/";
            var result = HttpClientHelper.Get<bool, BidNodeChildrenVM>(urlInterface, viewModel);
            return result;
        }

        public bool Update(BidNodeChildrenVM viewModel)
        {
            var urlInterface = _serviceAddr + "/api/bidnodechildren/update/";
            var result = HttpClientHelper.Get<bool, BidNodeChildrenVM>(urlInterface, viewModel);
            return result;
        }

        public bool Delete(Guid id)
        {
            var urlInterface = _serviceAddr + "/api/bidnodechildren/delete/";
            var result = HttpClientHelper.Get<bool, Guid>(urlInterface, id);
            return result;
        }

        public bool MultiDelete(string[] ids)
        {
            var urlInterface = _serviceAddr + "/api/bidnodechildren/multidelete/";
            var result = HttpClientHelper.Get<bool, string[]>(urlInterface, ids);
            return result;
        }

        public BidNodeChildrenVM GetVM(Guid id)
        {
            var urlInterface = _serviceAddr + "/api/bidnodechildren/getvm/";
            var result = HttpClientHelper.Get<BidNodeChildrenVM, Guid>(urlInterface, id);
            return result;
        }

        public IEnumerable<BidNodeChildrenVM> PageList(BidNodeChildrenVM vm)
        {
            var urlInterface = _serviceAddr + "/api/bidnodechildren/pagelist/";
            var result = HttpClientHelper.Get<IEnumerable<BidNodeChildrenVM>, BidNodeChildrenVM>(urlInterface, vm);
            return result;
        }

        #endregion

    }
}
