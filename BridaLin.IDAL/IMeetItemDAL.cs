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
    /// 数据访问接口:IMeetItemDAL
    /// </summary>
    public interface IMeetItemDAL
    {
        bool AllPass(string bidID, string stepID, string experter,string creator);
        bool AllDelete(string bidID, string stepID, string experter);
        bool MultiDelete(string[] ids);
        BridaLin.Model.MeetItemResultModel GetModel(Guid id);
        BridaLin.Model.MeetItemResultModel GetVMOrDefault(String bidderID, string itemID, string experter);
        List<MeetItemResultVM> GetList(string stepID,string expertID);
        List<MeetItemResultVM> GetList(string stepID);
        List<BridaLin.ViewModel.MeetItemResultVM> GetListBySectionid(string Sectionid);
    }
}
