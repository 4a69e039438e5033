using System.Collections.Generic;
using BridaLin.Model.Common;
using BridaLin.QueryDTO;

namespace BridaLin.IBLL
{
    /// <summary>
    /// BiddingPrice 业务接口（实现：BiddingPriceBLL, BiddingPriceService）
    /// </summary>
    public interface IBiddingPriceBLL
    {
        bool SaveBiddingRules(BiddingRulesDto dto, string act = "add");
        BiddingRulesDto GetBiddingRules(string bidSectionId);
        bool SaveBiddingConfirm(BiddingConfirmDto dto, string act = "add");
        bool SaveBithBidddingConfim(List<BiddingConfirmDto> list);
        List<BiddingConfirmDto> GetBiddingConfirmRecord(string bidSectionId);
        BiddingConfirmDto GetBiddingConfirmByBidderId(string bidSectionId, string bidderid);
        bool SaveBidingPrice(BiddingPriceRecordsDto dto);
        List<BiddingPriceRecordsDto> GetBiddingPriceRecords(string bidSectionId, string bidderid);
        BiddingPriceRankDto GetBiddingPriceRank(BiddingBidderPriceDto dto);
        List<BiddingPriceRankDto> GetBiddingPriceRankByMeet(BiddingBidderPriceDto dto);
        List<BiddingPriceRecordsDto> GetBiddingLastPriceRecords(string bidSectionId);
        ComCalculateConfig GetComCalculateConfig(string bidSectionId);
        List<ComBidderEvalScoreDto> CalcPriceRankScore(ComprehensivePriceConfigDto config, ComCalculateConfig caldto, List<Technology> lstTechnology);
        List<BiddingPriceRankDto> GetAgainPriceRank(string bidSectionID);
        bool SaveAgainPriceRank(List<BiddingPriceRankDto> list);
    }
}
