using System;
using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// MeetItemResult 业务接口（实现：MeetItemResultBLL, MeetItemResultService）
    /// </summary>
    public interface IMeetItemResultBLL
    {
        bool Insert(MeetItemResultVM viewModel);
        bool Update(MeetItemResultVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        MeetItemResultVM GetVM(Guid id);
        IEnumerable<MeetItemResultVM> PageList(MeetItemResultVM vm);
        bool InsertList(List<MeetItemResultVM> lstSumResult);
        List<MeetItemResultVM> GetResultList(MeetItemResultVM vm);
        List<MeetItemResultVM> CheckReslut(MeetItemResultVM vm);
        bool SysOtherBidderItems(MeetItemResultVM vm);
        bool ResetMeetItemResultDefaultValue(MeetItemResultVM vm);
    }
}
