/*
 * Implements IClarifyBLL by forwarding calls to routes under /api/clarify/ on the inherited
 * _serviceAddr. Each method builds its address on every call, passes its single argument to
 * HttpClientHelper.Get, and returns the reply, typed by the first type argument of Get, with no
 * further handling. It follows the address rules of CSharpSingletion<ExtClarifyService>, whose
 * Instance must have run first.
 */
using BridaLin.Model;
using BridaLin.ServiceLib.Utility;
using BridaLin.ViewModel;
using BridaLin.IBLL;

using BridaLin.QueryDTO;
using System;
using System.Collections.Generic;
namespace BridaLin.Interface.Utility
{
    /// <summary>
    /// 澄清 数据访问
    /// </summary>
    public class ExtClarifyService : CSharpSingletion<ExtClarifyService>, IClarifyBLL
    {

        public bool Insert(ClarifyVM viewModel)
        {
            var addr = _serviceAddr + "/api/clarify/insert/";
            var result = HttpClientHelper.Get<bool, ClarifyVM>(addr, viewModel);
            return result;
        }

        public bool Update(ClarifyVM viewModel)
        {
            var addr = _serviceAddr + "/api/clarify/update/";
            var result = HttpClientHelper.Get<bool, ClarifyVM>(addr, viewModel);
            return result;
        }

        public bool Delete(Guid id)
        {
            var addr = _serviceAddr + "/api/clarify/delete/";
            var result = HttpClientHelper.Get<bool, Guid>(addr, id);
            return result;
        }

        /// <summary>
        /// MultiDelete takes its ids as strings, while Delete above takes one Guid.
        /// </summary>
        public bool MultiDelete(string[] ids)
        {
            var addr = _serviceAddr + "/api/clarify/multidelete/";
            var result = HttpClientHelper.Get<bool, string[]>(addr, ids);
            return result;
        }

        public ClarifyVM GetVM(Guid id)
        {
            var addr = _serviceAddr + "/api/clarify/getvm/";
            var result = HttpClientHelper.Get<ClarifyVM, Guid>(addr, id);
            return result;
        }

        public IEnumerable<ClarifyVM> PageList(ClarifyVM vm)
        {
            var addr = _serviceAddr + "/api/clarify/pagelist/";
            var result = HttpClientHelper.Get<IEnumerable<ClarifyVM>, ClarifyVM>(addr, vm);
            return result;
        }

        /// <summary>
        /// GetClarifyList sends a whole ClarifyVM, while GetList below takes only a section id
        /// string; both return List&lt;ClarifyVM&gt;.
        /// </summary>
        public List<ClarifyVM> GetClarifyList(ClarifyVM vm)
        {
            var addr = _serviceAddr + "/api/clarify/getclarifylist/";
            var result = HttpClientHelper.Get<List<ClarifyVM>, ClarifyVM>(addr, vm);
            return result;
        }
        public List<ClarifyVM> GetList(string BidSectionID)
        {
            var addr = _serviceAddr + "/api/clarify/getlist/";
            var result = HttpClientHelper.Get<List<ClarifyVM>, string>(addr, BidSectionID);
            return result;
        }

        /// <summary>
        /// GetClarifyData and GetClarifyDataEx take and return the same types, so only the route
        /// separates them.
        /// </summary>
        public ClarifyDto GetClarifyData(ClarifyVM model)
        {
            var addr = _serviceAddr + "/api/clarify/GetClarifyData/";
            var result = HttpClientHelper.Get<ClarifyDto, ClarifyVM>(addr, model);
            return result;
        }
        public ClarifyDto GetClarifyDataEx(ClarifyVM model)
        {
            var addr = _serviceAddr + "/api/clarify/GetClarifyDataEx/";
            var result = HttpClientHelper.Get<ClarifyDto, ClarifyVM>(addr, model);
            return result;
        }

        /// <summary>
        /// Sends the whole list in a single call and returns one boolean for all of it.
        /// </summary>
        public bool InsertList(List<ClarifyVM> lstClarify)
        {
            var addr = _serviceAddr + "/api/clarify/InsertList/";
            var result = HttpClientHelper.Get<bool, List<ClarifyVM>>(addr, lstClarify);
            return result;
        }

        /// <summary>
        /// Although it sits under the clarify routes, this takes a MultBidSectionOfferVM rather
        /// than a ClarifyVM and returns a single boolean.
        /// </summary>
        public bool SyncInsertMultRoundQuote(MultBidSectionOfferVM OfferVM)
        {
            var addr = _serviceAddr + "/api/clarify/SyncInsertMultRoundQuote/";
            var result = HttpClientHelper.Get<bool, MultBidSectionOfferVM>(addr, OfferVM);
            return result;
        }
    }
}
