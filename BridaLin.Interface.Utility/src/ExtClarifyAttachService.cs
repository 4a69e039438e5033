/*
 * Implements IClarifyAttachBLL as a thin remote client: each method appends a route under
 * /api/clarifyattach/ to the inherited _serviceAddr, passes its one argument to
 * HttpClientHelper.Get and returns the typed reply as it is. The address is read again on every
 * call, so a Reset through Instance changes the target of all later calls.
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
    /// 澄清附件 数据访问
    /// </summary>
    public class ExtClarifyAttachService : CSharpSingletion<ExtClarifyAttachService>, IClarifyAttachBLL
    {

        /// <summary>
        /// Returns the service's boolean reply; Update below uses the same argument and reply types
        /// on its own route.
        /// </summary>
        public bool Insert(ClarifyAttachVM viewModel)
        {
            var addr = _serviceAddr + "/api/clarifyattach/insert/";
            var result = HttpClientHelper.Get<bool, ClarifyAttachVM>(addr, viewModel);
            return result;
        }

        public bool Update(ClarifyAttachVM viewModel)
        {
            var addr = _serviceAddr + "/api/clarifyattach/update/";
            var result = HttpClientHelper.Get<bool, ClarifyAttachVM>(addr, viewModel);
            return result;
        }

        public bool Delete(Guid id)
        {
            var addr = _serviceAddr + "/api/clarifyattach/delete/";
            var result = HttpClientHelper.Get<bool, Guid>(addr, id);
            return result;
        }

        public bool MultiDelete(string[] ids)
        {
            var addr = _serviceAddr + "/api/clarifyattach/multidelete/";
            var result = HttpClientHelper.Get<bool, string[]>(addr, ids);
            return result;
        }

        public ClarifyAttachVM GetVM(Guid id)
        {
            var addr = _serviceAddr + "/api/clarifyattach/getvm/";
            var result = HttpClientHelper.Get<ClarifyAttachVM, Guid>(addr, id);
            return result;
        }

        public IEnumerable<ClarifyAttachVM> PageList(ClarifyAttachVM vm)
        {
            var addr = _serviceAddr + "/api/clarifyattach/pagelist/";
            var result = HttpClientHelper.Get<IEnumerable<ClarifyAttachVM>, ClarifyAttachVM>(addr, vm);
            return result;
        }

        /// <summary>
        /// GetList takes one clarify id string and GetLists takes a list of them; both return a
        /// single List of attachments.
        /// </summary>
        public List<ClarifyAttachVM> GetList(string clarifyID)
        {
            var addr = _serviceAddr + "/api/clarifyattach/getlist/";
            var result = HttpClientHelper.Get<List<ClarifyAttachVM>, string>(addr, clarifyID);
            return result;
        }

        public List<ClarifyAttachVM> GetLists(List<string> clarifyID)
        {
            var addr = _serviceAddr + "/api/clarifyattach/getlists/";
            var result = HttpClientHelper.Get<List<ClarifyAttachVM>, List<string>>(addr, clarifyID);
            return result;
        }

        /// <summary>
        /// Takes an AttachDto instead of an id and sends all of its fields to the getlistbybidder
        /// route.
        /// </summary>
        public List<ClarifyAttachVM> GetListByBidder(AttachDto dto)
        {
            var addr = _serviceAddr + "/api/clarifyattach/getlistbybidder/";
            var result = HttpClientHelper.Get<List<ClarifyAttachVM>, AttachDto>(addr, dto);
            return result;
        }

        /// <summary>
        /// Sends the whole list in one call and reports one boolean for the whole list, not one for
        /// each item.
        /// </summary>
        public bool BatchInsert(List<ClarifyAttachVM> lst)
        {
            var addr = _serviceAddr + "/api/clarifyattach/batchinsert/";
            var result = HttpClientHelper.Get<bool, List<ClarifyAttachVM>>(addr, lst);
            return result;
        }
    }
}
