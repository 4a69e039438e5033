/*
 * Forwards config records to a remote API: each method appends its own route to a shared base
 * address, passes that URL and its one argument to HttpClientHelper.Get, and returns the result
 * unchanged.
 */
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.ServiceLib.Utility;
using BridaLin.ViewModel;
namespace BridaLin.ProxyService
{
    public class ApiConfigService: IApiConfigBLL
    { 
          /// <summary>
          /// Read once when the instance is built, so a later change to ServiceConfig.ToolAzureAddr
          /// does not reach an existing instance.
          /// </summary>
          private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;
        public bool Insert(ApiConfigVM vm)
        {
            var url = _serviceAddr + "/api/ApiConfig/insert/";
            var res = HttpClientHelper.Get<bool, ApiConfigVM>(url, vm);
            return res;
        }

        public ApiConfigVM GetSetModel(ApiConfigVM vm)
        {
            var url = _serviceAddr + "/api/ApiConfig/GetSetModel/";
            var res = HttpClientHelper.Get<ApiConfigVM, ApiConfigVM>(url, vm);
            return res;
        }

        public List<ApiConfigVM> GetSetApiList(ApiConfigVM vm)
        {
            var url = _serviceAddr + "/api/ApiConfig/GetSetApiList/";
            var res = HttpClientHelper.Get<List<ApiConfigVM>, ApiConfigVM>(url, vm);
            return res;
        }
    }
}
