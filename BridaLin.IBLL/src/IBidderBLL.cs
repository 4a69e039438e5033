using System;
using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// Bidder 业务接口（实现：BidderBLL, BidderService）
    /// </summary>
    public interface IBidderBLL
    {
        bool Insert(BidderVM viewModel);
        bool Update(BidderVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        BidderVM GetVM(Guid id);
        BidderVM GetVMByBidderName(string phoneNumber);
        IEnumerable<BidderVM> PageList(BidderVM vm);
    }
}
