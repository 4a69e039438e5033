using System;
using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// BidderRecord 业务接口（实现：BidderRecordBLL, BidderRecordService, ExtBidderRecordService）
    /// </summary>
    public interface IBidderRecordBLL
    {
        bool Insert(BidderRecordVM viewModel);
        bool Update(BidderRecordVM viewModel);
        bool MultiSigninBidderRecord(List<BidderRecordVM> listRecordVM);
        bool SaveSignNumber(List<BidderRecordVM> listModel);
        bool BatchUpdateBidderRecord(List<BidderRecordVM> listRecordVM);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        BidderRecordVM GetVM(Guid id);
        List<BidderRecordVM> GetBidderRecordList(string bidSectionID);
        IEnumerable<BidderRecordVM> PageList(BidderRecordVM vm);
        List<BidderRecordVM> GetBidderList(List<Guid> bidsectionLits);
    }
}
