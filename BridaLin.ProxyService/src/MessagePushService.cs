/*
 * Forwards insert, update, delete and lookup calls for message push records to a remote API. Each
 * method builds its URL from _serviceAddr and a fixed route, then returns HttpClientHelper.Get's
 * result typed as declared. Unlike most sibling services, this one has no paged query, which is
 * why System.Collections.Generic is not imported.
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
    /// 消息推送服务
    /// </summary>
    public class MessagePushService : IMessagePushBLL
    {
        /// <summary>
        /// 调用接口服务地址
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        /// <summary>
        /// 新增数据
        /// </summary>
        /// <param name="viewModel"></param>
        public bool Insert(MessagePushVM viewModel)
        {
            string url = _serviceAddr + "/api/messagepush/insert/";
            // The view model goes out as is, and the helper's answer is read as a bool. No local
            // fields are set on the model from the result.
            return HttpClientHelper.Get<bool, MessagePushVM>(url, viewModel);
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="viewModel"></param>
        public bool Update(MessagePushVM viewModel)
        {
            string url = _serviceAddr + "/api/messagepush/update/";
            return HttpClientHelper.Get<bool, MessagePushVM>(url, viewModel);
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="id"></param>
        public bool Delete(Guid id)
        {
            string url = _serviceAddr + "/api/messagepush/delete/";
            // Delete names one record by Guid. MultiDelete below takes strings instead, so the two
            // delete paths expect differently typed ids.
            return HttpClientHelper.Get<bool, Guid>(url, id);
        }

        /// <summary>
        /// 多选删除
        /// </summary>
        /// <param name="ids"></param>
        public bool MultiDelete(string[] ids)
        {
            string url = _serviceAddr + "/api/messagepush/multidelete/";
            return HttpClientHelper.Get<bool, string[]>(url, ids);
        }

        /// <summary>
        /// 通过id获取数据
        /// </summary>
        /// <param name="id"></param>
        public MessagePushVM GetVM(Guid id)
        {
            string url = _serviceAddr + "/api/messagepush/getvm/";
            // The record comes back typed as MessagePushVM. What a missing id yields is up to the
            // helper and the remote side, not this method.
            return HttpClientHelper.Get<MessagePushVM, Guid>(url, id);
        }
    }
}
