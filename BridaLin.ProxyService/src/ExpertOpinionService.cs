/*
 * Proxy for expert opinions on the remote tool service. Insert and Update send an
 * ExpertOpinionModel and get a bool back, while the two read methods work with ExpertOpinionVM
 * view models. Each call builds its URL from the configured address and a fixed path, then
 * delegates to HttpClientHelper.Get.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.Model;
using BridaLin.ServiceLib.Utility;
using BridaLin.ViewModel;

namespace BridaLin.ProxyService
{
    public class ExpertOpinionService : IExpertOpinionBLL
    {
        /// <summary>
        /// 服务器IP地址
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        /// <summary>
        /// 插入一条记录
        /// </summary>
        public bool Insert(BridaLin.Model.ExpertOpinionModel model)
        {
            string url = _serviceAddr + "/api/expertopinion/insert/";
            var result = HttpClientHelper.Get<bool, ExpertOpinionModel>(url, model);
            return result;
        }

        /// <summary>
        /// 更新一条记录
        /// </summary>
        public bool Update(BridaLin.Model.ExpertOpinionModel model)
        {
            string url = _serviceAddr + "/api/expertopinion/update/";
            var result = HttpClientHelper.Get<bool, ExpertOpinionModel>(url, model);
            return result;
        }

        /// <summary>
        /// The same view-model type serves as both request and reply, so the caller fills in the
        /// fields the lookup needs and reads the result from the returned object.
        /// </summary>
        public ExpertOpinionVM GetOpinionVM(ExpertOpinionVM vm)
        {
            string url = _serviceAddr + "/api/expertopinion/GetOpinionVM/";
            var result = HttpClientHelper.Get<ExpertOpinionVM, ExpertOpinionVM>(url, vm);
            return result;
        }
        /// <summary>
        /// Takes a list of bid section Guids, so opinions for several sections come back in a
        /// single call.
        /// </summary>
        public List<ExpertOpinionVM> GetExpertOpinionList(List<Guid> bidSectionlist)
        {
            string url = _serviceAddr + "/api/expertopinion/GetExpertOpinionList/";
            var result = HttpClientHelper.Get<List<ExpertOpinionVM>, List<Guid>>(url, bidSectionlist);
            return result;
        }
    }
}
