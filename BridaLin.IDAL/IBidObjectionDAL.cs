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
    /// 数据访问接口:IBidObjectionDAL
    /// </summary>
    public interface IBidObjectionDAL
    {
        List<BidObjectionVM> GetBidObjectionList(BidObjectionVM model);
        bool Insert(BidObjectionModel model);
        bool ReplyBidObjection(BidObjectionVM model);
    }
}
