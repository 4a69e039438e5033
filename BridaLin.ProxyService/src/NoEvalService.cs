/*
 * Forwards each INoEvalBLL operation to a remote endpoint. Every method builds a URL from one
 * shared base address plus a fixed route under /api/noeval/, hands that URL and its single
 * argument to HttpClientHelper.Get, and returns whatever comes back. The helper's first type
 * argument is the method's return type and the second is the argument's type, so both must stay in
 * step with the interface signature. No method keeps state between calls or checks its input, so
 * calls can come in any order.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.Model;
using BridaLin.ViewModel;
using BridaLin.ServiceLib.Utility;
using System.Data;
using BridaLin.QueryDTO;

namespace BridaLin.ProxyService
{
    public class NoEvalService : INoEvalBLL
    {
        /// <summary>
        /// Copied from ServiceConfig.ToolAzureAddr when each instance is built, so a later change
        /// to that setting only reaches instances created afterwards.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        public bool MultiStepDelete(string[] ids)
        {
            // The route is joined by plain concatenation. With a base of A the request goes to
            // A/api/noeval/multistepdelete/, so the base must not end in a slash or the separator
            // is doubled.
            var url = _serviceAddr + "/api/noeval/multistepdelete/";
            // The ids array goes to the helper as is; a null or empty array is not rejected here.
            var result = HttpClientHelper.Get<bool, string[]>(url, ids);
            return result;
        }

        public BridaLin.ViewModel.NoevalStepVM GetVM(System.Guid id)
        {
            var url = _serviceAddr + "/api/noeval/getvm/";
            var result = HttpClientHelper.Get<BridaLin.ViewModel.NoevalStepVM, System.Guid>(url, id);
            return result;
        }

        public System.Collections.Generic.List<BridaLin.ViewModel.NoevalStepVM> GetList(string id)
        {
            var url = _serviceAddr + "/api/noeval/getlist/";
            var result = HttpClientHelper.Get<System.Collections.Generic.List<BridaLin.ViewModel.NoevalStepVM>, string>(url, id);
            return result;
        }

        public bool ClearByExperter(string experter)
        {
            var url = _serviceAddr + "/api/noeval/clearbyexperter/";
            var result = HttpClientHelper.Get<bool, string>(url, experter);
            return result;
        }

        public BridaLin.ViewModel.NoevalresultVM Get(System.Guid id)
        {
            var url = _serviceAddr + "/api/noeval/get/";
            var result = HttpClientHelper.Get<BridaLin.ViewModel.NoevalresultVM, System.Guid>(url, id);
            return result;
        }

        public System.Collections.Generic.List<BridaLin.Model.NoevalresultModel> GetNoevalresult(string sql)
        {
            var url = _serviceAddr + "/api/noeval/getnoevalresult/";
            var result = HttpClientHelper.Get<System.Collections.Generic.List<BridaLin.Model.NoevalresultModel>, string>(url, sql);
            return result;
        }

        public List<NoevalresultVM> GetNoevalresultList(string nodeId)
        {
            var url = _serviceAddr + "/api/noeval/getnoevalresultlist/";
            var result = HttpClientHelper.Get<System.Collections.Generic.List<NoevalresultVM>, string>(url, nodeId);
            return result;
        }

        public System.Data.DataTable GetNoevalresultByNodeD(string nodeId)
        {
            var url = _serviceAddr + "/api/noeval/getnoevalresultbynoded/";
            // Asks the helper for a DataTable rather than a typed list, so callers get untyped
            // rows and columns instead of view models.
            var result = HttpClientHelper.Get<DataTable, string>(url, nodeId);
            return result;
        }

        public List<AttachmentVM> GetTemplateAttachmentList(AttachDto dto)
        {
            var url = _serviceAddr + "/api/noeval/gettemplateattachmentlist/";
            var result = HttpClientHelper.Get<System.Collections.Generic.List<AttachmentVM>, AttachDto>(url, dto);
            return result;
        }

        public bool InsertTemplateAttachment(TendFileAttachDto dto)
        {
            var url = _serviceAddr + "/api/noeval/inserttemplateattachment/";
            var result = HttpClientHelper.Get<bool, TendFileAttachDto>(url, dto);
            return result;
        }

        public bool DelTemplateAttach(string id)
        {
            var url = _serviceAddr + "/api/noeval/deltemplateattach/";
            var result = HttpClientHelper.Get<bool, string>(url, id);
            return result;
        }

        public List<AttachmentVM> GetAttachmentListByDto(AttachDto dto)
        {
            // Unlike most routes in this class, this one keeps mixed case exactly as written.
            var url = _serviceAddr + "/api/noeval/GetAttachmentListByDto/";
            var result = HttpClientHelper.Get<System.Collections.Generic.List<AttachmentVM>, AttachDto>(url, dto);
            return result;
        }

        public bool BatchInsertResponse(System.Collections.Generic.List<BridaLin.ViewModel.MethodResponseVM> lst)
        {
            var url = _serviceAddr + "/api/noeval/batchinsertresponse/";
            // The whole list travels in one call, so the single bool answers for the batch rather
            // than for each item.
            var result = HttpClientHelper.Get<bool, System.Collections.Generic.List<BridaLin.ViewModel.MethodResponseVM>>(url, lst);
            return result;
        }

        public bool AddBidderAtt(BridaLin.ViewModel.BidderAttachVM bidderAtt)
        {
            var url = _serviceAddr + "/api/noeval/addbidderatt/";
            var result = HttpClientHelper.Get<bool, BridaLin.ViewModel.BidderAttachVM>(url, bidderAtt);
            return result;
        }

    }
}
