/*
 * Sends bid-node calls to a remote service: every method of BidNodeService joins the ServiceConfig
 * address with a fixed route under /api/bidnode/ and hands that URL and its one argument to
 * HttpClientHelper.Get, returning the helper's result unchanged. The address is read into a
 * readonly field when an instance is built, so a later change to the config value does not reach
 * existing instances. In each Get call the first type argument is the method's return type and the
 * second is the type of the value sent.
 */
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.QueryDTO;
using BridaLin.ServiceLib.Utility;
using BridaLin.ViewModel;

namespace BridaLin.ProxyService
{
    /// <summary>
    /// Implements IBidNodeBLL by delegation alone; no method here checks its argument or reads data
    /// itself.
    /// </summary>
    public class BidNodeService : IBidNodeBLL
    {
        /// <summary>
        /// 服务地址
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        /// <summary>
        /// 获取投标文件节点
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public BidNodeControlVM GetBidNode(BidNodeControlVM vm)
        {
            // With address X the URL becomes X/api/bidnode/getbidnode/; the route carries both
            // slashes and nothing trims the address, so it is joined exactly as configured.
            string url = _serviceAddr + "/api/bidnode/getbidnode/";
            // Sends and receives the same view-model type, so the caller fills the fields it
            // queries by and gets back whatever object the helper returns.
            return HttpClientHelper.Get<BidNodeControlVM, BidNodeControlVM>(url, vm);
        }

        /// <summary>
        /// 判断是否存在节点
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public bool IsHaveNode(BidNodeControlVM vm)
        {
            string url = _serviceAddr + "/api/bidnode/ishavenode/";
            // Takes the same input type as GetBidNode but yields only a bool.
            return HttpClientHelper.Get<bool, BidNodeControlVM>(url, vm);
        }

        /// <summary>
        /// 批量插入
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool BatchInsert(BidNodeDto dto)
        {
            string url = _serviceAddr + "/api/bidnode/batchinsert/";
            // The whole DTO travels as one argument, so a batch is a single helper call.
            return HttpClientHelper.Get<bool, BidNodeDto>(url, dto);
        }

        /// <summary>
        /// 更新节点
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public bool UpdateNode(BidNodeControlVM vm)
        {
            string url = _serviceAddr + "/api/bidnode/updatenode/";
            return HttpClientHelper.Get<bool, BidNodeControlVM>(url, vm);
        }

        /// <summary>
        /// 获取集合
        /// </summary>
        /// <param name="sectionID"></param>
        /// <returns></returns>
        public List<BidNodeControlVM> GetList(string sectionID)
        {
            string url = _serviceAddr + "/api/bidnode/getlist/";
            return HttpClientHelper.Get<List<BidNodeControlVM>, string>(url, sectionID);
        }

        /// <summary>
        /// 获取爷爷节点（也就是前4个节点封装到模型里面）
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public BidNodeChildrenVM GetModel(BidNodeChildrenVM vm)
        {
            string url = _serviceAddr + "/api/bidnode/getmodel/";
            return HttpClientHelper.Get<BidNodeChildrenVM, BidNodeChildrenVM>(url, vm);
        }

        /// <summary>
        /// 根据投标文件父节点获取
        /// </summary>
        /// <returns></returns>
        public List<BidNodeChildrenVM> GetBidNodeChildrenList(string parentId)
        {
            string url = _serviceAddr + "/api/bidnode/getbidnodechildrenlist/";
            return HttpClientHelper.Get<List<BidNodeChildrenVM>, string>(url, parentId);
        }

        /// <summary>
        /// 根据节点ID获取节点信息
        /// </summary>
        /// <param name="vm"></param>
        public BidNodeChildrenVM GetNodeChildrenByID(BidNodeChildrenVM vm)
        {
            string url = _serviceAddr + "/api/bidnode/getnodechildrenbyid/";
            // GetModel and this method share input and result types and differ only in route.
            return HttpClientHelper.Get<BidNodeChildrenVM, BidNodeChildrenVM>(url, vm);
        }

        /// <summary>
        /// 批量删除动态节点
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public bool DeleteByDynamicIDs(string[] ids)
        {
            string url = _serviceAddr + "/api/bidnode/deletebydynamicids/";
            // The array goes as one argument; an empty or null array is passed on without a check
            // here.
            return HttpClientHelper.Get<bool, string[]>(url, ids);
        }
    }
}
