/*
 * Proxies bidder-extraction records to routes under /api/BidderExtractRecord/. Each method passes
 * its argument to HttpClientHelper.Get on the configured base address and returns the reply
 * unchanged.
 */
using System.Collections.Generic;
using BridaLin.Model;
using BridaLin.IBLL;
using BridaLin.ViewModel;
using BridaLin.ServiceLib.Utility;

namespace BridaLin.ProxyService
{
    /// <summary>
    /// 投标单位抽取类的公用分组Bll接口
    /// </summary>
    public class BidderExtractRecordService : IBidderExtractRecordBLL
    {
        /// <summary>
        /// Copied from ServiceConfig.ToolAzureAddr at construction and used as a prefix for both
        /// routes.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        /// <summary>
        /// 新建
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Insert(BidderExtractRecordModel model)
        {
            string url = _serviceAddr + "/api/BidderExtractRecord/insert/";
            var res = HttpClientHelper.Get<bool, BidderExtractRecordModel>(url, model);
            return res;
        }

        /// <summary>
        /// 获取抽取类记录信息
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public List<BidderExtractRecordVM> GetRecordList(BidderExtractRecordVM vm)
        {
            string url = _serviceAddr + "/api/BidderExtractRecord/GetRecordList/";
            // The view-model acts as the query and also as the list element type of the reply.
            var res = HttpClientHelper.Get<List<BidderExtractRecordVM>, BidderExtractRecordVM>(url, vm);
            return res;
        }

    }
}
