/*
 * Forwards text-message requests to a remote service. Each method appends its own route to the
 * configured service address, swaps one fixed host string in that address for another, then hands
 * the URL and its argument to HttpClientHelper.Get and returns the bool it yields.
 */
using System;
using System.Linq;
using BridaLin.IBLL;
using BridaLin.ServiceLib.Utility;
using BridaLin.QueryDTO;

namespace BridaLin.ProxyService
{
    public class CommonPhoneMsgService : ICommonPhoneMsgBLL
    {

        /// <summary>
        /// ip地扯和端口
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        /// <summary>
        /// 发送短信
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool SendSms(NoteConfigVO dto)
        {
            var url = this._serviceAddr + "/api/commonphonemsg/sendsms/";

            // Every occurrence of the first host string is replaced. An address without it passes
            // through unchanged.
            if (url.Contains("192.168.8.71"))
            {
                url = url.Replace("192.168.8.71", "203.0.113.10");
            }

            var result = HttpClientHelper.Get<bool, NoteConfigVO>(url, dto);

            return result;
        }

        public bool SendSmsV2(SmsDto dto)
        {
            var url = this._serviceAddr + "/api/commonphonemsg/SendSmsV2/";

            if (url.Contains("192.168.8.71"))
            {
                url = url.Replace("192.168.8.71", "203.0.113.10");
            }

            var result = HttpClientHelper.Get<bool, SmsDto>(url, dto);

            return result;
        }

    }        
}
