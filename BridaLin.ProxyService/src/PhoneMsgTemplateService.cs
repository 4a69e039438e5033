/*
 * Sends message template operations to a remote service: each method of PhoneMsgTemplateService
 * joins a route under /api/phonemsgtemplate/ to the ServiceConfig address and returns the result
 * of HttpClientHelper.Get for that URL and its one argument.
 */
using BridaLin.IBLL;
using BridaLin.Model;
using BridaLin.ServiceLib.Utility;

namespace BridaLin.ProxyService
{
    /// <summary>
    /// Keeps only the address, read when the instance is built.
    /// </summary>
    public class PhoneMsgTemplateService : IPhoneMsgTemplateBLL
    {
        /// <summary>
        /// 服务地址
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Insert(PhoneMsgTemplateModel model)
        {
            string url = _serviceAddr + "/api/phonemsgtemplate/insert/";
            // Insert and Update send the whole template model and differ only in route.
            return HttpClientHelper.Get<bool, PhoneMsgTemplateModel>(url, model);
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Update(PhoneMsgTemplateModel model)
        {
            string url = _serviceAddr + "/api/phonemsgtemplate/update/";
            return HttpClientHelper.Get<bool, PhoneMsgTemplateModel>(url, model);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="msgtemplateid"></param>
        /// <returns></returns>
        public bool Delete(string msgtemplateid)
        {
            string url = _serviceAddr + "/api/phonemsgtemplate/delete/";
            // Delete and GetModel both send just the template ID string, unchecked here.
            return HttpClientHelper.Get<bool, string>(url, msgtemplateid);
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="msgtemplateid"></param>
        /// <returns></returns>
        public PhoneMsgTemplateModel GetModel(string msgtemplateid)
        {
            string url = _serviceAddr + "/api/phonemsgtemplate/getmodel/";
            // Returns the model the helper produces for the ID as is.
            return HttpClientHelper.Get<PhoneMsgTemplateModel, string>(url, msgtemplateid);
        }
    }
}
