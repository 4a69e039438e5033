/*
 * Forwards bidder sign-in and opening data operations to a remote API. Each method appends its own
 * route to a base address, hands that address and its single argument to HttpClientHelper.Get, and
 * returns what comes back with no checks or changes. The methods share no state beyond the base
 * address, so they can be called in any order.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.ServiceLib.Utility;
using BridaLin.ViewModel;
namespace BridaLin.ProxyService
{
    public class BidderSigninOpenDataService : IBidderSigninOpenDataBLL
    {
        /// <summary>
        /// Read once, when the instance is created, so a later change to
        /// ServiceConfig.ToolAzureAddr reaches only new instances. Routes are joined by plain
        /// concatenation and start with a slash, so a base ending in a slash gives a doubled one.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;
        /// <summary>
        /// 增加
        /// </summary>
        public bool Insert(BidderSigninOpenDataVM viewModel)
        {
            var addr = _serviceAddr + "/api/biddersigninopendata/insert/";
            var result = HttpClientHelper.Get<bool, BidderSigninOpenDataVM>(addr, viewModel);
            return result;
        }

        /// <summary>
        /// 修改
        /// </summary>
        public bool Update(BidderSigninOpenDataVM viewModel)
        {
            var addr = _serviceAddr + "/api/biddersigninopendata/update/";
            var result = HttpClientHelper.Get<bool, BidderSigninOpenDataVM>(addr, viewModel);
            return result;
        }

        /// <summary>
        /// The whole view model is sent as the argument. Which of its fields act as filters is not
        /// decided in this method.
        /// </summary>
        public List<BidderSigninOpenDataVM> GetVMByBidder(BidderSigninOpenDataVM vm)
        {
            var addr = _serviceAddr + "/api/biddersigninopendata/getvmbybidder/";
            var result = HttpClientHelper.Get<List<BidderSigninOpenDataVM>, BidderSigninOpenDataVM>(addr, vm);
            return result;
        }

        public List<BidderSigninOpenDataVM> GetVMBySourceID(BidderSigninOpenDataVM vm)
        {
            var addr = _serviceAddr + "/api/biddersigninopendata/getvmbysourceid/";
            var result = HttpClientHelper.Get<List<BidderSigninOpenDataVM>, BidderSigninOpenDataVM>(addr, vm);
            return result;
        }

        public bool Delete(Guid id)
        {
            var addr = _serviceAddr + "/api/biddersigninopendata/delete/";
            var result = HttpClientHelper.Get<bool, Guid>(addr, id);
            return result;
        }

        /// <summary>
        /// Ids travel as strings and are not parsed into Guid here, unlike Delete. No format check
        /// happens before sending.
        /// </summary>
        public bool MultiDelete(string[] ids)
        {
            var addr = _serviceAddr + "/api/biddersigninopendata/multidelete/";
            var result = HttpClientHelper.Get<bool, string[]>(addr, ids);
            return result;
        }

        public BidderSigninOpenDataVM GetVM(Guid id)
        {
            var addr = _serviceAddr + "/api/biddersigninopendata/getvm/";
            var result = HttpClientHelper.Get<BidderSigninOpenDataVM, Guid>(addr, id);
            return result;
        }
        /// <summary>
        /// Asks the helper for IEnumerable directly rather than a List, so the concrete type
        /// returned depends on the helper.
        /// </summary>
        public IEnumerable<BidderSigninOpenDataVM> PageList(BidderSigninOpenDataVM vm)
        {
            var addr = _serviceAddr + "/api/biddersigninopendata/pagelist/";
            var result = HttpClientHelper.Get<IEnumerable<BidderSigninOpenDataVM>, BidderSigninOpenDataVM>(addr, vm);
            return result;
        }
        /// <summary>
        /// 查看签到投标人
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public List<BidderSigninOpenDataVM> GetBidders(BidderSigninOpenDataVM vm)
        {
            var addr = _serviceAddr + "/api/biddersigninopendata/getbidders/";
            var result = HttpClientHelper.Get<List<BidderSigninOpenDataVM>, BidderSigninOpenDataVM>(addr, vm);
            return result;
        }
    }
}
