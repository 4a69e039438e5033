using System.Collections.Generic;
using BridaLin.Model;
using BridaLin.Model.Synchronous;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using VELTATEC.Model.Synchronous;

namespace BridaLin.IBLL
{
    /// <summary>
    /// SupplyEx 业务接口（实现：SupplyExBLL, SupplyExService）
    /// </summary>
    public interface ISupplyExBLL
    {
        ToolTendProjectServiceDto GetPurProjectList(ToolTendProjectServiceDto dto);
        ToolBidSectionInfoDto GetPurProjectListInfo(ToolDepositServiceDto dto);
        ToolOpenListFieldServiceDto GetPushListOpenListField(ToolOpenListFieldServiceDto dto);
        ToolOpenListResultServiceDto GetPushListOpenResultInfo(ToolOpenListResultServiceDto dto);
        ToolPayBiddersServiceDto GetPushPayBidderList(ToolPayBiddersServiceDto dto);
        List<SupplyExVM> GetScanattrelaIds(string TenderProjectID);
        List<BridaLin.Model.SupplyExAttachmentModel> GetSupplyExAttachmentModels(string[] attrelaIds);
        string GetPurchaseFileAttRelaId(string TenderProjectID);
        UnifiedToolsUserDTO GetToolsUserByDTO(UserManageDto dto);
        List<BidderProblemModel> GetSupplyOnlineQuestions(string TenderProjectID);
    }
}
