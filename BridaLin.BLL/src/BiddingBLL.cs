/*
 * Forwards bidding and inquiry requests to a remote web API and hands back its typed or JObject
 * replies. Every public method runs the same steps: read a base address from system configuration
 * through SystemConfigBLL, add an endpoint name and a debug query flag, call the matching
 * HttpClientHelper method, then log the URL, the serialized request and the serialized result. The
 * methods share no fields and each builds its own SystemConfigBLL, so they can be called in any
 * order. Any exception is caught and logged. The caller then gets the method's starting value, or
 * whatever the helper had already returned before the failure.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using VELTATEC.Model.Synchronous;
using BridaLin.IBLL;
using BridaLin.Log.Utility;
using BridaLin.Model;
using BridaLin.Model.Synchronous;
using BridaLin.QueryDTO;
using BridaLin.ServiceLib.Utility;
using BridaLin.ViewModel;

namespace BridaLin.BLL
{
    /// <summary>
    /// 询比公告接口
    /// </summary>
    public class BiddingBLL : IBiddingBLL
    {
        /// <summary>
        ///  获取询比公告公告列表
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public ToolTendProjectServiceDto GetPurProjectList(ToolTendProjectServiceDto dto)
        {
            // Stays null if the config lookup, the URL building or the HTTP call throws, so
            // callers must handle a null list result.
            ToolTendProjectServiceDto res = null;
            try
            {
                // A new config reader is created on every call, so a change to the stored address
                // is seen by the next request without restarting.
                SystemConfigBLL systemConfigBLL = new SystemConfigBLL();
                SystemConfigDto systemConfigDto = new SystemConfigDto();
                // Modular and KeyValue together pick the config row, and GetSystemEncryptKey
                // returns it as a SystemConfigVM whose Parameter holds the base address.
                systemConfigDto.Modular = "通用";
                systemConfigDto.KeyValue = "工具竞价接口Webapi地址";
                // If no row matches and the lookup returns null, reading Parameter on the next
                // line throws a NullReferenceException, which the catch below logs.
                SystemConfigVM SystemConfigVMModel = systemConfigBLL.GetSystemEncryptKey(systemConfigDto);
                string purchaseApi = SystemConfigVMModel.Parameter;
                string url =Path.Combine(purchaseApi, "PushTendProjectList?debug=" + (DateTime.Now < new DateTime(2021, 8, 30)).ToString());
                // The remote call happens before any logging, so a request that throws here never
                // writes the "url:" line, only the exception entries.
                res = HttpClientHelper.GetPurProjectList(url, dto);
                // The URL is written only after a successful call, which gives a record of each
                // endpoint that actually answered.
                LogHelper.WriteInfo("url:" + url);
                string request = JsonConvert.SerializeObject(dto);
                string result = JsonConvert.SerializeObject(res);
                // Request and result go into one log line so they can be matched. JsonConvert
                // writes a null result as "null", so a null reply still leaves a visible entry.
                LogHelper.WriteInfo("request_PushTendProjectList:" + request + " result_PushTendProjectList:" + result);
            }
            catch (Exception ex)    
            {
                // The message goes to the info log first and the full exception to the exception
                // log. A failed call therefore shows up in both, but the exception is swallowed
                // and never reaches the caller.
                LogHelper.WriteInfo("竞价接口PushTendProjectList:" + ex.Message);
                LogHelper.WriteException(ex);
            }
            // If the helper succeeded but serializing for the log threw, res still holds the
            // helper's reply and is returned despite the logged error.
            return res;
        }

        /// <summary>
        /// 获取工具询比公告详情
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public ToolBidSectionInfoDto GetPurProjectListInfo(ToolDepositServiceDto dto)
        {
            // Takes a ToolDepositServiceDto but returns a ToolBidSectionInfoDto, so the request
            // and reply types differ here, unlike the list method above.
            ToolBidSectionInfoDto res = null;
            try
            {
                SystemConfigBLL systemConfigBLL = new SystemConfigBLL();
                SystemConfigDto systemConfigDto = new SystemConfigDto();
                systemConfigDto.Modular = "通用";
                systemConfigDto.KeyValue = "工具竞价接口Webapi地址";
                SystemConfigVM SystemConfigVMModel = systemConfigBLL.GetSystemEncryptKey(systemConfigDto);
                string purchaseApi = SystemConfigVMModel.Parameter;
                // Uses the same base address and debug flag rule as the list call, with only the
                // endpoint segment changed to PushTendProjectInfo.
                string url = Path.Combine(purchaseApi, "PushTendProjectInfo?debug=" + (DateTime.Now < new DateTime(2021, 8, 30)).ToString());
                res = HttpClientHelper.GetPurProjectListInfo(url, dto);
                LogHelper.WriteInfo("url:" + url);
                string request = JsonConvert.SerializeObject(dto);
                string result = JsonConvert.SerializeObject(res);
                LogHelper.WriteInfo("request_PushTendProjectInfo:" + request + " result_PushTendProjectInfo:" + result);
            }
            catch (Exception ex)
            {
                LogHelper.WriteInfo("竞价接口PushTendProjectInfo:" + ex.Message);
                LogHelper.WriteException(ex);
            }
            return res;
        }

        /// <summary>
        /// 获取工具交纳中标服务费
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public ToolPayBiddersServiceDto GetPushPayBidderList(ToolPayBiddersServiceDto dto)
        {
            // Null on failure; the reply is the same DTO type as the request, and the helper fills
            // it from the remote answer.
            ToolPayBiddersServiceDto res = null;
            try
            {
                SystemConfigBLL systemConfigBLL = new SystemConfigBLL();
                SystemConfigDto systemConfigDto = new SystemConfigDto();
                systemConfigDto.Modular = "通用";
                systemConfigDto.KeyValue = "工具竞价接口Webapi地址";
                SystemConfigVM SystemConfigVMModel = systemConfigBLL.GetSystemEncryptKey(systemConfigDto);
                string purchaseApi = SystemConfigVMModel.Parameter;
                // The PushPayBidderList endpoint is reached through the same configured base as
                // the other bidding calls, so changing that one config row moves all of them.
                string url = Path.Combine(purchaseApi, "PushPayBidderList?debug=" + (DateTime.Now < new DateTime(2021, 8, 30)).ToString());
                res = HttpClientHelper.GetPushPayBidderList(url, dto);
                LogHelper.WriteInfo("url:" + url);
                string request = JsonConvert.SerializeObject(dto);
                string result = JsonConvert.SerializeObject(res);
                LogHelper.WriteInfo("request_PushPayBidderList:" + request + " result_PushPayBidderList:" + result);
            }
            catch (Exception ex)
            {
                LogHelper.WriteInfo("竞价接口PushPayBidderList:" + ex.Message);
                LogHelper.WriteException(ex);
            }
            return res;
        }


        /// <summary>
        /// 获取工具开标清单字段
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public ToolOpenListFieldServiceDto GetPushListOpenListField(ToolOpenListFieldServiceDto dto)
        {
            // Starts null; a non-null value means the helper returned without throwing, not that
            // the remote side reported success.
            ToolOpenListFieldServiceDto res = null;
            try
            {
                SystemConfigBLL systemConfigBLL = new SystemConfigBLL();
                SystemConfigDto systemConfigDto = new SystemConfigDto();
                systemConfigDto.Modular = "通用";
                systemConfigDto.KeyValue = "工具竞价接口Webapi地址";
                SystemConfigVM SystemConfigVMModel = systemConfigBLL.GetSystemEncryptKey(systemConfigDto);
                string purchaseApi = SystemConfigVMModel.Parameter;
                string url = Path.Combine(purchaseApi, "PushListOpenListField?debug=" + (DateTime.Now < new DateTime(2021, 8, 30)).ToString());
                res = HttpClientHelper.GetPushListOpenListField(url, dto);
                LogHelper.WriteInfo("url:" + url);
                string request = JsonConvert.SerializeObject(dto);
                string result = JsonConvert.SerializeObject(res);
                LogHelper.WriteInfo("request_PushListOpenListField:" + request + " result_PushListOpenListField:" + result);
            }
            catch (Exception ex)
            {
                LogHelper.WriteInfo("竞价接口PushListOpenListField:" + ex.Message);
                LogHelper.WriteException(ex);
            }
            return res;
        }

        /// <summary>
        /// 获取工具开标结果信息
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public ToolOpenListResultServiceDto GetPushListOpenResultInfo(ToolOpenListResultServiceDto dto)
        {
            // Request and reply share the ToolOpenListResultServiceDto type, and the result is
            // null whenever any step before the return throws.
            ToolOpenListResultServiceDto res = null;
            try
            {
                SystemConfigBLL systemConfigBLL = new SystemConfigBLL();
                SystemConfigDto systemConfigDto = new SystemConfigDto();
                systemConfigDto.Modular = "通用";
                systemConfigDto.KeyValue = "工具竞价接口Webapi地址";
                SystemConfigVM SystemConfigVMModel = systemConfigBLL.GetSystemEncryptKey(systemConfigDto);
                string purchaseApi = SystemConfigVMModel.Parameter;
                string url = Path.Combine(purchaseApi, "PushListOpenResultInfo?debug=" + (DateTime.Now < new DateTime(2021, 8, 30)).ToString());
                res = HttpClientHelper.GetPushListOpenResultInfo(url, dto);
                LogHelper.WriteInfo("url:" + url);
                string request = JsonConvert.SerializeObject(dto);
                string result = JsonConvert.SerializeObject(res);
                LogHelper.WriteInfo("request_PushListOpenResultInfo:" + request + " result_PushListOpenResultInfo:" + result);
            }
            catch (Exception ex)
            {
                LogHelper.WriteInfo("竞价接口PushListOpenResultInfo:" + ex.Message);
                LogHelper.WriteException(ex);
            }
            return res;
        }

        /// <summary>
        /// 查询询比公告公告附件相关的附件
        /// </summary>
        /// <param name="TenderProjectID"></param>
        /// <returns></returns>
        public List<BiddingVM> GetBiddingScanattrelaIds(string TenderProjectID)
        {
            // A null return means the lookup or call failed, which callers can tell apart from an
            // empty list if the helper returns one.
            List<BiddingVM> res = null;
            try
            {
                SystemConfigBLL systemConfigBLL = new SystemConfigBLL();
                SystemConfigDto systemConfigDto = new SystemConfigDto();
                systemConfigDto.Modular = "通用";
                systemConfigDto.KeyValue = "工具竞价接口Webapi地址";
                SystemConfigVM SystemConfigVMModel = systemConfigBLL.GetSystemEncryptKey(systemConfigDto);
                string purchaseApi = SystemConfigVMModel.Parameter;
                string url = Path.Combine(purchaseApi, "GetScanattrela?debug=" + (DateTime.Now < new DateTime(2021, 8, 30)).ToString());
                // Only the project ID string is sent; JsonConvert logs it as a quoted JSON string
                // such as "\"P001\"".
                res = HttpClientHelper.GetBiddingScanattrelaIds(url, TenderProjectID);
                LogHelper.WriteInfo("url:" + url);
                string request = JsonConvert.SerializeObject(TenderProjectID);
                string result = JsonConvert.SerializeObject(res);
                LogHelper.WriteInfo("request_GetScanattrela:" + request + " result_GetScanattrela:" + result);
            }
            catch (Exception ex)
            {
                LogHelper.WriteInfo("询比接口GetScanattrela:" + ex.Message);
                LogHelper.WriteException(ex);
            }
            return res;
        }

        /// <summary>
        /// 查询指定采购项目下的采购附件关联ID
        /// </summary>
        /// <param name="TenderProjectID"></param>
        /// <returns></returns>
        public string GetPurchaseFileAttRelaId(string TenderProjectID)
        {
            // Starts as string.Empty rather than null, so on failure callers get an empty string
            // and cannot tell a failed call from an empty ID by the value alone.
            string res = string.Empty;
            try
            {
                SystemConfigBLL systemConfigBLL = new SystemConfigBLL();
                SystemConfigDto systemConfigDto = new SystemConfigDto();
                systemConfigDto.Modular = "通用";
                systemConfigDto.KeyValue = "工具竞价接口Webapi地址";
                SystemConfigVM SystemConfigVMModel = systemConfigBLL.GetSystemEncryptKey(systemConfigDto);
                string purchaseApi = SystemConfigVMModel.Parameter;
                string url = Path.Combine(purchaseApi, "GetPurchaseFileAttRelaId?debug=" + (DateTime.Now < new DateTime(2021, 8, 30)).ToString());
                // Whatever the helper returns replaces the empty default, so a null from the
                // helper is passed to the caller as null.
                res = HttpClientHelper.GetPurchaseFileAttRelaId(url, TenderProjectID);
                LogHelper.WriteInfo("url:" + url);
                string request = JsonConvert.SerializeObject(TenderProjectID);
                string result = JsonConvert.SerializeObject(res);
                LogHelper.WriteInfo("request_GetPurchaseFileAttRelaId:" + request + " result_GetPurchaseFileAttRelaId:" + result);
            }
            catch (Exception ex)
            {
                LogHelper.WriteInfo("询比接口GetPurchaseFileAttRelaId:" + ex.Message);
                LogHelper.WriteException(ex);
            }
            return res;
        }

        /// <summary>
        /// 采购文件的实体详情
        /// </summary>
        /// <param name="AttrelaIds"></param>
        /// <returns></returns>
        public List<BiddingAttachmentModel> GetBiddingAttachmentModels(string[] AttrelaIds)
        {
            // Null if the lookup or request fails before the helper returns.
            List<BiddingAttachmentModel> res = null;
            try
            {
                SystemConfigBLL systemConfigBLL = new SystemConfigBLL();
                SystemConfigDto systemConfigDto = new SystemConfigDto();
                systemConfigDto.Modular = "通用";
                // This method reads a different config row from the other calls, so the attachment
                // service can live at its own address.
                systemConfigDto.KeyValue = "工具询比附件关联接口Webapi地址";
                SystemConfigVM SystemConfigVMModel = systemConfigBLL.GetSystemEncryptKey(systemConfigDto);
                string purchaseApi = SystemConfigVMModel.Parameter;
                string url =Path.Combine(purchaseApi, "?debug=" + (DateTime.Now < new DateTime(2021, 8, 30)).ToString());
                res = HttpClientHelper.GetBiddingAttachmentModels(url, AttrelaIds);
                LogHelper.WriteInfo("url:" + url);
                // The ID array is logged as a JSON array, for example ["a","b"]; a null array is
                // logged as null.
                string request = JsonConvert.SerializeObject(AttrelaIds);
                string result = JsonConvert.SerializeObject(res);
                LogHelper.WriteInfo("request_GetBiddingAttachmentModels:" + request + " result_GetBiddingAttachmentModels:" + result);
            }
            catch (Exception ex)
            {
                LogHelper.WriteInfo("询比接口GetBiddingAttachmentModels:" + ex.Message);
                LogHelper.WriteException(ex);
            }
            return res;
        }

        /// <summary>
        /// 获取工具小铃铛账户
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public UnifiedToolsUserDTO GetToolsUserByDTO(UserManageDto dto)
        {
            // Null on any failure, including a missing config row, because reading url.Parameter
            // on a null lookup result throws inside the try.
            UnifiedToolsUserDTO res = null;
            try
            {
                SystemConfigBLL configbll = new SystemConfigBLL();
                // Reads the address by a single name through GetVMByName instead of a Modular and
                // KeyValue pair, and uses it whole with no endpoint or debug flag added.
                var url = configbll.GetVMByName("工具询比Cookie验证地址");
                // Only the nested unifiedUserDTO is sent. A null dto throws here and is caught,
                // while a null nested value is passed on to the helper as it is.
                res = HttpClientHelper.GetToolsUserByDTO(url.Parameter, dto.unifiedUserDTO);
                LogHelper.WriteInfo("url:" + url.Parameter);
                // The whole UserManageDto is logged, not just the part that was sent, so the log
                // can show fields the remote call never saw.
                string request = JsonConvert.SerializeObject(dto);
                string result = JsonConvert.SerializeObject(res);
                LogHelper.WriteInfo("request_GetToolsUserByDTO:" + request + " result_GetToolsUserByDTO:" + result);
            }
            catch (Exception ex)
            {
                LogHelper.WriteInfo("询比接口GetToolsUserByDTO:" + ex.Message);
                LogHelper.WriteException(ex);
            }
            return res;
        }
        /// <summary>
        /// 推送废标
        /// </summary>
        /// <param name="bidderRegistRecordModels"></param>
        /// <returns></returns>
        public JObject PushCompleteAudit(List<BidderRegistRecordModel> bidderRegistRecordModels)
        {
            // Starts as an empty JObject rather than null, so callers can read from the result
            // without a null check even after a failure.
            JObject res = new JObject();
            try
            {
                SystemConfigBLL systemConfigBLL = new SystemConfigBLL();
                SystemConfigDto systemConfigDto = new SystemConfigDto();
                systemConfigDto.Modular = "通用";
                systemConfigDto.KeyValue = "工具竞价接口Webapi地址";
                SystemConfigVM SystemConfigVMModel = systemConfigBLL.GetSystemEncryptKey(systemConfigDto);
                string purchaseApi = SystemConfigVMModel.Parameter;
                string url = Path.Combine(purchaseApi, "CompleteAudit?debug=" + (DateTime.Now < new DateTime(2021, 8, 30)).ToString());
                // The helper's reply replaces the empty default, so a null from the helper reaches
                // the caller as null even though the method started with an empty object.
                res = HttpClientHelper.PushCompleteAudit(url, bidderRegistRecordModels);
                LogHelper.WriteInfo("url:" + url);
                string request = JsonConvert.SerializeObject(bidderRegistRecordModels);
                string result = JsonConvert.SerializeObject(res);
                LogHelper.WriteInfo("request_CompleteAudit:" + request + " result_CompleteAudit:" + result);
            }
            catch (Exception ex)
            {
                LogHelper.WriteInfo("PushCompleteAudit:" + ex.Message);
                LogHelper.WriteException(ex);
            }
            return res;
        }

        /// <summary>
        /// Sends one project ID to GetBidderPriceList and returns the raw JObject reply, or null if
        /// any step throws.
        /// </summary>
        public JObject GetBidderPriceList(string ProjectId)
        {
            // Unlike the two push methods, this one starts as null, so a failed call returns null
            // rather than an empty object.
            JObject res = null;
            try
            {
                SystemConfigBLL systemConfigBLL = new SystemConfigBLL();
                SystemConfigDto systemConfigDto = new SystemConfigDto();
                systemConfigDto.Modular = "通用";
                systemConfigDto.KeyValue = "工具竞价接口Webapi地址";
                SystemConfigVM SystemConfigVMModel = systemConfigBLL.GetSystemEncryptKey(systemConfigDto);
                string purchaseApi = SystemConfigVMModel.Parameter;
                string url = Path.Combine(purchaseApi, "GetBidderPriceList?debug=" + (DateTime.Now < new DateTime(2021, 8, 30)).ToString());
                res = HttpClientHelper.GetBidderPriceList(url, ProjectId);
                LogHelper.WriteInfo("url:" + url);
                string request = JsonConvert.SerializeObject(ProjectId);
                string result = JsonConvert.SerializeObject(res);
                // The log labels use the parameter name rather than the endpoint name, so these
                // entries are found by "ProjectId" and not by "GetBidderPriceList".
                LogHelper.WriteInfo("request_ProjectId:" + request + " result_ProjectId:" + result);
            }
            catch (Exception ex)
            {
                LogHelper.WriteInfo("竞价接口ProjectId:" + ex.Message);
                LogHelper.WriteException(ex);
            }
            return res;
        }

        /// <summary>
        /// 推送预中标
        /// </summary>
        /// <param name="bidderRegistRecordModels"></param>
        /// <returns></returns>
        public JObject PushPreWinnerBidder(List<BidderRegistRecordModel> bidderRegistRecordModels)
        {
            // An empty JObject is the fallback, the same as in PushCompleteAudit, so callers get a
            // non-null object when the call fails before the helper returns.
            JObject res = new JObject();
            try
            {
                SystemConfigBLL systemConfigBLL = new SystemConfigBLL();
                SystemConfigDto systemConfigDto = new SystemConfigDto();
                systemConfigDto.Modular = "通用";
                systemConfigDto.KeyValue = "工具竞价接口Webapi地址";
                SystemConfigVM SystemConfigVMModel = systemConfigBLL.GetSystemEncryptKey(systemConfigDto);
                string purchaseApi = SystemConfigVMModel.Parameter;
                string url = Path.Combine(purchaseApi, "PushPreWinnerBidder?debug=" + (DateTime.Now < new DateTime(2021, 8, 30)).ToString());
                // The whole bidder list is posted in one request, so a single failure covers every
                // record in it, and the catch logs only one exception.
                res = HttpClientHelper.PushPreWinnerBidder(url, bidderRegistRecordModels);
                LogHelper.WriteInfo("url:" + url);
                string request = JsonConvert.SerializeObject(bidderRegistRecordModels);
                string result = JsonConvert.SerializeObject(res);
                LogHelper.WriteInfo("request_PushPreWinnerBidder:" + request + " result_PushPreWinnerBidder:" + result);
            }
            catch (Exception ex)
            {
                LogHelper.WriteInfo("PushPreWinnerBidder:" + ex.Message);
                LogHelper.WriteException(ex);
            }
            // Returns either the empty default, the helper's reply, or the helper's reply even
            // after a later logging failure. The caller has to inspect the JObject's contents to
            // tell these apart.
            return res;
        }
    }
}
