using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace BridaLin.IDAL
{
    /// <summary>
    /// 数据访问接口:IMeetItemResultDAL
    /// </summary>
    public interface IMeetItemResultDAL
    {
        bool Insert(MeetItemResultModel model);
        bool Update(MeetItemResultModel model);
        bool InsertList(List<MeetItemResultVM> lstSumResult);
        bool Delete(System.Guid id);
        bool MultiDelete(string[] ids);
        MeetItemResultModel GetModel(System.Guid id);
        IEnumerable<MeetItemResultModel> PageList(MeetItemResultVM vm, ref int total);
        IEnumerable<MeetItemResultVM> PageList(MeetItemResultVM vm);
        List<MeetItemResultVM> CheckReslut(MeetItemResultVM model);
        List<MeetItemResultVM> GetResultList(MeetItemResultVM model);
        bool ResetMeetItemResultDefaultValue(MeetItemResultVM model);
        bool SysOtherBidderItems(MeetItemResultVM model);
    }
}
