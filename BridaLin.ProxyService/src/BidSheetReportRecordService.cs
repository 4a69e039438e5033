/*
 * Relays evaluation-report records and report files to routes under /api/BidSheetReportRecord/ on
 * the configured base address. Every method concatenates its route onto that address and passes
 * its single argument to HttpClientHelper.Get as the payload. Strings, lists and DTOs all go
 * through the same helper call. Nothing is cached or checked locally.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ServiceLib.Utility;
using BridaLin.ViewModel;

namespace BridaLin.ProxyService
{
    /// <summary>
    /// 评标报表
    /// </summary>
    public class BidSheetReportRecordService : IBidSheetReportRecordBLL
    {
        /// <summary>
        /// Set from ServiceConfig.ToolAzureAddr once per instance, when the object is constructed.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;
        /// <summary>
        /// The whole list goes out as one payload in a single call, so a bool reply covers the
        /// batch, not each record.
        /// </summary>
        public bool InsertList(List<BidSheetReportRecordVM> lst)
        {
            string url = _serviceAddr + "/api/BidSheetReportRecord/InsertList/";
            var res = HttpClientHelper.Get<bool, List<BidSheetReportRecordVM>>(url, lst);
            return res;
        }

        /// <summary>
        /// The project id is sent as a bare string, not wrapped in a model.
        /// </summary>
        public List<BidSheetReportRecordVM> GetBidSheetListByProjectId(string projectId)
        {
            string url = _serviceAddr + "/api/BidSheetReportRecord/GetBidSheetListByProjectId/";
            var res = HttpClientHelper.Get<List<BidSheetReportRecordVM>, string>(url, projectId);
            return res;
        }

        public bool InsertBidSheet(MuliBidSheetReportDto dto)
        {
            string url = _serviceAddr + "/api/BidSheetReportRecord/InsertBidSheet/";
            var res = HttpClientHelper.Get<bool, MuliBidSheetReportDto>(url, dto);
            return res;
        }

        /// <summary>
        /// Takes the same section-id string as GetBidSheetNodeListById and returns the same DTO
        /// type. Only the route differs.
        /// </summary>
        public List<BidSheetReportFileDto> SelectBidSheet(string bidsectionid)
        {
            string url = _serviceAddr + "/api/BidSheetReportRecord/SelectBidSheet/";
            var res = HttpClientHelper.Get<List<BidSheetReportFileDto>, string>(url, bidsectionid);
            return res;
        }

        public bool UpdateBidSelfREportSheet(BidSheetReportFileDto dto)
        {
            string url = _serviceAddr + "/api/BidSheetReportRecord/UpdateBidSelfREportSheet/";
            var res = HttpClientHelper.Get<bool, BidSheetReportFileDto>(url, dto);
            return res;
        }

        /// <summary>
        /// Sends the full DTO for deletion, not just an id.
        /// </summary>
        public bool DeleteBidSelfREportSheet(BidSheetReportFileDto dto)
        {
            string url = _serviceAddr + "/api/BidSheetReportRecord/DeleteBidSelfREportSheet/";
            var res = HttpClientHelper.Get<bool, BidSheetReportFileDto>(url, dto);
            return res;
        }

        public List<BidSheetReportFileDto> GetBidSheetNodeListById(string bidsectionid)
        {
            string url = _serviceAddr + "/api/BidSheetReportRecord/GetBidSheetNodeListById/";
            var res = HttpClientHelper.Get<List<BidSheetReportFileDto>, string>(url, bidsectionid);
            return res;
        }

        /// <summary>
        /// The Guid list is serialized as one payload, so several sections are queried in one call.
        /// </summary>
        public List<BidSheetReportFileDto> GetBidSheetNodeList(List<Guid> bidSectionList)
        {
            string url = _serviceAddr + "/api/BidSheetReportRecord/GetBidSheetNodeList/";
            var res = HttpClientHelper.Get<List<BidSheetReportFileDto>, List<Guid>>(url, bidSectionList);
            return res;
        }




    }
}
