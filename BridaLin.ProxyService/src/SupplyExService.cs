/*
 * Relays supply-transaction data through routes under /api/SupplyEx/ on the configured base
 * address. Most method names and DTO types match the bidding proxy, with SupplyEx in the route.
 * Each method concatenates its route, passes its argument to HttpClientHelper.Get, and returns the
 * reply as typed. The attachment methods use SupplyEx view-models and models, and an extra call
 * returns question records. No state is kept between calls.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using VELTATEC.Model.Synchronous;
using BridaLin.IBLL;
using BridaLin.ViewModel;
using BridaLin.QueryDTO;
using BridaLin.ServiceLib.Utility;
using BridaLin.Model;
using BridaLin.Model.Synchronous;
namespace BridaLin.ProxyService
{
    /// <summary>
    /// 供应交易数据
    /// </summary>
    public class SupplyExService : ISupplyExBLL
    {
        /// <summary>
        /// Set from ServiceConfig.ToolAzureAddr when the instance is constructed, and prepended
        /// without separator handling.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        /// <summary>
        /// 获取项目信息列表
        /// </summary>
        /// <returns></returns>
        public ToolTendProjectServiceDto GetPurProjectList(ToolTendProjectServiceDto dto)
        {
            string url = _serviceAddr + "/api/SupplyEx/GetPurProjectList";
            // The only call here that adds the arguments 60 and false. The other calls omit them.
            var res = HttpClientHelper.Get<ToolTendProjectServiceDto, ToolTendProjectServiceDto>(url, dto, 60, false);
            return res;
        }

        /// <summary>
        /// 获取保证金信息列表
        /// </summary>
        /// <returns></returns>
        public ToolBidSectionInfoDto GetPurProjectListInfo(ToolDepositServiceDto dto)
        {
            string url = _serviceAddr + "/api/SupplyEx/GetPurProjectListInfo";
            // A deposit query DTO goes in, and a section-info DTO of a different type comes back.
            var res = HttpClientHelper.Get<ToolBidSectionInfoDto, ToolDepositServiceDto>(url, dto);
            return res;
        }

        /// <summary>
        /// 获取截标记录
        /// </summary>
        /// <returns></returns>
        public ToolOpenListFieldServiceDto GetPushListOpenListField(ToolOpenListFieldServiceDto dto)
        {
            string url = _serviceAddr + "/api/SupplyEx/GetPushListOpenListField";
            var res = HttpClientHelper.Get<ToolOpenListFieldServiceDto, ToolOpenListFieldServiceDto>(url, dto);
            return res;
        }

        /// <summary>
        /// 获取开标结果记录
        /// </summary>
        /// <returns></returns>
        public ToolOpenListResultServiceDto GetPushListOpenResultInfo(ToolOpenListResultServiceDto dto)
        {
            string url = _serviceAddr + "/api/SupplyEx/GetPushListOpenResultInfo";
            var res = HttpClientHelper.Get<ToolOpenListResultServiceDto, ToolOpenListResultServiceDto>(url, dto);
            return res;
        }


        /// <summary>
        /// 获取缴费投标人记录
        /// </summary>
        /// <returns></returns>
        public ToolPayBiddersServiceDto GetPushPayBidderList(ToolPayBiddersServiceDto dto)
        {
            string url = _serviceAddr + "/api/SupplyEx/GetPushPayBidderList";
            var res = HttpClientHelper.Get<ToolPayBiddersServiceDto, ToolPayBiddersServiceDto>(url, dto);
            return res;
        }

        /// <summary>
        /// 获取采购附件ID
        /// </summary>
        /// <returns></returns>
        public List<SupplyExVM> GetScanattrelaIds(string TenderProjectID)
        {
            string url = _serviceAddr + "/api/SupplyEx/GetScanattrelaIds";
            // The reply elements are SupplyExVM, so callers get the supply view-model rather than
            // the bidding one.
            var res = HttpClientHelper.Get<List<SupplyExVM>, string>(url, TenderProjectID);
            return res;
        }


        /// <summary>
        /// 获取采购附件
        /// </summary>
        /// <returns></returns>
        public List<BridaLin.Model.SupplyExAttachmentModel> GetSupplyExAttachmentModels(string[] attrelaIds)
        {
            string url = _serviceAddr + "/api/SupplyEx/GetSupplyExAttachmentModels";
            // The whole id array is one payload. The fully qualified return type and the short
            // type argument must name the same type for this to compile.
            var res = HttpClientHelper.Get<List<SupplyExAttachmentModel>, string[]>(url, attrelaIds);
            return res;
        }

        /// <summary>
        /// 获取采购附件ID
        /// </summary>
        /// <returns></returns>
        public string GetPurchaseFileAttRelaId(string TenderProjectID)
        {
            string url = _serviceAddr + "/api/SupplyEx/GetPurchaseFileAttRelaId";
            // Returns a single string for the project, not a list.
            var res = HttpClientHelper.Get<string, string>(url, TenderProjectID);
            return res;
        }

        /// <summary>
        /// WebTools获取人员服务
        /// </summary>
        /// <returns></returns>
        public UnifiedToolsUserDTO GetToolsUserByDTO(UserManageDto dto)
        {
            string url = _serviceAddr + "/api/SupplyEx/GetToolsUserByDTO/";
            // Of the routes in this class, only this one ends with a slash, and it is used exactly
            // as written.
            var res = HttpClientHelper.Get<UnifiedToolsUserDTO, UserManageDto>(url, dto);
            return res;
        }

        /// <summary>
        /// 获取疑问澄清类信息
        /// </summary>
        /// <returns></returns>
        public List<BidderProblemModel> GetSupplyOnlineQuestions(string TenderProjectID)
        {
            string url = _serviceAddr + "/api/SupplyEx/GetSupplyOnlineQuestions";
            // The project id string is sent alone, and the reply is deserialized into a list of
            // BidderProblemModel.
            var res = HttpClientHelper.Get<List<BidderProblemModel>, string>(url, TenderProjectID);
            return res;
        }

    }
}
