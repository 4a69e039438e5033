using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace BridaLin.IDAL
{
    /// <summary>
    /// 数据访问接口:ISureBidMeetingDAL
    /// </summary>
    public interface ISureBidMeetingDAL
    {
        List<SureBidMeetingDto> GetSureBidMeetingByBidSectionId(string bidSectionID);
        SureBidMeetingDto GetSureBidMeetingByNo(string bidSectionID, int meetno);
        bool SaveSureBidMeeting(SureBidMeetingDto model);
    }
}
