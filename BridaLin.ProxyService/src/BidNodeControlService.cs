/*
 * Forwards insert, update, delete, bulk delete, single lookup and paged listing of
 * BidNodeControlVM records to a remote HTTP API behind the IBidNodeControlBLL interface. Each
 * method concatenates the shared base address with a fixed "/api/bidnodecontrol/..." path and
 * hands that URL plus its argument to HttpClientHelper.Get, returning whatever that call yields.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.ViewModel;
using BridaLin.ServiceLib.Utility;

namespace BridaLin.ProxyService
{
    public class BidNodeControlService : IBidNodeControlBLL
    {
        /// <summary>
        /// Base address captured once per instance from ServiceConfig.ToolAzureAddr; every endpoint
        /// path below is appended to it, so it must not end with a slash of its own.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        #region 投标文件目录

        public bool Insert(BidNodeControlVM viewModel)
        {
            var urlInterface = _serviceAddr + "/api/bidnodecontrol/insert/";
            var result = HttpClientHelper.Get<bool, BidNodeControlVM>(urlInterface, viewModel);
            return result;
        }

        public bool Update(BidNodeControlVM viewModel)
        {
            var urlInterface = _serviceAddr + "/api/bidnodecontrol/update/";
            var result = HttpClientHelper.Get<bool, BidNodeControlVM>(urlInterface, viewModel);
            return result;
        }

        public bool Delete(Guid id)
        {
            var urlInterface = _serviceAddr + "/api/bidnodecontrol/delete/";
            var result = HttpClientHelper.Get<bool, Guid>(urlInterface, id);
            return result;
        }

        public bool MultiDelete(string[] ids)
        {
            var urlInterface = _serviceAddr + "/api/bidnodecontrol/multidelete/";
            // The ids travel as strings, unlike the Guid taken by Delete, so callers holding Guids
            // must convert them first.
            var result = HttpClientHelper.Get<bool, string[]>(urlInterface, ids);
            return result;
        }

        public BidNodeControlVM GetVM(Guid id)
        {
            var urlInterface = _serviceAddr + "/api/bidnodecontrol/getvm/";
            var result = HttpClientHelper.Get<BidNodeControlVM, Guid>(urlInterface, id);
            return result;
        }

        public IEnumerable<BidNodeControlVM> PageList(BidNodeControlVM vm)
        {
            var urlInterface = _serviceAddr + "/api/bidnodecontrol/pagelist/";
            var result = HttpClientHelper.Get<IEnumerable<BidNodeControlVM>, BidNodeControlVM>(urlInterface, vm);
            return result;
        }

        #endregion

    }
}
