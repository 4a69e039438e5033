/*
 * Passes phone message records to a remote service: each method of PhoneMsgService appends a route
 * under /api/phonemsg/ to the ServiceConfig address and returns what HttpClientHelper.Get gives
 * back for that URL and its one argument.
 */
using BridaLin.IBLL;
using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ServiceLib.Utility;

namespace BridaLin.ProxyService
{
    public class PhoneMsgService:IPhoneMsgBLL
    {
        /// <summary>
        /// 服务地址
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        /// <summary>
        /// 新增手机消息记录
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Insert(PhoneMsgModel model)
        {
            string url = _serviceAddr + "/api/phonemsg/insert/";
            // Insert and Update send the same PhoneMsgModel type and differ only in route.
            return HttpClientHelper.Get<bool, PhoneMsgModel>(url, model);
        }

        /// <summary>
        /// 更新手机消息记录
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Update(PhoneMsgModel model)
        {
            string url = _serviceAddr + "/api/phonemsg/update/";
            return HttpClientHelper.Get<bool, PhoneMsgModel>(url, model);
        }

        /// <summary>
        /// 删除手机记录
        /// </summary>
        /// <param name="phonemsgid"></param>
        /// <returns></returns>
        public bool Delete(string phonemsgid)
        {
            string url = _serviceAddr + "/api/phonemsg/delete/";
            // Only the bare ID string is sent; a null or empty ID is passed on without a check
            // here.
            return HttpClientHelper.Get<bool, string>(url, phonemsgid);
        }

        /// <summary>
        /// 根据条件查询信息
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public PhoneMsgModel GetModel(QueryPhoneMsgDto dto)
        {
            string url = _serviceAddr + "/api/phonemsg/getmodel/";
            // Queries with a QueryPhoneMsgDto but returns a single PhoneMsgModel, not a list.
            return HttpClientHelper.Get<PhoneMsgModel, QueryPhoneMsgDto>(url, dto);
        }
    }
}
