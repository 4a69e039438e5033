/*
 * Proxies NORRINIX data exchange (head lookup, zip-name and batch-record inserts, bidder and
 * expert saving, and bidder, expert and project queries) to a remote API. Each method appends a
 * fixed route to the address read from ServiceConfig.ToolAzureAddr, hands the URL and its single
 * argument to HttpClientHelper.Get, and returns the typed result unchanged. The class keeps no
 * state beyond that address and imposes no order between calls.
 */
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.QueryDTO;
using BridaLin.ServiceLib.Utility;
using BridaLin.ViewModel;

namespace BridaLin.ProxyService.OutInterface
{
    /// <summary>
    /// Implements IHFJDBLL while its routes live under /api/norrinix; the interface name and class
    /// name differ, so search both when tracing callers.
    /// </summary>
    public class NORRINIXService : IHFJDBLL
    {
        /// <summary>
        /// Evaluated at construction; for a base B the first URL is B + "/api/norrinix/gethead/",
        /// so a trailing slash on B would give a doubled slash.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;
        public NORRINIXHeadDto GetHead(int dataNo)
        {
            string url = _serviceAddr + "/api/norrinix/gethead/";
            NORRINIXHeadDto result = HttpClientHelper.Get<NORRINIXHeadDto, int>(url, dataNo);
            return result;
        }

        public bool InsertZip(NORRINIX_ZipNamesDto dto)
        {
            string url = _serviceAddr + "/api/norrinix/insertzip/";
            bool result = HttpClientHelper.Get<bool, NORRINIX_ZipNamesDto>(url, dto);
            return result;
        }

        public int InsertBatchRecord(NORRINIX_BatchRecordDto Model)
        {
            string url = _serviceAddr + "/api/norrinix/insertbatchrecord/";
            // The int comes back from the helper as received; its meaning is set by the server
            // endpoint, not by this class.
            int result = HttpClientHelper.Get<int, NORRINIX_BatchRecordDto>(url, Model);
            return result;
        }

        public bool GetBidderToSave(NORRINIX_SynchronousDto dto)
        {
            string url = _serviceAddr + "/api/norrinix/getbiddertosave/";
            bool result = HttpClientHelper.Get<bool, NORRINIX_SynchronousDto>(url, dto);
            return result;
        }

        public NORRINIX_BidderListDto GetBidderByBidSection(string BidSectionID)
        {
            string url = _serviceAddr + "/api/norrinix/getbidderbybidsection/";
            // The section id is handed to the helper as a plain string with no format or null
            // check, so an empty or malformed id goes through as is.
            NORRINIX_BidderListDto result = HttpClientHelper.Get<NORRINIX_BidderListDto, string>(url, BidSectionID);
            return result;
        }

        /// <summary>
        /// 保存标段专家信息
        /// </summary>
        /// <returns></returns>
        public bool SaveExpertByNORRINIX(NORRINIX_SynchronousDto dto)
        {
            // The route segment ends in "norrinix" while the method says NORRINIX; the string must
            // follow the server route, not the method name.
            string url = _serviceAddr + "/api/norrinix/saveexpertbyhfjd/";
            bool result = HttpClientHelper.Get<bool, NORRINIX_SynchronousDto>(url, dto);
            return result;
        }

        #region 抽取终止
        public List<EX_BID__EXPERT_TENDEREE> GetTenderExperter(string bidSectionID)
        {
            string url = _serviceAddr + "/api/norrinix/gettenderexperter/";
            List<EX_BID__EXPERT_TENDEREE> items = HttpClientHelper.Get<List<EX_BID__EXPERT_TENDEREE>, string>(url, bidSectionID);
            return items;
        }
        #endregion

        //根据供应商ID查询项目
        public List<ProjectInfoView> GetProjectInfoByBidder(string bidderID)
        {
            // This route is mixed-case, unlike the lower-case ones above; it is sent exactly as
            // written.
            string url = _serviceAddr + "/api/norrinix/GetProjectInfoByBidder/";
            List<ProjectInfoView> result = HttpClientHelper.Get<List<ProjectInfoView>, string>(url, bidderID);
            return result;
        }

    }
}
