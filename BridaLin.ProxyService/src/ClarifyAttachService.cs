/*
 * Clarification attachments are handled through a remote API. Each method appends a route under
 * /api/clarifyattach/ to the base address and returns whatever HttpClientHelper.Get yields for
 * that URL and argument. Besides single-record create, update, delete and get, there are lookups
 * by one clarification ID, by a list of IDs and by an AttachDto, plus a batch insert. No state but
 * the base address is kept.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.ViewModel;

using BridaLin.QueryDTO;
using BridaLin.ServiceLib.Utility;

namespace BridaLin.ProxyService
{
    public class ClarifyAttachService : IClarifyAttachBLL
    {
        /// <summary>
        /// This is read once per instance from ServiceConfig.ToolAzureAddr. A base of B makes
        /// Insert call B/api/clarifyattach/insert/.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;
        /// <summary>
        /// 新增澄清附件
        /// </summary>
        /// <param name="viewModel">澄清附件ViewModel</param>
        /// <returns>成功true，失败false</returns>
        public bool Insert(ClarifyAttachVM viewModel)
        {
            var url = _serviceAddr + "/api/clarifyattach/insert/";

            return HttpClientHelper.Get<bool, ClarifyAttachVM>(url, viewModel);
        }

        /// <summary>
        /// 编辑澄清附件
        /// </summary>
        /// <param name="viewModel">澄清附件ViewModel</param>
        /// <returns>成功true，失败false</returns>
        public bool Update(ClarifyAttachVM viewModel)
        {
            var url = _serviceAddr + "/api/clarifyattach/update/";

            return HttpClientHelper.Get<bool, ClarifyAttachVM>(url, viewModel);
        }

        /// <summary>
        /// 删除澄清附件
        /// </summary>
        /// <param name="id">澄清附件ID</param>
        /// <returns>成功true，失败false</returns>
        public bool Delete(Guid id)
        {
            var url = _serviceAddr + "/api/clarifyattach/delete/";

            // This sends one Guid. MultiDelete below sends a string array in one request and
            // receives one bool for the whole batch.
            return HttpClientHelper.Get<bool, Guid>(url, id);
        }

        /// <summary>
        /// 多条删除澄清附件
        /// </summary>
        /// <param name="ids">澄清附件ID</param>
        /// <returns>成功true，失败false</returns>
        public bool MultiDelete(string[] ids)
        {
            var url = _serviceAddr + "/api/clarifyattach/multidelete/";

            return HttpClientHelper.Get<bool, string[]>(url, ids);
        }

        /// <summary>
        /// 获取澄清附件ViewModel
        /// </summary>
        /// <param name="id">澄清附件ID</param>
        /// <returns>澄清附件ViewModel对象</returns>
        public ClarifyAttachVM GetVM(Guid id)
        {
            var url = _serviceAddr + "/api/clarifyattach/getvm/";

            return HttpClientHelper.Get<ClarifyAttachVM, Guid>(url, id);
        }

        /// <summary>
        /// 分页查询澄清附件
        /// </summary>
        /// <param name="vm">查询统一入口</param>
        /// <returns>澄清附件ViewModel列表</returns>
        public IEnumerable<ClarifyAttachVM> PageList(ClarifyAttachVM vm)
        {
            var url = _serviceAddr + "/api/clarifyattach/pagelist/";

            return HttpClientHelper.Get<IEnumerable<ClarifyAttachVM>, ClarifyAttachVM>(url, vm);
        }

        /// <summary>
        /// 获取澄清附件
        /// </summary>
        /// <param name="clarifyID"></param>
        /// <returns></returns>
        public List<ClarifyAttachVM> GetList(string clarifyID)
        {
            var url = _serviceAddr + "/api/clarifyattach/getlist/";

            // GetList sends a single clarification ID as a string. GetLists below sends a list of
            // IDs in one call and receives one combined list rather than one list per ID.
            return HttpClientHelper.Get<List<ClarifyAttachVM>, string>(url, clarifyID);
        }

        /// <summary>
        /// 获取批量获取澄清附件
        /// </summary>
        /// <param name="clarifyID"></param>
        /// <returns></returns>
        public List<ClarifyAttachVM> GetLists(List<string> clarifyID)
        {
            var url = _serviceAddr + "/api/clarifyattach/getlists/";

            return HttpClientHelper.Get<List<ClarifyAttachVM>, List<string>>(url, clarifyID);
        }


        /// <summary>
        /// 根据投标人获取澄清附件记录
        /// </summary>
        /// <param name="dto">澄清附件DTO</param>
        /// <returns>澄清附件ViewModel列表</returns>
        public List<ClarifyAttachVM> GetListByBidder(AttachDto dto)
        {
            var url = _serviceAddr + "/api/clarifyattach/getlistbybidder/";

            // The lookup by bidder goes through an AttachDto rather than a view model, so the
            // fields the caller sets on the DTO decide the query.
            return HttpClientHelper.Get<List<ClarifyAttachVM>, AttachDto>(url, dto);
        }

        /// <summary>
        /// 批量插入澄清附件
        /// </summary>
        /// <param name="lst"></param>
        /// <returns></returns>
        public bool BatchInsert(List<ClarifyAttachVM> lst)
        {
            var url = _serviceAddr + "/api/clarifyattach/batchinsert/";

            // All records in the list go in one call, and the single bool reports on the whole
            // batch. An empty list is forwarded unchanged.
            return HttpClientHelper.Get<bool, List<ClarifyAttachVM>>(url, lst);
        }
    }
}
