using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using BridaLin.Model;
using BridaLin.Model.Synchronous;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using VELTATEC.Model.Synchronous;

namespace BridaLin.IBLL
{
    /// <summary>
    /// Bidding 业务接口（实现：BiddingBLL, BiddingService）
    /// </summary>
    public interface IBiddingBLL
    {
        ToolTendProjectServiceDto GetPurProjectList(ToolTendProjectServiceDto dto);
        ToolBidSectionInfoDto GetPurProjectListInfo(ToolDepositServiceDto dto);
        ToolOpenListFieldServiceDto GetPushListOpenListField(ToolOpenListFieldServiceDto dto);
        ToolOpenListResultServiceDto GetPushListOpenResultInfo(ToolOpenListResultServiceDto dto);
        ToolPayBiddersServiceDto GetPushPayBidderList(ToolPayBiddersServiceDto dto);
        List<BiddingVM> GetBiddingScanattrelaIds(string TenderProjectID);
        List<BridaLin.Model.BiddingAttachmentModel> GetBiddingAttachmentModels(string[] attrelaIds);
        string GetPurchaseFileAttRelaId(string TenderProjectID);
        UnifiedToolsUserDTO GetToolsUserByDTO(UserManageDto dto);
        JObject PushCompleteAudit(List<BidderRegistRecordModel> bidderRegistRecordModels);
        JObject PushPreWinnerBidder(List<BidderRegistRecordModel> bidderRegistRecordModels);
        JObject GetBidderPriceList(string ProjectId);
    }
}
