using System;
using System.Collections.Generic;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// BidderAttach 业务接口（实现：BidderAttachBLL, BidderAttachService）
    /// </summary>
    public interface IBidderAttachBLL
    {
        bool Insert(BidderAttachVM viewModel);
        bool Update(BidderAttachVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        bool MultiDeleteByAttachmentID(string[] ids);
        BidderAttachVM GetVM(Guid id);
        List<BidderAttachVM> GetBidderAttachDtoByBidID(AttachmentDto dto);
    }
}
