/*
 * Attachment records are handled by forwarding each IAttachmentBLL call to a route under the
 * configured base address through HttpClientHelper.Get. The method's one argument is the payload,
 * and Get's first type argument matches the method's return type. Alongside single-record insert,
 * update, delete and lookup, there are batch calls that send a whole list or an id array at once.
 * Query calls send a view model or an AttachDto. Nothing but the base address is shared between
 * calls.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.ServiceLib.Utility;
using BridaLin.ViewModel;
using BridaLin.QueryDTO;

namespace BridaLin.ProxyService
{
    public class AttachmentService:IAttachmentBLL
    {
        /// <summary>
        /// Captured at construction from ServiceConfig.ToolAzureAddr; each route below is
        /// concatenated to it as written, with no separator added.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        public bool Insert(AttachmentVM viewModel)
        {
            string serviceUrl = _serviceAddr + "/api/attachment/insert/";
            var result = HttpClientHelper.Get<bool, AttachmentVM>(serviceUrl, viewModel);

            return result;
        }

        public bool Update(AttachmentVM viewModel)
        {
            string serviceUrl = _serviceAddr + "/api/attachment/update/";
            var result = HttpClientHelper.Get<bool, AttachmentVM>(serviceUrl, viewModel);

            return result;
        }

        /// <summary>
        /// Uses its own route, separate from Update, although both send an AttachmentVM and return
        /// a bool.
        /// </summary>
        public bool UpdateAttachment(AttachmentVM attachmentVM)
        {
            string serviceUrl = _serviceAddr + "/api/attachment/UpdateAttachment/";
            var result = HttpClientHelper.Get<bool, AttachmentVM>(serviceUrl, attachmentVM);

            return result;
        }

        /// <summary>
        /// The whole list goes out in one call, so the caller gets a single bool for the batch
        /// rather than one per item.
        /// </summary>
        public bool BatchUpdateAttachment(List<AttachmentVM> lstattachmentVM)
        {
            string serviceUrl = _serviceAddr + "/api/attachment/BatchUpdateAttachment/";
            var result = HttpClientHelper.Get<bool, List<AttachmentVM>>(serviceUrl, lstattachmentVM);
            return result;
        }

        public bool Delete(Guid id)
        {
            string serviceUrl = _serviceAddr + "/api/attachment/delete/";
            var result = HttpClientHelper.Get<bool, Guid>(serviceUrl, id);

            return result;
        }

        /// <summary>
        /// Ids are sent as strings here, while Delete and GetVM take a Guid.
        /// </summary>
        public bool MultiDelete(string[] ids)
        {
            string serviceUrl = _serviceAddr + "/api/attachment/multidelete/";
            var result = HttpClientHelper.Get<bool, string[]>(serviceUrl, ids);

            return result;
        }

        public AttachmentVM GetVM(Guid id)
        {
            string serviceUrl = _serviceAddr + "/api/attachment/getvm/";
            var result = HttpClientHelper.Get<AttachmentVM, Guid>(serviceUrl, id);

            return result;
        }

        /// <summary>
        /// Same shape as GetVM, a Guid in and one view model out, but sent to the getvmbyrelaid
        /// route.
        /// </summary>
        public AttachmentVM GetVMByRelaID(Guid RelaID)
        {
            string serviceUrl = _serviceAddr + "/api/attachment/getvmbyrelaid/";
            var result = HttpClientHelper.Get<AttachmentVM, Guid>(serviceUrl, RelaID);
            return result;
        }
        /// <summary>
        /// GetBidderAttach and GetAttachByBidder take the same AttachDto and both return one
        /// AttachmentVM; only the route differs.
        /// </summary>
        public AttachmentVM GetBidderAttach(AttachDto dto)
        {
            string serviceUrl = _serviceAddr + "/api/attachment/GetBidderAttach/";
            var result = HttpClientHelper.Get<AttachmentVM, AttachDto>(serviceUrl, dto);
            return result;
        }

        public AttachmentVM GetAttachByBidder(AttachDto dto)
        {
            string serviceUrl = _serviceAddr + "/api/attachment/GetAttachByBidder/";
            var result = HttpClientHelper.Get<AttachmentVM, AttachDto>(serviceUrl, dto);
            return result;
        }

        /// <summary>
        /// The view model itself is sent as the query, and the result is typed as IEnumerable
        /// rather than List.
        /// </summary>
        public IEnumerable<AttachmentVM> PageList(AttachmentVM vm)
        {
            string serviceUrl = _serviceAddr + "/api/attachment/pagelist/";
            var result = HttpClientHelper.Get<IEnumerable<AttachmentVM>, AttachmentVM>(serviceUrl, vm);

            return result;
        }

        public System.Collections.Generic.List<AttachmentVM> GetList(string bidID)
        {
            string serviceUrl = _serviceAddr + "/api/attachment/getlist/";
            var result = HttpClientHelper.Get<List<AttachmentVM>, string>(serviceUrl, bidID);

            return result;
        }

        public List<AttachmentVM> GetpdfAttachList(AttachmentVM attachmentVM)
        {
            string serviceUrl = _serviceAddr + "/api/attachment/GetpdfAttachList/";
            var result = HttpClientHelper.Get<List<AttachmentVM>, AttachmentVM>(serviceUrl, attachmentVM);
            return result;
        }
    }
}
