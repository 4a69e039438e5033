using System;
using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// BidderSigninOpenData 业务接口（实现：BidderSigninOpenDataBLL, BidderSigninOpenDataService, ExtBidderSigninOpenDataService）
    /// </summary>
    public interface IBidderSigninOpenDataBLL
    {
        bool Insert(BidderSigninOpenDataVM viewModel);
        bool Update(BidderSigninOpenDataVM viewModel);
        List<BidderSigninOpenDataVM> GetVMByBidder(BidderSigninOpenDataVM vm);
        List<BidderSigninOpenDataVM> GetVMBySourceID(BidderSigninOpenDataVM vm);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        BidderSigninOpenDataVM GetVM(Guid id);
        IEnumerable<BidderSigninOpenDataVM> PageList(BidderSigninOpenDataVM vm);
        List<BidderSigninOpenDataVM> GetBidders(BidderSigninOpenDataVM vm);
    }
}
