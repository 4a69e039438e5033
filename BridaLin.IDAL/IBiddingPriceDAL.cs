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
    /// 数据访问接口:IBiddingPriceDAL
    /// </summary>
    public interface IBiddingPriceDAL
    {
        List<BiddingPriceRankDto> GetAgainPriceRank(string bidSectionID);
        BiddingConfirmDto GetBiddingConfirmByBidderId(string bidSectionID, string bidderid);
        List<BiddingConfirmDto> GetBiddingConfirmRecord(string bidSectionID);
        List<BiddingPriceRecordsDto> GetBiddingLastPriceRecords(string bidSectionID);
        List<BiddingPriceRecordsDto> GetBiddingPriceRecords(string bidSectionID, string bidderid);
        BiddingRulesDto GetBiddingRules(string bidSectionID);
        ComCalculateConfig GetComCalculateConfig(string bidSectionID);
        bool SaveAgainPriceRank(List<BiddingPriceRankDto> list);
        bool SaveBiddingConfirm(BiddingConfirmDto model, string act);
        bool SaveBiddingRules(BiddingRulesDto model, string act);
        bool SaveBidingPrice(BiddingPriceRecordsDto model);
        bool SaveBithBidddingConfim(List<BiddingConfirmDto> list);
    }
}
