/*
 * Sends bid-section data to the evaluation subsystem and returns its raw reply. Each public method
 * serializes its input to JSON, builds an endpoint under a shared base URL and goes through
 * ExcuteXml. ExcuteXml makes the HTTP call and then queues a log record of the request and the
 * response. Empty or whitespace replies reach callers as null.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BridaLin.Common.Utility;
using BridaLin.Proxy.Utility;
using BridaLin.ViewModel;
using BridaLin.QueryDTO;
using BridaLin.ServiceLib.Utility;

namespace BridaLin.Interface.Utility
{
    public static class JavaInterfaceHelper
    {
        private static string evaluationSubSystemUrl = string.Concat(GlobalInI.EvaluationSubSystemUrl.Trim('/'), "/");
        /// <summary>
        /// 向评标子系统同步招标项目评标办法
        /// </summary>
        /// <returns></returns>
        public static string SendEvaluationMethods(List<BidSectionInfoDto> list)
        {
            var jsonData = JsonConvert.SerializeObject(list);

            string url = evaluationSubSystemUrl + "ebideval-api/simulate/syncBidInfo";
            // Sends an empty token with isUserToken false, while GetEvaluationMethodList sends the
            // stored access token with the default of true.
            var postInfo = ExcuteXml(url, jsonData, "", GlobalInI.app_id, false);
            // An empty or whitespace reply becomes null; anything else is returned unchanged.
            if (postInfo.IsNullOrWhiteSpace()) return null;
            return postInfo;
        }

        public static string GetEvaluationMethodList(BidSectionInfoDto bidSectionInfo)
        {
            var jsonData = JsonConvert.SerializeObject(bidSectionInfo);

            string url = evaluationSubSystemUrl + "ebideval-api/simulate/getBidInfo";
            var postInfo = ExcuteXml(url, jsonData, GlobalInI.access_token, GlobalInI.app_id);
            if (postInfo.IsNullOrWhiteSpace()) return null;
            return postInfo;
        }
        private static string ExcuteXml(string url, string xml, string tocken, string appId, bool isUserToken = true, int timeOut = 20)
        {
            var responseContent = HttpClientHelper.GetJavaInterfaceService<string>(url, xml, tocken, appId, isUserToken, timeOut);
            // Logs only after the call returns. The token is passed in but is not written into the
            // message.
            WriteLog(url, xml, responseContent, tocken);
            return responseContent;
        }
        public static void WriteLog(string url, string input, string output, string tocken)
        {
            // The log insert runs on a background task that is not awaited, so the caller returns
            // first and any exception stays inside the task.
            Task.Factory.StartNew(() =>
            {
                LogVM logVM = new LogVM();
                var iLogBLL = ContractMrg.CreateProxy<IBLL.ILogBLL>();
                var iCommonBLL = ContractMrg.CreateProxy<IBLL.ICommonBLL>();
                var serverIp = iCommonBLL.GetIpAddr();
                // Uses the configured app id, not the appId argument passed to ExcuteXml.
                logVM.Message = string.Format("{0}\r\n appId={1} 入参:{2}\r\n返回值:{3}", url, GlobalInI.app_id, input, output);
                logVM.AppName = "子系统接口调用";
                logVM.CreateTime = DateTime.Now;
                logVM.MachineIP = serverIp;
                logVM.MachineName = string.Format("System Info:{0}, HostName:{1}", new GetOSystem().OSystemName, Environment.MachineName);
                logVM.ID = Guid.NewGuid().ToString();
                iLogBLL.Insert(logVM);
            });
        }
    }
}
