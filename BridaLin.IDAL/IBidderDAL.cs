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
    /// 数据访问接口:IBidderDAL
    /// </summary>
    public interface IBidderDAL
    {
        bool Insert(BidderModel model);
        bool Update(BidderModel model);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        BidderModel GetModel(Guid id);
        IEnumerable<BidderModel> PageList(BidderVM vm, ref int total);
        IEnumerable<BidderVM> PageList(BidderVM vm);
        BidderModel GetVMByBidderName(string name);
    }
}
