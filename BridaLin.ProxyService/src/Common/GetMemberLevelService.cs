/*
 * Fetches member-level data, supplier-recommender data and a count for added sub-accounts from a
 * remote API; each method joins the configured address with a fixed lower-case route and returns
 * the helper's typed result as received.
 */
using BridaLin.IBLL;
using BridaLin.QueryDTO.BidFile;
using BridaLin.ServiceLib.Utility;

namespace BridaLin.ProxyService.Common
{
    public class GetMemberLevelService : IGetMemberLevelBLL
    {
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        public MsMemberLevelDto GetMemberLevelByCompanyId(string companyId)
        {
            string url = _serviceAddr + "/api/getmemberlevel/getmemberlevelbycompanyid/";
            MsMemberLevelDto dto = HttpClientHelper.Get<MsMemberLevelDto, string>(url, companyId);
            return dto;
        }

        public SupplierRecommenderDto GetSupplierRecommenderDtoById(string companyId)
        {
            string url = _serviceAddr + "/api/getmemberlevel/getsupplierrecommenderdtobyid/";
            SupplierRecommenderDto dto = HttpClientHelper.Get<SupplierRecommenderDto, string>(url, companyId);
            return dto;
        }

        //获取添加子账号付费数量
        public int GetPlusAccountsNum()
        {
            int res = 0;

            string url = _serviceAddr + "/api/getmemberlevel/getplusaccountsnum/";
            // An empty string fills the helper's argument slot, so the count depends on no caller
            // input; this result overwrites the 0 set above.
            res = HttpClientHelper.Get<int, string>(url, "");

            return res;
        }

    }
}
