/*
 * Fetches and pushes bidding data through routes under /api/Bidding/ on the configured base
 * address. Each method concatenates its route, passes its argument to HttpClientHelper.Get as the
 * payload, and returns the reply typed by the first generic argument. Replies come back as typed
 * DTOs, plain lists or strings, or as untyped JObject values for the push and price calls. No
 * state is kept between calls, and any exception from the helper reaches the caller unchanged.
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
    /// 招标数据
    /// </summary>
    public class BiddingService : IBiddingBLL
    {
        /// <summary>
        /// Taken from ServiceConfig.ToolAzureAddr when the instance is created, and prepended with
        /// no slash handling.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        /// <summary>
        /// 获取项目信息列表
        /// </summary>
        /// <returns></returns>
        public ToolTendProjectServiceDto GetPurProjectList(ToolTendProjectServiceDto dto)
        {
            string url = _serviceAddr + "/api/Bidding/GetPurProjectList";
            // Unlike the other calls in this class, this one passes two extra arguments, 60 and
            // false, to the helper. The others omit them.
            var res = HttpClientHelper.Get<ToolTendProjectServiceDto, ToolTendProjectServiceDto>(url,dto, 60, false);
            return res;
        }

        /// <summary>
        /// 获取保证金信息列表
        /// </summary>
        /// <returns></returns>
        public ToolBidSectionInfoDto GetPurProjectListInfo(ToolDepositServiceDto dto)
        {
            string url = _serviceAddr + "/api/Bidding/GetPurProjectListInfo";
            // The request DTO type differs from the reply type here: a deposit query goes in and
            // section info comes back.
            var res = HttpClientHelper.Get<ToolBidSectionInfoDto, ToolDepositServiceDto>(url, dto);
            return res;
        }

        /// <summary>
        /// 获取截标记录
        /// </summary>
        /// <returns></returns>
        public ToolOpenListFieldServiceDto GetPushListOpenListField(ToolOpenListFieldServiceDto dto)
        {
            string url = _serviceAddr + "/api/Bidding/GetPushListOpenListField";
            var res = HttpClientHelper.Get<ToolOpenListFieldServiceDto, ToolOpenListFieldServiceDto>(url, dto);
            return res;
        }

        /// <summary>
        /// 获取开标结果记录
        /// </summary>
        /// <returns></returns>
        public ToolOpenListResultServiceDto GetPushListOpenResultInfo(ToolOpenListResultServiceDto dto)
        {
            string url = _serviceAddr + "/api/Bidding/GetPushListOpenResultInfo";
            var res = HttpClientHelper.Get<ToolOpenListResultServiceDto, ToolOpenListResultServiceDto>(url, dto);
            return res;
        }


        /// <summary>
        /// 获取缴费投标人记录
        /// </summary>
        /// <returns></returns>
        public ToolPayBiddersServiceDto GetPushPayBidderList(ToolPayBiddersServiceDto dto)
        {
            string url = _serviceAddr + "/api/Bidding/GetPushPayBidderList";
            var res = HttpClientHelper.Get<ToolPayBiddersServiceDto, ToolPayBiddersServiceDto>(url, dto);
            return res;
        }

        /// <summary>
        /// 获取采购附件ID
        /// </summary>
        /// <returns></returns>
        public List<BiddingVM> GetBiddingScanattrelaIds(string TenderProjectID)
        {
            string url = _serviceAddr + "/api/Bidding/GetBiddingScanattrelaIds";
            var res = HttpClientHelper.Get<List<BiddingVM>, string>(url, TenderProjectID);
            return res;
        }


        /// <summary>
        /// 获取采购附件
        /// </summary>
        /// <returns></returns>
        public List<BridaLin.Model.BiddingAttachmentModel> GetBiddingAttachmentModels(string[] attrelaIds)
        {
            string url = _serviceAddr + "/api/Bidding/GetBiddingAttachmentModels";
            // The return type names BridaLin.Model explicitly. The unqualified name in the type
            // argument has to resolve to that same type for the return to compile.
            var res = HttpClientHelper.Get<List<BiddingAttachmentModel>, string[]>(url, attrelaIds);
            return res;
        }

        /// <summary>
        /// 获取采购附件ID
        /// </summary>
        /// <returns></returns>
        public string GetPurchaseFileAttRelaId(string TenderProjectID)
        {
            string url = _serviceAddr + "/api/Bidding/GetPurchaseFileAttRelaId";
            // The tender project id is the whole payload, and the reply is a single string, not a
            // list.
            var res = HttpClientHelper.Get<string, string>(url, TenderProjectID);
            return res;
        }

        /// <summary>
        /// WebTools获取人员服务
        /// </summary>
        /// <returns></returns>
        public UnifiedToolsUserDTO GetToolsUserByDTO(UserManageDto dto)
        {
            // This route ends with a slash, unlike the other routes in this class. The string is
            // used exactly as written.
            string url = _serviceAddr + "/api/Bidding/GetToolsUserByDTO/";
            var res = HttpClientHelper.Get<UnifiedToolsUserDTO, UserManageDto>(url, dto);
            return res;
        }

        /// <summary>
        /// 审批推送已完成审批给企业端
        /// </summary>
        /// <returns></returns>
        public JObject PushCompleteAudit(List<BidderRegistRecordModel> bidderRegistRecordModels)
        {
            string url = _serviceAddr + "/api/Bidding/PushCompleteAudit";
            // The reply is typed as Newtonsoft JObject, so callers read its fields by name at
            // runtime, with no compile-time shape.
            var res = HttpClientHelper.Get<JObject, List<BidderRegistRecordModel>>(url, bidderRegistRecordModels);
            return res;
        }

        /// <summary>
        /// 审批推送预中标营业执照细节给企业端
        /// </summary>
        /// <returns></returns>
        public JObject PushPreWinnerBidder(List<BidderRegistRecordModel> bidderRegistRecordModels)
        {
            string url = _serviceAddr + "/api/Bidding/PushPreWinnerBidder";
            // Same payload type and JObject reply as PushCompleteAudit. Only the route differs.
            var res = HttpClientHelper.Get<JObject, List<BidderRegistRecordModel>>(url, bidderRegistRecordModels);
            return res;
        }

        /// <summary>
        /// 获取投标人报价列表
        /// </summary>
        /// <returns></returns>
        public JObject GetBidderPriceList(string ProjectId)
        {
            string url = _serviceAddr + "/api/Bidding/GetBidderPriceList";
            // The project id string goes out alone, and the price list comes back as an untyped
            // JObject.
            var res = HttpClientHelper.Get<JObject, string>(url, ProjectId);
            return res;
        }

    }
}
