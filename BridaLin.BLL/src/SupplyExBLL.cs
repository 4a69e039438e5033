/*
 * Client for an external enquiry-comparison service, with one method per remote endpoint. Each
 * method reads a base address from system configuration, builds the endpoint URL with a debug
 * query value and calls a matching HttpClientHelper method. The URL, the JSON-serialized request
 * and the JSON-serialized result are then written to the info log. Every exception, including a
 * missing configuration entry, is caught and logged, and the method then returns its default
 * value. A caller therefore cannot tell a failed call from a remote empty answer. No state is
 * shared between calls; each one creates its own SystemConfigBLL.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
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
    public class SupplyExBLL : ISupplyExBLL
    {
        /// <summary>
        /// 获取采购文件关联ID
        /// </summary>
        /// <param name="TenderProjectID"></param>
        /// <returns>采购文件关联ID</returns>
        public string GetPurchaseFileAttRelaId(string TenderProjectID)
        {
            // Starts as an empty string, so on failure the caller gets an empty string rather than
            // null, unlike the other methods here.
            var attrelaids = string.Empty;
            try
            {
                SystemConfigBLL sysbll = new SystemConfigBLL();
                SystemConfigDto confidto = new SystemConfigDto();
                // The module "通用" and key "工具询比接口Webapi地址" select the base address for all
                // endpoint methods except the attachment lookup and the user lookup.
                confidto.Modular = "通用";
                confidto.KeyValue = "工具询比接口Webapi地址";
                // The address is read through GetSystemEncryptKey rather than GetVMByName;
                // apiConfig is not null-checked, so a missing entry throws and is handled by the
                // catch.
                SystemConfigVM apiConfig = sysbll.GetSystemEncryptKey(confidto);
                string webaddress = apiConfig.Parameter;
                // The debug query value is the text True or False, depending on whether the
                // current local time is before a fixed cutoff. The endpoint name and this query
                // are joined to the base address with Path.Combine.
                string url = Path.Combine(webaddress, "GetPurchaseFileAttRelaId?debug=" + (DateTime.Now < new DateTime(2021, 8, 30)));
                // The helper call runs before the URL is logged, so when it throws, only the
                // exception message and stack are written, not the URL.
                attrelaids = HttpClientHelper.GetPurchaseFileAttRelaId(url, TenderProjectID);
                LogHelper.WriteInfo("url:" + url);
                // The project id string is serialized on its own, so the log shows it as a quoted
                // JSON string.
                var request = JsonConvert.SerializeObject(TenderProjectID);
                var result = JsonConvert.SerializeObject(attrelaids);
                LogHelper.WriteInfo("request_GetPurchaseFileAttRelaId:" + request + " result_GetPurchaseFileAttRelaId:" + result);
            }
            catch (Exception ex)
            {
                // The message is logged as info with the endpoint name, and the full exception is
                // logged separately; nothing is rethrown.
                LogHelper.WriteInfo("询比接口GetPurchaseFileAttRelaId:" + ex.Message);
                LogHelper.WriteException(ex);
            }
            return attrelaids;
        }

        /// <summary>
        /// 工具推送工程项目列表
        /// </summary>
        /// <param name="dto">工具传值</param>
        /// <returns>询比传值</returns>
        public ToolTendProjectServiceDto GetPurProjectList(ToolTendProjectServiceDto dto)
        {
            // Stays null unless the remote call returns, and that null is what callers see on
            // failure.
            ToolTendProjectServiceDto result = null;
            try
            {
                SystemConfigBLL sysbll = new SystemConfigBLL();
                SystemConfigDto confidto = new SystemConfigDto();
                confidto.Modular = "通用";
                confidto.KeyValue = "工具询比接口Webapi地址";
                SystemConfigVM apiConfig = sysbll.GetSystemEncryptKey(confidto);
                string webaddress = apiConfig.Parameter;
                // Endpoint PushTendProjectList, built like the others in this class with the same
                // key and the same debug cutoff.
                string url = Path.Combine(webaddress, "PushTendProjectList?debug=" + (DateTime.Now < new DateTime(2021, 8, 30)));
                // The whole tool DTO is sent, and the same DTO type comes back as the answer.
                result = HttpClientHelper.GetPurProjectList(url, dto);
                LogHelper.WriteInfo("url:" + url);
                var request = JsonConvert.SerializeObject(dto);
                var resultString = JsonConvert.SerializeObject(result);
                LogHelper.WriteInfo("request_PushTendProjectList:" + request + " result_PushTendProjectList:" + resultString);
            }
            catch (Exception ex)
            {
                LogHelper.WriteInfo("询比接口PushTendProjectList:" + ex.Message);
                LogHelper.WriteException(ex);
            }
            return result;
        }

        /// <summary>
        /// 工具推送工程标段信息
        /// </summary>
        /// <param name="dto">工具传值</param>
        /// <returns></returns>
        public ToolBidSectionInfoDto GetPurProjectListInfo(ToolDepositServiceDto dto)
        {
            ToolBidSectionInfoDto result = null;
            try
            {
                SystemConfigBLL sysbll = new SystemConfigBLL();
                SystemConfigDto confidto = new SystemConfigDto();
                confidto.Modular = "通用";
                confidto.KeyValue = "工具询比接口Webapi地址";
                SystemConfigVM apiConfig = sysbll.GetSystemEncryptKey(confidto);
                string webaddress = apiConfig.Parameter;
                string url = Path.Combine(webaddress, "PushTendProjectInfo?debug=" + (DateTime.Now < new DateTime(2021, 8, 30)));
                // Takes a ToolDepositServiceDto but returns a ToolBidSectionInfoDto, so request
                // and response types differ for this endpoint.
                result = HttpClientHelper.GetPurProjectListInfo(url, dto);
                LogHelper.WriteInfo("url:" + url);
                var request = JsonConvert.SerializeObject(dto);
                var resultString = JsonConvert.SerializeObject(result);
                LogHelper.WriteInfo("request_PushTendProjectInfo:" + request + " result_PushTendProjectInfo:" + resultString);
            }
            catch (Exception ex)
            {
                LogHelper.WriteInfo("询比接口PushTendProjectInfo:" + ex.Message);
                LogHelper.WriteException(ex);
            }
            return result;
        }

        /// <summary>
        /// 推送开启列表字段级别
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public ToolOpenListFieldServiceDto GetPushListOpenListField(ToolOpenListFieldServiceDto dto)
        {
            ToolOpenListFieldServiceDto result = null;
            try
            {
                SystemConfigBLL sysbll = new SystemConfigBLL();
                SystemConfigDto confidto = new SystemConfigDto();
                confidto.Modular = "通用";
                confidto.KeyValue = "工具询比接口Webapi地址";
                SystemConfigVM apiConfig = sysbll.GetSystemEncryptKey(confidto);
                string webaddress = apiConfig.Parameter;
                string url = Path.Combine(webaddress, "PushListOpenListField?debug=" + (DateTime.Now < new DateTime(2021, 8, 30)));
                // The DTO goes out and a DTO of the same type comes back; a null result in the log
                // means the call returned nothing or was not reached.
                result = HttpClientHelper.GetPushListOpenListField(url, dto);
                LogHelper.WriteInfo("url:" + url);
                var request = JsonConvert.SerializeObject(dto);
                var resultString = JsonConvert.SerializeObject(result);
                LogHelper.WriteInfo("request_PushListOpenListField:" + request + " result_PushListOpenListField:" + resultString);
            }
            catch (Exception ex)
            {
                LogHelper.WriteInfo("询比接口PushListOpenListField:" + ex.Message);
                LogHelper.WriteException(ex);
            }
            return result;
        }

        /// <summary>
        /// 推送开启列表成果级开启
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public ToolOpenListResultServiceDto GetPushListOpenResultInfo(ToolOpenListResultServiceDto dto)
        {
            ToolOpenListResultServiceDto result = null;
            try
            {
                SystemConfigBLL sysbll = new SystemConfigBLL();
                SystemConfigDto confidto = new SystemConfigDto();
                confidto.Modular = "通用";
                confidto.KeyValue = "工具询比接口Webapi地址";
                SystemConfigVM apiConfig = sysbll.GetSystemEncryptKey(confidto);
                string webaddress = apiConfig.Parameter;
                string url = Path.Combine(webaddress, "PushListOpenResultInfo?debug=" + (DateTime.Now < new DateTime(2021, 8, 30)));
                // Same request and response type for endpoint PushListOpenResultInfo.
                result = HttpClientHelper.GetPushListOpenResultInfo(url, dto);
                LogHelper.WriteInfo("url:" + url);
                var request = JsonConvert.SerializeObject(dto);
                var resultString = JsonConvert.SerializeObject(result);
                LogHelper.WriteInfo("request_PushListOpenResultInfo:" + request + " result_PushListOpenResultInfo:" + resultString);
            }
            catch (Exception ex)
            {
                LogHelper.WriteInfo("询比接口PushListOpenResultInfo:" + ex.Message);
                LogHelper.WriteException(ex);
            }
            return result;
        }

        /// <summary>
        /// 推送评标费支付投标人名单
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public ToolPayBiddersServiceDto GetPushPayBidderList(ToolPayBiddersServiceDto dto)
        {
            ToolPayBiddersServiceDto result = null;
            try
            {
                SystemConfigBLL sysbll = new SystemConfigBLL();
                SystemConfigDto confidto = new SystemConfigDto();
                confidto.Modular = "通用";
                confidto.KeyValue = "工具询比接口Webapi地址";
                SystemConfigVM apiConfig = sysbll.GetSystemEncryptKey(confidto);
                string webaddress = apiConfig.Parameter;
                string url = Path.Combine(webaddress, "PushPayBidderList?debug=" + (DateTime.Now < new DateTime(2021, 8, 30)));
                // Same request and response type for endpoint PushPayBidderList.
                result = HttpClientHelper.GetPushPayBidderList(url, dto);
                LogHelper.WriteInfo("url:" + url);
                var request = JsonConvert.SerializeObject(dto);
                var resultString = JsonConvert.SerializeObject(result);
                LogHelper.WriteInfo("request_PushPayBidderList:" + request + " result_PushPayBidderList:" + resultString);
            }
            catch (Exception ex)
            {
                LogHelper.WriteInfo("询比接口PushPayBidderList:" + ex.Message);
                LogHelper.WriteException(ex);
            }
            return result;
        }

        /// <summary>
        /// 获取文件远程文件地址列表
        /// </summary>
        /// <param name="TenderProjectID"></param>
        /// <returns></returns>
        public List<SupplyExVM> GetScanattrelaIds(string TenderProjectID)
        {
            // Null on failure, not an empty list, so callers must check before iterating.
            List<SupplyExVM> result = null;
            try
            {
                SystemConfigBLL sysbll = new SystemConfigBLL();
                SystemConfigDto confidto = new SystemConfigDto();
                confidto.Modular = "通用";
                confidto.KeyValue = "工具询比接口Webapi地址";
                SystemConfigVM apiConfig = sysbll.GetSystemEncryptKey(confidto);
                string webaddress = apiConfig.Parameter;
                string url = Path.Combine(webaddress, "GetScanattrela?debug=" + (DateTime.Now < new DateTime(2021, 8, 30)));
                // Only the tender project id is sent; the helper maps the answer to a list of
                // SupplyExVM.
                result = HttpClientHelper.GetScanattrelaIds(url, TenderProjectID);
                LogHelper.WriteInfo("url:" + url);
                var request = JsonConvert.SerializeObject(TenderProjectID);
                var resultString = JsonConvert.SerializeObject(result);
                LogHelper.WriteInfo("request_GetScanattrela:" + request + " result_GetScanattrela:" + resultString);
            }
            catch (Exception ex)
            {
                LogHelper.WriteInfo("询比接口GetScanattrela:" + ex.Message);
                LogHelper.WriteException(ex);
            }
            return result;
        }

        /// <summary>
        /// 获取附件关联模型列表
        /// </summary>
        /// <param name="AttrelaIds"></param>
        /// <returns></returns>
        public List<SupplyExAttachmentModel> GetSupplyExAttachmentModels(string[] AttrelaIds)
        {
            List<SupplyExAttachmentModel> result = null;
            try
            {
                SystemConfigBLL systembll = new SystemConfigBLL();
                SystemConfigDto confidto = new SystemConfigDto();
                confidto.Modular = "通用";
                // A separate key, "工具询比附件关联接口Webapi地址", holds the attachment service address, so
                // it can be set apart from the main interface address.
                confidto.KeyValue = "工具询比附件关联接口Webapi地址";
                SystemConfigVM apiConfig = systembll.GetSystemEncryptKey(confidto);
                string webaddress = apiConfig.Parameter;
                // No endpoint name is added; only the debug query is combined with the base
                // address, so the configured address must already point at the attachment
                // endpoint.
                string url = Path.Combine(webaddress, "?debug=" + (DateTime.Now < new DateTime(2021, 8, 30)));
                // The whole id array is sent in one call; for an empty array, the result depends
                // on the helper and the remote service.
                result = HttpClientHelper.GetSupplyExAttachmentModels(url, AttrelaIds);
                LogHelper.WriteInfo("url:" + url);
                var request = JsonConvert.SerializeObject(AttrelaIds);
                var resultString = JsonConvert.SerializeObject(result);
                LogHelper.WriteInfo("request_GetSupplyExAttachmentModels:" + request + " result_GetSupplyExAttachmentModels:" + resultString);
            }
            catch (Exception ex)
            {
                LogHelper.WriteInfo("询比接口GetSupplyExAttachmentModels:" + ex.Message);
                LogHelper.WriteException(ex);
            }
            return result;
        }

        /// <summary>
        /// 获取工具用户信息
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public UnifiedToolsUserDTO GetToolsUserByDTO(UserManageDto dto)
        {
            UnifiedToolsUserDTO result = null;
            try
            {
                SystemConfigBLL sysbll = new SystemConfigBLL();
                // Looks up the address by name with GetVMByName, unlike the other methods here,
                // and uses Parameter as the full URL with no endpoint or debug query.
                SystemConfigVM sysconfigVm = sysbll.GetVMByName("工具询比Cookie验证地址");
                // Only the nested unifiedUserDTO goes to the service, but the whole UserManageDto
                // is written to the log below.
                result = HttpClientHelper.GetToolsUserByDTO(sysconfigVm.Parameter, dto.unifiedUserDTO);
                LogHelper.WriteInfo("url:"+ sysconfigVm.Parameter);
                var request = JsonConvert.SerializeObject(dto);
                var resultString = JsonConvert.SerializeObject(result);
                LogHelper.WriteInfo("request_GetToolsUserByDTO:" + request + " result_GetToolsUserByDTO:" + resultString);
            }
            catch (Exception ex)
            {
                LogHelper.WriteInfo("询比接口GetToolsUserByDTO:" + ex.Message);
                LogHelper.WriteException(ex);
            }
            return result;
        }

        /// <summary>
        /// 获取有疑问的投标人列表
        /// </summary>
        /// <param name="TenderProjectID"></param>
        /// <returns></returns>
        public List<BidderProblemModel> GetSupplyOnlineQuestions(string TenderProjectID)
        {
            List<BidderProblemModel> result = null;
            try
            {
                SystemConfigBLL sysbll = new SystemConfigBLL();
                SystemConfigDto confidto = new SystemConfigDto();
                confidto.Modular = "通用";
                confidto.KeyValue = "工具询比接口Webapi地址";
                SystemConfigVM apiConfig = sysbll.GetSystemEncryptKey(confidto);
                string webaddress = apiConfig.Parameter;
                // Endpoint getbidderproblem uses a later debug cutoff than the other endpoint
                // methods, so it sends True for longer.
                string url = Path.Combine(webaddress, "getbidderproblem?debug=" + (DateTime.Now < new DateTime(2022, 8, 30)));
                result = HttpClientHelper.GetSupplyOnlineQuestions(url, TenderProjectID);
                LogHelper.WriteInfo("url:" + url);
                var request = JsonConvert.SerializeObject(TenderProjectID);
                var resultString = JsonConvert.SerializeObject(result);
                LogHelper.WriteInfo("request_getbidderproblem:" + request + " result_getbidderproblem:" + resultString);
            }
            catch (Exception ex)
            {
                LogHelper.WriteInfo("询比接口getbidderproblem:" + ex.Message);
                LogHelper.WriteException(ex);
            }
            // Null on failure, as with the other list methods in this class.
            return result;
        }
    }
}
