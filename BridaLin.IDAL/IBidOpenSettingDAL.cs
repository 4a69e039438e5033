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
    /// 数据访问接口:IBidOpenSettingDAL
    /// </summary>
    public interface IBidOpenSettingDAL
    {
        bool Insert(BidOpenSettingModel model);
        bool Update(BidOpenSettingModel model);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        BidOpenSettingModel GetModel(Guid id);
        IEnumerable<BidOpenSettingModel> PageList(BidOpenSettingVM vm, ref int total);
        IEnumerable<BidOpenSettingVM> PageList(BidOpenSettingVM vm);
    }
}
