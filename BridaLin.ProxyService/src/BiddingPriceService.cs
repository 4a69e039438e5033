/*
 * Exposes bidding-price operations of IBiddingPriceBLL over a remote HTTP API: saving and reading
 * rules and confirmations, saving price records, and reading prices and ranks. Most methods join
 * the configured base address with a "/api/biddingprice/..." path and return the result of
 * HttpClientHelper.Get for that URL and a payload. Two save methods also append an act query
 * parameter, and lookups needing both a section and a bidder wrap the two strings in an anonymous
 * object.
 */
using System.Collections.Generic;
using BridaLin.ServiceLib.Utility;
using BridaLin.IBLL;
using BridaLin.ViewModel;
using BridaLin.QueryDTO;
using BridaLin.Model;
using BridaLin.Model.Common;

namespace BridaLin.ProxyService
{
    public class BiddingPriceService : IBiddingPriceBLL
    {
        /// <summary>
        /// Read once from ServiceConfig.ToolAzureAddr when the instance is created; all endpoint
        /// URLs below begin with it.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;
        #region 投标报价

        public bool SaveBiddingRules(BiddingRulesDto dto,string act="add")
        {
            // The act value is appended verbatim as a query parameter, so a call with the default
            // yields ".../api/biddingprice/savebiddingrules?act=add", with the dto sent separately
            // as the payload.
            var urlInterface = _serviceAddr + "/api/biddingprice/savebiddingrules?act=" + act;
            return HttpClientHelper.Get<bool, BiddingRulesDto>(urlInterface, dto);
        }

        public BiddingRulesDto GetBiddingRules(string bidSectionId)
        {
            var urlInterface = _serviceAddr + "/api/biddingprice/getbiddingrules";
            return HttpClientHelper.Get<BiddingRulesDto, string>(urlInterface, bidSectionId);
        }

        public bool SaveBiddingConfirm(BiddingConfirmDto dto, string act = "add")
        {
            // Same act pattern as SaveBiddingRules: the default gives
            // "...savebiddingconfirm?act=add".
            var urlInterface = _serviceAddr + "/api/biddingprice/savebiddingconfirm?act=" + act;
            return HttpClientHelper.Get<bool, BiddingConfirmDto>(urlInterface, dto);
        }

        public bool SaveBithBidddingConfim(List<BiddingConfirmDto> list)
        {
            var urlInterface = _serviceAddr + "/api/biddingprice/SaveBithBidddingConfim";
            // Sends the whole list of confirmations in one request, with no act parameter, unlike
            // SaveBiddingConfirm.
            return HttpClientHelper.Get<bool, List<BiddingConfirmDto>>(urlInterface, list);
        }


        public List<BiddingConfirmDto> GetBiddingConfirmRecord(string bidSectionId)
        {
            var urlInterface = _serviceAddr + "/api/biddingprice/getbiddingconfirmrecord";
            return HttpClientHelper.Get<List<BiddingConfirmDto>, string>(urlInterface, bidSectionId);
        }

        public BiddingConfirmDto GetBiddingConfirmByBidderId(string bidSectionId,string bidderid)
        {
            var urlInterface = _serviceAddr + "/api/biddingprice/getbiddingconfirmbybidderId";
            // The anonymous type takes its property names from the parameters, so it carries
            // bidSectionId and bidderid; renaming either parameter renames the property passed to
            // HttpClientHelper.Get.
            return HttpClientHelper.Get<BiddingConfirmDto, object>(urlInterface, new { bidSectionId, bidderid });
        }

        public bool SaveBidingPrice(BiddingPriceRecordsDto dto)
        {
            var urlInterface = _serviceAddr + "/api/biddingprice/savebidingprice";
            return HttpClientHelper.Get<bool, BiddingPriceRecordsDto>(urlInterface, dto);
        }

        public List<BiddingPriceRecordsDto> GetBiddingPriceRecords(string bidSectionId, string bidderid)
        {
            var urlInterface = _serviceAddr + "/api/biddingprice/getbiddingpricerecords";
            // Same two-field anonymous payload as GetBiddingConfirmByBidderId, here returning the
            // list of price records for that bidder in that section.
            return HttpClientHelper.Get<List<BiddingPriceRecordsDto>, object>(urlInterface, new { bidSectionId, bidderid });
        }

        public BiddingPriceRankDto GetBiddingPriceRank(BiddingBidderPriceDto dto)
        {
            var urlInterface = _serviceAddr + "/api/biddingprice/getbiddingpricerank";
            // Returns a single rank for the given dto.
            return HttpClientHelper.Get<BiddingPriceRankDto, BiddingBidderPriceDto>(urlInterface, dto);
        }

        public List<BiddingPriceRankDto> GetBiddingPriceRankByMeet(BiddingBidderPriceDto dto)
        {
            var urlInterface = _serviceAddr + "/api/biddingprice/getbiddingpricerankbymeet";
            // Same payload type and path stem as GetBiddingPriceRank, but this endpoint returns a
            // list of ranks.
            return HttpClientHelper.Get<List<BiddingPriceRankDto>,BiddingBidderPriceDto>(urlInterface, dto);
        }


        public List<BiddingPriceRecordsDto> GetBiddingLastPriceRecords(string bidSectionId)
        {
            return null;
        }

        public ComCalculateConfig GetComCalculateConfig(string bidSectionId)
        {
            return null;
        }

        public List<ComBidderEvalScoreDto> CalcPriceRankScore(ComprehensivePriceConfigDto config, ComCalculateConfig caldto, List<Technology> lstTechnology)
        {
            return null;
        }

        /// <summary>
        /// 获取当前标段再次竞价排名
        /// </summary>
        public List<BiddingPriceRankDto> GetAgainPriceRank(string bidSectionID)
        {
            var urlInterface = _serviceAddr + "/api/biddingprice/getagainpricerank";
            // Takes the section id as a string and returns the repeated-bid ranking list for it.
            return HttpClientHelper.Get<List<BiddingPriceRankDto>, string>(urlInterface, bidSectionID);
        }

        /// <summary>
        /// 保存再次竞价排名
        /// </summary>
        public bool SaveAgainPriceRank(List<BiddingPriceRankDto> list)
        {
            var urlInterface = _serviceAddr + "/api/biddingprice/saveagainpricerank";
            // The whole ranking list is sent in one request, and one bool comes back for the
            // batch.
            return HttpClientHelper.Get<bool, List<BiddingPriceRankDto>>(urlInterface, list);
        }
        #endregion
    }
}
