/*
 * Forwards insert, update, delete and lookup calls for message push relation records to a remote
 * API. Every method joins _serviceAddr to a fixed route and returns what HttpClientHelper.Get
 * produces for that URL and the argument. There is no paged query here, and the address is the
 * only state, read once when an instance is created.
 */
using System;
using BridaLin.IBLL;
using BridaLin.ViewModel;
using BridaLin.Model;
using BridaLin.ServiceLib.Utility;
using BridaLin.QueryDTO;

namespace BridaLin.ProxyService
{
    /// <summary>
    /// 消息推送关系服务
    /// </summary>
    public class MessagerelationService : IMessagerelationBLL
    {
        /// <summary>
        /// 调用接口服务地址
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        /// <summary>
        /// 新增数据
        /// </summary>
        /// <param name="viewModel"></param>
        public bool Insert(MessagerelationVM viewModel)
        {
            string url = _serviceAddr + "/api/messagerelation/insert/";
            // Returns only the remote bool. The passed view model is not updated from the answer.
            return HttpClientHelper.Get<bool, MessagerelationVM>(url, viewModel);
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="viewModel"></param>
        public bool Update(MessagerelationVM viewModel)
        {
            string url = _serviceAddr + "/api/messagerelation/update/";
            return HttpClientHelper.Get<bool, MessagerelationVM>(url, viewModel);
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="id"></param>
        public bool Delete(Guid id)
        {
            string url = _serviceAddr + "/api/messagerelation/delete/";
            // Delete takes a Guid while MultiDelete takes strings, so callers with Guids must
            // format them as strings for the multi-select path.
            return HttpClientHelper.Get<bool, Guid>(url, id);
        }

        /// <summary>
        /// 多选删除
        /// </summary>
        /// <param name="ids"></param>
        public bool MultiDelete(string[] ids)
        {
            string url = _serviceAddr + "/api/messagerelation/multidelete/";
            // The whole array travels in one call, and a single bool reports on all of it.
            return HttpClientHelper.Get<bool, string[]>(url, ids);
        }

        /// <summary>
        /// 通过id获取数据
        /// </summary>
        /// <param name="id"></param>
        public MessagerelationVM GetVM(Guid id)
        {
            string url = _serviceAddr + "/api/messagerelation/getvm/";
            // The lookup result is typed as MessagerelationVM, and no local fallback is applied
            // when the remote side finds nothing.
            return HttpClientHelper.Get<MessagerelationVM, Guid>(url, id);
        }
    }
}
