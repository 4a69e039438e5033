using BridaLin.QueryDTO.BidFile;

namespace BridaLin.IBLL
{
    /// <summary>
    /// GetMemberLevel 业务接口（实现：GetMemberLevelBLL, GetMemberLevelService）
    /// </summary>
    public interface IGetMemberLevelBLL
    {
        MsMemberLevelDto GetMemberLevelByCompanyId(string companyId);
        SupplierRecommenderDto GetSupplierRecommenderDtoById(string companyId);
        int GetPlusAccountsNum();
    }
}
