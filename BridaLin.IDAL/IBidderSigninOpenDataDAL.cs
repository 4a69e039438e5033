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
    /// 数据访问接口:IBidderSigninOpenDataDAL
    /// </summary>
    public interface IBidderSigninOpenDataDAL
    {
        bool Insert(BidderSigninOpenDataModel model);
        bool Update(BidderSigninOpenDataModel model);
        List<BidderSigninOpenDataVM> GetVMByBidder(BidderSigninOpenDataVM vm);
        List<BidderSigninOpenDataVM> GetVMBySourceID(string sectionsourceid);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        BidderSigninOpenDataModel GetModel(Guid id);
        IEnumerable<BidderSigninOpenDataVM> PageList(BidderSigninOpenDataVM vm);
        List<BidderSigninOpenDataVM> GetBidders(BidderSigninOpenDataVM model);
    }
}
