/*
 * Proxies qualification-verification calls to routes under /api/verification/ on the configured
 * base address. Each method passes its model to HttpClientHelper.Get as the payload and returns
 * the typed reply unchanged.
 */
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.Model;
using BridaLin.ServiceLib.Utility;
using BridaLin.ViewModel;

namespace BridaLin.ProxyService
{
    /// <summary>
    /// 资格认证
    /// </summary>
    public class VerificationService : IVerificationBLL
    {
        /// <summary>
        /// Read from ServiceConfig.ToolAzureAddr at construction and used as the prefix for all
        /// three routes.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        /// <summary>
        /// 新建
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Insert(VerificationModel model)
        {
            string url = _serviceAddr + "/api/verification/insert/";
            var res = HttpClientHelper.Get<bool, VerificationModel>(url, model);
            return res;
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public VerificationModel Select(VerificationModel model)
        {
            string url = _serviceAddr + "/api/verification/select/";
            // The same model type is both the query and the single-record reply.
            var res = HttpClientHelper.Get<VerificationModel, VerificationModel>(url, model);
            return res;
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public List<VerificationModel> SelectRecordList(VerificationModel model)
        {
            string url = _serviceAddr + "/api/verification/selectrecordlist/";
            // Sends the same query model as Select, but the reply is a list of records.
            var res = HttpClientHelper.Get<List<VerificationModel>, VerificationModel>(url, model);
            return res;
        }       

    }
}
