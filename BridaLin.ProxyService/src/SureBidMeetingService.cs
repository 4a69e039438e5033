/*
 * Proxies the ISureBidMeetingBLL calls to endpoints under /api/biddingprice/, each through one
 * HttpClientHelper.Get call. Unlike the other proxies, its paths have no trailing slash.
 */
using System.Collections.Generic;

namespace BridaLin.ProxyService
{
    using BridaLin.IBLL;
    using BridaLin.QueryDTO;
    using BridaLin.ServiceLib.Utility;

    public class SureBidMeetingService : ISureBidMeetingBLL
    {
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        public SureBidMeetingDto GetSureBidMeetingByNo(string bidSectionId, int meetno = 1)
        {
            string url = _serviceAddr + "/api/biddingprice/GetSureBidMeetingByNo";
            // The anonymous object takes its member names from the variables, so
            // GetSureBidMeetingByNo("S1") sends { bidSectionId = "S1", meetno = 1 } when meetno is
            // omitted.
            var param = new { bidSectionId, meetno };
            return HttpClientHelper.Get<SureBidMeetingDto, object>(url, param);
        }

        public bool SaveSureBidMeeting(SureBidMeetingDto dto)
        {
            string url = _serviceAddr + "/api/biddingprice/SaveSureBidMeeting";
            return HttpClientHelper.Get<bool, SureBidMeetingDto>(url, dto);
        }

        public List<SureBidMeetingDto> GetSureBidMeetingByBidSectionId(string bidSectionId)
        {
            string url = _serviceAddr + "/api/biddingprice/GetSureBidMeetingByBidSectionId";
            return HttpClientHelper.Get<List<SureBidMeetingDto>, string>(url, bidSectionId);
        }
    }
}
