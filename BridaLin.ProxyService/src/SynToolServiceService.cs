/*
 * Sends project records to a remote service: each method of SynToolServiceService joins a route
 * under /api/syntoolservice/ to the ServiceConfig address and returns the result of
 * HttpClientHelper.Get for that URL and argument.
 */
using BridaLin.IBLL;
using BridaLin.Model;
using BridaLin.ServiceLib.Utility;

namespace BridaLin.ProxyService
{
    public class SynToolServiceService : ISynToolServiceBLL
    {
        /// <summary>
        /// 服务地址
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        /// <summary>
        /// 根据项目编号获取
        /// </summary>
        /// <param name="ProjectID">项目编号</param>
        public SynProjectModel GetSynProjectModel(string ProjectID)
        {
            string url = _serviceAddr + "/api/syntoolservice/getsynprojectmodel/";
            // The ID string is the only thing sent, and the result type matches what
            // SaveSynProjectModel accepts.
            return HttpClientHelper.Get<SynProjectModel, string>(url, ProjectID);
        }

        /// <summary>
        /// 保存全市项目信息
        /// </summary>
        public bool SaveSynProjectModel(SynProjectModel Model)
        {
            string url = _serviceAddr + "/api/syntoolservice/savesynprojectmodel/";
            return HttpClientHelper.Get<bool, SynProjectModel>(url, Model);
        }

        /// <summary>
        /// 更新全市项目信息为不可下载
        /// </summary>
        /// <param name="ProjectID"></param>
        public bool UpdateSynProject(string ProjectID)
        {
            string url = _serviceAddr + "/api/syntoolservice/updatesynproject/";
            // Sends only the project ID, so the change applied is fixed by the route, not by any
            // field the caller sets.
            return HttpClientHelper.Get<bool, string>(url, ProjectID);
        }
    }
}
