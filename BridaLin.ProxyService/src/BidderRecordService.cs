/*
 * Relays bidder-record operations to a remote HTTP API behind IBidderRecordBLL. Alongside the
 * usual insert, update, delete and paged list, it has batch calls that send a whole
 * List<BidderRecordVM> in one request, and queries keyed by a section id. Every method joins the
 * shared base address with a fixed "/api/bidderrecord/..." path and returns HttpClientHelper.Get's
 * typed result as is. Per-record work done in one batch call here would need one request per
 * record through Update.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.ViewModel;
using BridaLin.ServiceLib.Utility;

namespace BridaLin.ProxyService
{
    public class BidderRecordService : IBidderRecordBLL
    {
        /// <summary>
        /// Base address read once from ServiceConfig.ToolAzureAddr at construction; all endpoint
        /// paths below are appended to it.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        #region 资格审查

        public bool Insert(BidderRecordVM viewModel)
        {
            var urlInterface = _serviceAddr + "/api/bidderrecord/insert/";
            var result = HttpClientHelper.Get<bool, BidderRecordVM>(urlInterface, viewModel);
            return result;
        }

        public bool Update(BidderRecordVM viewModel)
        {
            var urlInterface = _serviceAddr + "/api/bidderrecord/update/";
            var result = HttpClientHelper.Get<bool, BidderRecordVM>(urlInterface, viewModel);
            return result;
        }

        public bool MultiSigninBidderRecord(List<BidderRecordVM> listRecordVM)
        {
            // Sends the entire list as one payload, so a list of three records costs a single
            // request rather than three.
            var urlInterface = _serviceAddr + "/api/bidderrecord/MultiSigninBidderRecord/";
            var result = HttpClientHelper.Get<bool, List<BidderRecordVM>>(urlInterface, listRecordVM);
            return result;
        }

        public bool UpdateItemQuoteAttRelaInfo(BidderRecordVM bidderRecordVM)
        {
            // Same payload type as Update but a distinct endpoint, so the two calls are not
            // interchangeable even though their signatures match.
            var urlInterface = _serviceAddr + "/api/bidderrecord/UpdateItemQuoteAttRelaInfo/";
            var result = HttpClientHelper.Get<bool, BidderRecordVM>(urlInterface, bidderRecordVM);
            return result;
        }

        public bool SaveSignNumber(List<BidderRecordVM> listModel)
        {
            // The whole list goes out as one payload and a single bool comes back, so the result
            // gives no per-record outcome.
            var urlInterface = _serviceAddr + "/api/bidderrecord/SaveSignNumber/";
            var result = HttpClientHelper.Get<bool, List<BidderRecordVM>>(urlInterface, listModel);
            return result;
        }

        public bool BatchUpdateBidderRecord(List<BidderRecordVM> listRecordVM)
        {
            // Batch counterpart of Update: one request carries every record in the list.
            var urlInterface = _serviceAddr + "/api/bidderrecord/BatchUpdateBidderRecord/";
            var result = HttpClientHelper.Get<bool, List<BidderRecordVM>>(urlInterface, listRecordVM);
            return result;
        }

        public bool Delete(Guid id)
        {
            var urlInterface = _serviceAddr + "/api/bidderrecord/delete/";
            var result = HttpClientHelper.Get<bool, Guid>(urlInterface, id);
            return result;
        }

        public bool MultiDelete(string[] ids)
        {
            var urlInterface = _serviceAddr + "/api/bidderrecord/multidelete/";
            var result = HttpClientHelper.Get<bool, string[]>(urlInterface, ids);
            return result;
        }

        public BidderRecordVM GetVM(Guid id)
        {
            var urlInterface = _serviceAddr + "/api/bidderrecord/getvm/";
            var result = HttpClientHelper.Get<BidderRecordVM, Guid>(urlInterface, id);
            return result;

        }

        /// <summary>
        /// 根据标段编号获取已登记的投标人记录(资格审查与签到)
        /// </summary>
        /// <param name="bidSectionID">标段编号</param>
        /// <returns>已登记的投标人记录</returns>
        public List<BidderRecordVM> GetBidderRecordList(string bidSectionID)
        {
            var urlInterface = _serviceAddr + "/api/bidderrecord/GetBidderRecordList/";
            // Unlike GetVM and GetBidderAgainRankList, the section id is passed as a string, so
            // the payload type sent here differs from those Guid-based calls.
            var result = HttpClientHelper.Get<List<BidderRecordVM>, string>(urlInterface, bidSectionID);
            return result;
        }

        public IEnumerable<BidderRecordVM> PageList(BidderRecordVM vm)
        {
            var urlInterface = _serviceAddr + "/api/bidderrecord/pagelist/";
            var result = HttpClientHelper.Get<IEnumerable<BidderRecordVM>, BidderRecordVM>(urlInterface, vm);
            return result;
        }

        public List<BidderRecordVM> GetBidderList(List<Guid> bidsectionLits)
        {
            var urlInterface = _serviceAddr + "/api/bidderrecord/GetBidderList/";
            // Accepts several section ids at once and returns the records for them in one list
            // from a single request.
            var result = HttpClientHelper.Get<List<BidderRecordVM>, List<Guid>>(urlInterface, bidsectionLits);
            return result;
        }

        public List<BidderRecordVM> GetBidderAgainRankList(Guid BidSectionId)
        {
            var urlInterface = _serviceAddr + "/api/bidderrecord/GetBidderAgainRankList/";
            // Keyed by a Guid section id, in contrast to the string id taken by
            // GetBidderRecordList.
            var result = HttpClientHelper.Get<List<BidderRecordVM>, Guid>(urlInterface, BidSectionId);
            return result;
        }

        #endregion

    }
}
