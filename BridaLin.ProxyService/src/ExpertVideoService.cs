/*
 * Forwards expert video inserts and queries to the remote API at ServiceConfig.ToolAzureAddr; each
 * method appends its route to that base address and returns what HttpClientHelper.Get yields.
 */
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.ServiceLib.Utility;
using BridaLin.ViewModel;

namespace BridaLin.ProxyService
{
    public class ExpertVideoService : IExpertVideoBLL
    {
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        /// <summary>
        /// 批量添加专家视频
        /// </summary>
        /// <param name="list"></param>
        public bool InsertExpertVideo(List<ExpertVideoVM> list)
        {
            var api = _serviceAddr + @"/api/expertvideo/InsertExpertVideo/";
            // The whole list goes out in one call, and only the helper's bool comes back.
            var result = HttpClientHelper.Get<bool, List<ExpertVideoVM>>(api, list);
            return result;
        }

        /// <summary>
        /// 查询专家视频
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public List<ExpertVideoVM> GetExpertVideo(ExpertVideoVM vm)
        {
            var api = _serviceAddr + @"/api/expertvideo/GetExpertVideo/";
            var result = HttpClientHelper.Get<List<ExpertVideoVM>, ExpertVideoVM>(api, vm);
            return result;
        }
    }
}
