/*
 * Forwards user-role lookups and scan-code requests to the remote tool service. Each request joins
 * a fixed path under /api/ScanCode/ to the configured address and goes through
 * HttpClientHelper.Get. The last two methods pass the caller's dictionary on unchanged.
 */
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.Model;
using BridaLin.ServiceLib.Utility;
using BridaLin.QueryDTO;

namespace BridaLin.ProxyService
{
    public class ScanCodeService : IScanCodeBLL
    {
        /// <summary>
        /// 服务器IP地址
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        public string GetUserRoleByUserId(string parameter)
        {
            string url = _serviceAddr + "/api/ScanCode/GetUserRoleByUserId/";
            var result = HttpClientHelper.Get<string, string>(url, parameter);
            return result; 
        }

      

        public EsignatureResultDto GetUserRoleByUserIdNew(string companyid, string agencyid, string userid)
        {
            string url = _serviceAddr + "/api/ScanCode/GetUserRoleByUserIdNew/";
            // The three ids are wrapped in an anonymous object together with a fixed type value of
            // 1. The argument is typed as object because an anonymous type cannot be named as a
            // generic argument.
            var result = HttpClientHelper.Get<EsignatureResultDto, object>(url, new { companyid = companyid,type=1,agencyid=agencyid,userid=userid });
            return result;
        }


        public string GetScanCodeDecryptData(Dictionary<string, object> paramters)
        {
            string url = _serviceAddr + "/api/ScanCode/GetScanCodeDecryptData/";
            // The dictionary's keys are not checked here, and whatever the caller supplies is
            // forwarded as the request.
            var result = HttpClientHelper.Get<string, Dictionary<string, object>>(url, paramters);
            return result;
        }


        public string GetScanCodeResult(Dictionary<string, object> paramters)
        {
            string url = _serviceAddr + "/api/ScanCode/GetScanCodeResult/";
            var result = HttpClientHelper.Get<string, Dictionary<string, object>>(url, paramters);
            return result;
        }
    }
}
