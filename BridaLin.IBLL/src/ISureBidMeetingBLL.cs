using System.Collections.Generic;
using BridaLin.QueryDTO;

namespace BridaLin.IBLL
{
    /// <summary>
    /// SureBidMeeting 业务接口（实现：SureBidMeetingBLL, SureBidMeetingService）
    /// </summary>
    public interface ISureBidMeetingBLL
    {
        SureBidMeetingDto GetSureBidMeetingByNo(string bidSectionId, int meetno = 1);
        bool SaveSureBidMeeting(SureBidMeetingDto dto);
        List<SureBidMeetingDto> GetSureBidMeetingByBidSectionId(string bidSectionId);
    }
}
