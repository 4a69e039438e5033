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
    /// 数据访问接口:IBidderRecordDAL
    /// </summary>
    public interface IBidderRecordDAL
    {
        bool Insert(BidderRecordModel model);
        bool Update(BidderRecordModel model);
        bool MultiSigninBidderRecord(List<BidderRecordModel> listModel);
        bool BatchUpdateBidderRecord(List<BidderRecordModel> listModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        BidderRecordModel GetModel(Guid id);
        IEnumerable<BidderRecordModel> PageList(BidderRecordVM vm, ref int total);
        IEnumerable<BidderRecordVM> PageList(BidderRecordVM vm);
        List<BidderRecordVM> GetBidderAgainRankList(Guid bidSectionID);
        List<BidderRecordVM> GetBidderList(List<Guid> bidsectionLits);
        List<BidderRecordVM> GetBidderRecordList(string bidSectionID);
        bool SaveSignNumber(List<BidderRecordVM> list);
        bool UpdateItemQuoteAttRelaInfo(BidderRecordModel model);
    }
}
