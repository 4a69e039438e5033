/*
 * Proxies objection and complaint operations to routes under /api/BidObjection/ on the configured
 * base address. Each method builds its url, hands its argument to HttpClientHelper.Get as the
 * payload, and returns the typed result unchanged, with no state beyond the address.
 */
using System.Collections.Generic;
using BridaLin.ServiceLib.Utility;
using BridaLin.Model;
using BridaLin.IBLL;
using BridaLin.ViewModel;

namespace BridaLin.ProxyService
{
    /// <summary>
    /// 质疑投诉Bll接口
    /// </summary>
    public class BidObjectionService : IBidObjectionBLL
    {
        /// <summary>
        /// Captured from ServiceConfig.ToolAzureAddr at construction and prepended to each route
        /// without separator handling.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        /// <summary>
        /// 新建
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Insert(BidObjectionModel model)
        {
            string url = _serviceAddr + "/api/BidObjection/insert/";
            var res = HttpClientHelper.Get<bool, BidObjectionModel>(url, model);
            return res;
        }

        /// <summary>
        /// 获取异议质疑的信息
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public List<BidObjectionVM> GetBidObjectionList(BidObjectionVM vm)
        {
            string url = _serviceAddr + "/api/BidObjection/GetBidObjectionList/";
            // The same view-model type is both the filter payload and the element type of the
            // returned list.
            var res = HttpClientHelper.Get<List<BidObjectionVM>, BidObjectionVM>(url, vm);
            return res;
        }

        /// <summary>
        /// 答复异议质疑改变状态
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public bool ReplyBidObjection(BidObjectionVM vm)
        {
            string url = _serviceAddr + "/api/BidObjection/ReplyBidObjection/";
            // The whole view-model is sent, and only the bool reply tells the caller whether the
            // reply and status change took effect.
            var res = HttpClientHelper.Get<bool, BidObjectionVM>(url, vm);
            return res;
        }
    }
}
