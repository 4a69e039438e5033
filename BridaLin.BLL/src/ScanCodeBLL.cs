/*
 * Each method reads a base URL from a named system configuration entry, appends a fixed endpoint
 * path and calls a remote HTTP service through HttpClientHelper, returning its response. The
 * configuration is looked up again on every call and no state is shared between methods. When the
 * entry is missing, the string methods return an empty string and the DTO method returns null.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.ViewModel;
using BridaLin.QueryDTO;

using BridaLin.Model;
using BridaLin.IDAL;
using BridaLin.ServiceLib.Utility;

namespace BridaLin.BLL
{
    public class ScanCodeBLL : IScanCodeBLL
    {
        #region 是否有翔晟审核权限ById

        /// <summary>
        /// 是否有翔晟审核权限ById
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public string GetUserRoleByUserId(string parameter)
        {
            SystemConfigBLL bll = new SystemConfigBLL();
            SystemConfigVM model = bll.GetVMByName("翔晟签章系统地址");
            if (model == null)
            {
                return "";
            }
            var url = model.Parameter.TrimEnd('/') + "/esignature_api/esignature-api/validate/findCPortPermission?" + parameter;
            var data = HttpClientHelper.GetJavaInterfaceServiceIgnoreToken<string>(url, 10);
            return data;
        }

        public EsignatureResultDto GetUserRoleByUserIdNew(string companyid, string agencyid, string userid)
        {
            SystemConfigBLL bll = new SystemConfigBLL();
            SystemConfigVM model = bll.GetVMByName("翔晟签章系统地址");
            if (model == null)
                return null;
            var url = model.Parameter.TrimEnd('/') + "/esignature_api/esignature-api/validate/findPermission";
            // The request carries the three ids as given, with cPort fixed at 1.
            var data = HttpClientHelper.GetModel<EsignatureResultDto, object>(url, new
            {
                companyid = companyid,
                cPort = 1,
                agencyid = agencyid,
                userid = userid
            });
            return data;
        }
        #endregion
        /// <summary>
        /// This method and GetScanCodeResult share the "ScanCodeUrl" entry and pass the dictionary
        /// through untouched. They differ only in the endpoint path.
        /// </summary>
        public string GetScanCodeDecryptData(Dictionary<string, object> paramters)
        {
            SystemConfigBLL bll = new SystemConfigBLL();
            SystemConfigVM model = bll.GetVMByName("ScanCodeUrl");
            if (model == null)
            {
                return "";
            }
            var url = model.Parameter.TrimEnd('/') + "/yzc/business/decryptdata";
            var data = HttpClientHelper.GetScanCodeString<string>(url, paramters, 20);
            return data;
        }

        public string GetScanCodeResult(Dictionary<string, object> paramters)
        {
            SystemConfigBLL bll = new SystemConfigBLL();
            SystemConfigVM model = bll.GetVMByName("ScanCodeUrl");
            if (model == null)
            {
                return "";
            }
            var url = model.Parameter.TrimEnd('/') + "/yzc/business/getresult";
            var data = HttpClientHelper.GetScanCodeString<string>(url, paramters, 20);
            return data;
        }
    }
}
