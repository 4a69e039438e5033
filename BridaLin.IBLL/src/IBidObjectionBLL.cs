using System.Collections.Generic;
using BridaLin.Model;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// BidObjection 业务接口（实现：BidObjectionBLL, BidObjectionService）
    /// </summary>
    public interface IBidObjectionBLL
    {
        bool Insert(BidObjectionModel model);
        List<BidObjectionVM> GetBidObjectionList(BidObjectionVM vm);
        bool ReplyBidObjection(BidObjectionVM vm);
    }
}
