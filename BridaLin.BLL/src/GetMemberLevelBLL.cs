/*
 * Fetches member data from a remote HTTP service whose base address is read from the system
 * configuration entry named MemberLevelAddr on every call. Each method appends a fixed path to
 * that base, calls HttpClientHelper.Get with the company ID or an empty string, and returns the
 * result; the two DTO lookups replace a null response with an empty DTO, so those callers never
 * receive null.
 */
using BridaLin.IBLL;
using BridaLin.ServiceLib.Utility;
using BridaLin.QueryDTO.BidFile;
using BridaLin.ViewModel;

namespace BridaLin.BLL
{
    /// <summary>
    /// 获取会员等级和推荐人
    /// </summary>
    public class GetMemberLevelBLL : IGetMemberLevelBLL
    {
        /// <summary>
        /// 获取会员等级
        /// </summary>
        /// <param name="companyId"></param>
        /// <returns></returns>
        public MsMemberLevelDto GetMemberLevelByCompanyId(string companyId)
        {
            //取得访问会员接口地址
            SystemConfigBLL systemConfigBll = new SystemConfigBLL();
            SystemConfigVM systemConfig = systemConfigBll.GetVMByName("MemberLevelAddr");
            // The trailing slash stays in the URL because the company ID is handed to the helper
            // as a separate argument rather than built into this string.
            string url = systemConfig.Parameter + "/MemberServices/GetMemberLevelById/";
            MsMemberLevelDto rslt = HttpClientHelper.Get<MsMemberLevelDto, string>(url, companyId);
            if (rslt == null)
            {
                // An empty DTO stands in for a missing response so callers can read its properties
                // without a null check.
                rslt = new MsMemberLevelDto();
            }
            return rslt;
        }

        /// <summary>
        /// 获取推荐人信息
        /// </summary>
        /// <param name="companyId"></param>
        /// <returns></returns>
        public SupplierRecommenderDto GetSupplierRecommenderDtoById(string companyId)
        {
            //取得访问会员接口地址
            SystemConfigBLL systemConfigBll = new SystemConfigBLL();
            SystemConfigVM systemConfig = systemConfigBll.GetVMByName("MemberLevelAddr");
            string url = systemConfig.Parameter + "/OperatePlatform/GetSupplierRecommender/";
            SupplierRecommenderDto rslt = HttpClientHelper.Get<SupplierRecommenderDto, string>(url, companyId);
            if (rslt == null)
            {
                rslt = new SupplierRecommenderDto();
            }
            return rslt;
        }

        /// <summary>
        /// 获取当前超级天团名额人数
        /// </summary>
        /// <returns></returns>
        public int GetPlusAccountsNum()
        {
            //取得访问会员接口地址
            SystemConfigBLL systemConfigBll = new SystemConfigBLL();
            SystemConfigVM systemConfig = systemConfigBll.GetVMByName("MemberLevelAddr");
            // The service's count is added to a fixed base of 4500; for example, a reply of 120
            // yields 4620.
            int rslt = 4500;
            string url = systemConfig.Parameter + "/MScene/GetPlusAccountsNum";
            rslt += HttpClientHelper.Get<int, string>(url, "");
            return rslt;
        }
    }
}
