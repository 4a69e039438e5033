/*
 * Clarification records are created, changed, deleted and queried through a remote API. Each
 * method appends a route under /api/clarify/ to the shared base address and passes that URL and
 * its one argument to HttpClientHelper.Get, typed by result and argument. Besides the
 * single-record operations, it covers a list insert and a multi-round quote sync, which sends a
 * MultBidSectionOfferVM. No state besides the base address is kept between calls.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.ViewModel;

using BridaLin.QueryDTO;
using BridaLin.ServiceLib.Utility;

namespace BridaLin.ProxyService
{
    public class ClarifyService : IClarifyBLL
    {
        /// <summary>
        /// This is read from ServiceConfig.ToolAzureAddr once, when the instance is created. A
        /// later change to that value does not affect an existing instance.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;
        /// <summary>
        /// 新增澄清列表
        /// </summary>
        /// <param name="viewModel">澄清列表ViewModel</param>
        /// <returns>成功true，失败false</returns>
        public bool Insert(ClarifyVM viewModel)
        {
            var url = _serviceAddr + "/api/clarify/insert/";

            return HttpClientHelper.Get<bool, ClarifyVM>(url, viewModel);
        }

        /// <summary>
        /// 编辑澄清列表
        /// </summary>
        /// <param name="viewModel">澄清列表ViewModel</param>
        /// <returns>成功true，失败false</returns>
        public bool Update(ClarifyVM viewModel)
        {
            var url = _serviceAddr + "/api/clarify/update/";

            return HttpClientHelper.Get<bool, ClarifyVM>(url, viewModel);
        }

        /// <summary>
        /// 删除澄清列表
        /// </summary>
        /// <param name="id">澄清列表ID</param>
        /// <returns>成功true，失败false</returns>
        public bool Delete(Guid id)
        {
            var url = _serviceAddr + "/api/clarify/delete/";

            // This sends a single Guid, whereas MultiDelete below sends a string array of IDs in
            // one call.
            return HttpClientHelper.Get<bool, Guid>(url, id);
        }

        /// <summary>
        /// 多条删除澄清列表
        /// </summary>
        /// <param name="ids">澄清列表ID</param>
        /// <returns>成功true，失败false</returns>
        public bool MultiDelete(string[] ids)
        {
            var url = _serviceAddr + "/api/clarify/multidelete/";

            return HttpClientHelper.Get<bool, string[]>(url, ids);
        }

        /// <summary>
        /// 获取澄清列表ViewModel
        /// </summary>
        /// <param name="id">澄清列表ID</param>
        /// <returns>澄清列表ViewModel对象</returns>
        public ClarifyVM GetVM(Guid id)
        {
            var url = _serviceAddr + "/api/clarify/getvm/";

            return HttpClientHelper.Get<ClarifyVM, Guid>(url, id);
        }

        /// <summary>
        /// 分页查询澄清列表
        /// </summary>
        /// <param name="vm">查询统一入口</param>
        /// <returns>澄清列表ViewModel列表</returns>
        public IEnumerable<ClarifyVM> PageList(ClarifyVM vm)
        {
            var url = _serviceAddr + "/api/clarify/pagelist/";

            // PageList and GetClarifyList below both send a ClarifyVM. They differ only by route
            // and by returning IEnumerable versus List.
            return HttpClientHelper.Get<IEnumerable<ClarifyVM>, ClarifyVM>(url, vm);
        }


        /// <summary>
        /// 获取澄清列表
        /// </summary>
        /// <param name="vm">查询统一入口</param>
        /// <returns>澄清列表ViewModel列表</returns>
        public List<ClarifyVM> GetClarifyList(ClarifyVM vm)
        {
            var url = _serviceAddr + "/api/clarify/getclarifylist/";

            return HttpClientHelper.Get<List<ClarifyVM>, ClarifyVM>(url, vm);
        }

        /// <summary>
        /// 获取澄清记录
        /// </summary>
        /// <param name="BidSectionID"></param>
        /// <returns></returns>
        public List<ClarifyVM> GetList(string BidSectionID)
        {
            var url = _serviceAddr + "/api/clarify/getlist/";

            // The section ID travels as a string here, so a caller holding a Guid converts it
            // before calling.
            return HttpClientHelper.Get<List<ClarifyVM>, string>(url, BidSectionID);
        }

        /// <summary>
        /// 查询澄清DTO
        /// </summary>
        /// <param name="model">澄清ViewModel</param>
        /// <returns>澄清DTO</returns>
        public ClarifyDto GetClarifyData(ClarifyVM model)
        {
            var url = _serviceAddr + "/api/clarify/GetClarifyData/";

            // This returns a ClarifyDto, not a view model, built from the ClarifyVM sent. The DTO
            // type comes from BridaLin.QueryDTO.
            return HttpClientHelper.Get<ClarifyDto, ClarifyVM>(url, model);
        }

        /// <summary>
        /// 批量插入 isNew ==1
        /// </summary>
        /// <param name="lstClarify"></param>
        /// <returns></returns>
        public bool InsertList(List<ClarifyVM> lstClarify)
        {
            var url = _serviceAddr + "/api/clarify/InsertList/";

            // The whole list goes in one request, and the single bool covers every record in it.
            return HttpClientHelper.Get<bool, List<ClarifyVM>>(url, lstClarify);
        }


        /// <summary>
        /// 经济标多轮报价  同步插入澄清表
        /// </summary>
        /// <param name="OfferVM">MultBidSectionOfferVM</param>
        /// <returns></returns>
        public bool SyncInsertMultRoundQuote(MultBidSectionOfferVM OfferVM)
        {
            var url = _serviceAddr + "/api/clarify/SyncInsertMultRoundQuote/";

            // The offer view model is sent whole, and the route carries the mixed case shown,
            // concatenated verbatim.
            return HttpClientHelper.Get<bool, MultBidSectionOfferVM>(url, OfferVM);
        }
    }
}
