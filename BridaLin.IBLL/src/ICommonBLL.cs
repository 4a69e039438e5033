using System.Collections.Generic;
using System.Data;
using BridaLin.Model;
using BridaLin.QueryDTO;

namespace BridaLin.IBLL
{
    /// <summary>
    /// Common 业务接口（实现：CommonBLL, CommonService）
    /// </summary>
    public interface ICommonBLL
    {
        DataTable GetBindingData(CommonDto dto);
        List<ComboBoxData> GetCmbBindingData(CommonDto dto);
        string GetServerDate(CommonDto dto);
        string GetIpAddr();
        string LogError(ExceptionLogDto dto);
        object GetModelByApi(ModelByApiDto content);
        object GetModelByApiNoToken(ModelByApiDto content);
        object PostModelListByApiNoToken(ModelByApiDto content);
        SumDataDto GetSumData(string bidID);
        bool CopySumDataToAPI(SumDataDto dto);
        List<AreaModel> GetAreaList(AreaModel model);
        object JumpIntranetApi(CommonDto dto);
        BidSubInfoDto GetBidderCompanyInfoByBidderId(string bidderId);
        List<SJUsersModel> GetDeptManageUsersByUserId(DeptManagerDto dto);
        AgencyConfigModel GetAgencyConfigByCompanyID(string companyId);
        BiddingSubInfoModel GetCompanyInfoByCompanyID(string companyId);
        ToolsServiceFeeDto GetFreeServiceFeeCount(string bidderID);
        bool InsertToVipFreeRecord(ToolsServiceFeeDto dto);
        bool InsertServiceIndent(PlatformFeeModel model);
    }
}
