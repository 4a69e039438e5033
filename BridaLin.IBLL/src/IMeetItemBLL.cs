using System;
using System.Collections.Generic;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// MeetItem 业务接口（实现：MeetItemService）
    /// </summary>
    public interface IMeetItemBLL
    {
        bool AllPass(MeetItemDto dto);
        bool AllDelete(MeetItemDto dto);
        MeetItemResultVM GetVM(Guid id);
        MeetItemResultVM GetVMOrDefault(MeetItemDto dto);
        List<MeetItemResultVM> GetListByExperter(MeetItemDto dto);
        List<MeetItemResultVM> GetList(string stepID);
        List<MeetItemResultVM> GetListBySectionid(string Sectionid);
        bool InsertLoseMeetItemResult(MeetItemDto dto);
    }
}
