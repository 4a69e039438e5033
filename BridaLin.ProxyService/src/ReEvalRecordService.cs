/*
 * Forwards the insert of a ReEvalRecordModel to the remote /api/reevalrecord/insert/ endpoint
 * through HttpClientHelper.Get and returns its boolean result unchanged, using a base address
 * fixed when the instance is created.
 */
using BridaLin.IBLL;
using BridaLin.Model;
using BridaLin.ServiceLib.Utility;

namespace BridaLin.ProxyService
{
    public class ReEvalRecordService : IReEvalRecordBLL
    {
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;
        /// <summary>
        /// ④新增
        /// </summary>
        /// <param name="mod">ReEvalRecordModel</param>
        public bool Insert(ReEvalRecordModel mod)
        {

            string url = _serviceAddr + "/api/reevalrecord/insert/";
            bool ret = HttpClientHelper.Get<bool, ReEvalRecordModel>(url, mod);
            return ret;
        }

    }
}
