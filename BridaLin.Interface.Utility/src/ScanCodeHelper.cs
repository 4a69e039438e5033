/*
 * Calls the electronic guarantee system's scan-code endpoints for login QR codes, encryption,
 * decryption and result lookup. Each public method builds a URL under one base address and calls
 * one of two private senders. ExcuteXml posts a string body and logs the exchange. ExcuteResultXml
 * posts a parameter dictionary and never logs. Every public method turns an empty or whitespace
 * reply into null, uses a timeout of 5 instead of the default 20, and needs no call order because
 * no state is kept between calls.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BridaLin.Common.Utility;
using BridaLin.Proxy.Utility;
using BridaLin.ViewModel;

namespace BridaLin.Interface.Utility
{
    public class ScanCodeHelper
    {
        /// <summary>
        /// Slashes are trimmed from both ends and one is appended, so every endpoint path joins to
        /// it with exactly one slash.
        /// </summary>
        static string scanCodeUrl = string.Concat(GlobalInI.ScanCodeUrl.Trim('/'), "/");
        //向电子保函系统索取登录二维码信息
        public static string GetScanCode()
        {
            // The login request sends an empty string as its body.
            string jsonData = string.Empty;
            string url = scanCodeUrl + "yzc/business/login";
            var result = ExcuteXml(url, jsonData, 5);
            if (result.IsNullOrWhiteSpace()) return null;
            return result;
        }

        /// <summary>
        /// 向电子保函索取二维码加密信息
        /// </summary>
        /// <param name="paramters">二维码需要的相关参数（安全机制）</param>
        /// <returns></returns>
        public static string GetScanCodeEncryptData(Dictionary<string, object> paramters)
        {
            string jsonData = string.Empty;
            string url = scanCodeUrl + "yzc/business/encryptdata";
            // Sends the parameters through the dictionary overload, so nothing about this exchange
            // is logged.
            var result = ExcuteResultXml(url, paramters, 5);
            if (result.IsNullOrWhiteSpace()) return null;
            return result;
        }
        public static string GetScanCodeDecryptData(Dictionary<string, object> paramters)
        {
            string jsonData = string.Empty;
            string url = scanCodeUrl + "yzc/business/decryptdata";
            var result = ExcuteResultXml(url, paramters, 5);
            if (result.IsNullOrWhiteSpace()) return null;
            return result;
        }
        public static string GetScanCodeResult(Dictionary<string, object> paramters)
        {
            string jsonData = string.Empty;
            string url = scanCodeUrl + "yzc/business/getresult";
            var result = ExcuteResultXml(url, paramters, 5);
            if (result.IsNullOrWhiteSpace()) return null;
            return result;
        }
        private static string ExcuteXml(string url, string xml, int timeOut = 20)
        {
            var responseContent = string.Empty;
            responseContent = BridaLin.ServiceLib.Utility.HttpClientHelper.GetScanCodeString<string>(url, xml, timeOut);
            // Both strings are lowercased, so any URL containing "yzc/business/getresult" in any
            // letter case is not logged.
            if (!url.ToLower().Contains("yzc/business/getresult".ToLower()))
            {
                WriteLog(url, xml, responseContent);
            }
            return responseContent;
        }
        /// <summary>
        /// Unlike ExcuteXml, this sender never writes a log entry.
        /// </summary>
        private static string ExcuteResultXml(string url, Dictionary<string, object> paramters, int timeOut = 20)
        {
            var responseContent = string.Empty;
            responseContent = BridaLin.ServiceLib.Utility.HttpClientHelper.GetScanCodeString<string>(url, paramters, timeOut);
            return responseContent;
        }

        public static void WriteLog(string url, string input, string output)
        {
            // Runs as a background task that is not awaited. The caller gets its reply before the
            // log row is inserted, and a failure here never reaches the caller.
            Task.Factory.StartNew(() =>
            {
                LogVM logVM = new LogVM();
                var iLogBLL = ContractMrg.CreateProxy<IBLL.ILogBLL>();
                var iCommonBLL = ContractMrg.CreateProxy<IBLL.ICommonBLL>();
                var serverIp = iCommonBLL.GetIpAddr();
                logVM.Message = string.Format("{0}\r\n入参:{1}\r\n返回值:{2}", url, input, output);
                // This AppName keeps scan-code entries apart from the evaluation subsystem's
                // entries, which use a different AppName.
                logVM.AppName = "示例微信小程序扫码";
                logVM.CreateTime = DateTime.Now;
                logVM.MachineIP = serverIp;
                logVM.MachineName = string.Format("System Info:{0}, HostName:{1}", new GetOSystem().OSystemName, Environment.MachineName);
                logVM.ID = Guid.NewGuid().ToString();
                iLogBLL.Insert(logVM);
            });
        }
    }
}
