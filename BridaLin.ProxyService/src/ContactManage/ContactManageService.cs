/*
 * Proxy for contact-management records on the remote tool service. Each method joins a fixed path
 * under /api/contactmanage/ to the configured address and passes its argument to
 * HttpClientHelper.Get, returning the typed result that call yields.
 */
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ServiceLib.Utility;

namespace BridaLin.ProxyService.ContactManage
{
    public class ContactManageService : IContactManageBLL
    {
        /// <summary>
        /// 服务器IP地址
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;


        public ContactManageModel GetModel(QueryContactManageDto dto)
        {
            string url = _serviceAddr + "/api/contactmanage/getmodel/";
            var result = HttpClientHelper.Get<ContactManageModel, QueryContactManageDto>(url, dto);
            return result;
        }


        /// <summary>
        /// Unlike GetModel, the bid section id is sent as a bare string rather than wrapped in a
        /// query DTO.
        /// </summary>
        public List<ContactManageModel> GetModels(string bidsectionid)
        {
            string url = _serviceAddr + "/api/contactmanage/getmodels/";
            var result = HttpClientHelper.Get<List<ContactManageModel>, string>(url, bidsectionid);
            return result;
        }

        public bool Insert(ContactManageModel model)
        {
            string url = _serviceAddr + "/api/contactmanage/insert/";
            // Insert also goes through HttpClientHelper.Get, and its bool is returned unchanged.
            var result = HttpClientHelper.Get<bool, ContactManageModel>(url, model);
            return result;
        }
    }
}
