/*
 * Forwards calls about results of second-level review items in meetings to a remote API. Beside
 * the usual insert, update, delete, lookup and paged query, it exposes batch insert, list queries,
 * a check, a sync and a reset action. Every method follows one pattern: build a URL from the
 * shared _serviceAddr plus a fixed route, then return what HttpClientHelper.Get yields for that
 * URL and the argument. Nothing is computed here, so the meaning of each action, and any order
 * needed between them, lives in the remote endpoints.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.ViewModel;
using BridaLin.Model;
using BridaLin.ServiceLib.Utility;
using BridaLin.QueryDTO;

namespace BridaLin.ProxyService
{
    /// <summary>
    /// 会议二级评审项结果服务
    /// </summary>
    public class MeetItemResultService : IMeetItemResultBLL
    {
        /// <summary>
        /// 调用接口服务地址
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        /// <summary>
        /// 新增数据
        /// </summary>
        /// <param name="viewModel"></param>
        public bool Insert(MeetItemResultVM viewModel)
        {
            // The route segment is lowercase here. The later methods in this class use mixed-case
            // segments such as InsertList, and each string is sent exactly as written.
            string url = _serviceAddr + "/api/meetitemresult/insert/";
            return HttpClientHelper.Get<bool, MeetItemResultVM>(url, viewModel);
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="viewModel"></param>
        public bool Update(MeetItemResultVM viewModel)
        {
            string url = _serviceAddr + "/api/meetitemresult/update/";
            return HttpClientHelper.Get<bool, MeetItemResultVM>(url, viewModel);
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="id"></param>
        public bool Delete(Guid id)
        {
            string url = _serviceAddr + "/api/meetitemresult/delete/";
            return HttpClientHelper.Get<bool, Guid>(url, id);
        }

        /// <summary>
        /// 多选删除
        /// </summary>
        /// <param name="ids"></param>
        public bool MultiDelete(string[] ids)
        {
            string url = _serviceAddr + "/api/meetitemresult/multidelete/";
            // The ids arrive as strings, unlike the Guid taken by Delete. The array is passed
            // through whole, so one bool covers the entire selection.
            return HttpClientHelper.Get<bool, string[]>(url, ids);
        }

        /// <summary>
        /// 通过id获取数据
        /// </summary>
        /// <param name="id"></param>
        public MeetItemResultVM GetVM(Guid id)
        {
            string url = _serviceAddr + "/api/meetitemresult/getvm/";
            return HttpClientHelper.Get<MeetItemResultVM, Guid>(url, id);
        }

        /// <summary>
        /// 分页查询
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public IEnumerable<MeetItemResultVM> PageList(MeetItemResultVM vm)
        {
            string url = _serviceAddr + "/api/meetitemresult/pagelist/";
            // PageList returns an IEnumerable, while GetResultList and CheckReslut below return a
            // List. Changing these return types changes the type the helper is asked to produce.
            return HttpClientHelper.Get<IEnumerable<MeetItemResultVM>, MeetItemResultVM>(url, vm);
        }

        public bool InsertList(List<MeetItemResultVM> lstSumResult)
        {
            // This batch insert posts to the InsertList route, so the remote InsertList action
            // receives a List of results and its answer is read as a bool.
            string url = _serviceAddr + "/api/meetitemresult/InsertList/";
            return HttpClientHelper.Get<bool, List<MeetItemResultVM>>(url, lstSumResult);
        }

        /// <summary>
        /// Sends the whole vm as the query and returns a List. How this differs from PageList or
        /// CheckReslut is decided only by the remote action.
        /// </summary>
        public List<MeetItemResultVM> GetResultList(MeetItemResultVM vm)
        {
            string url = _serviceAddr + "/api/meetitemresult/GetResultList/";
            return HttpClientHelper.Get<List<MeetItemResultVM>, MeetItemResultVM>(url, vm);
        }

        public List<MeetItemResultVM> CheckReslut(MeetItemResultVM vm)
        {
            // The route keeps the spelling CheckReslut, matching the method name. Renaming either
            // one would point the call at a different route.
            string url = _serviceAddr + "/api/meetitemresult/CheckReslut/";
            return HttpClientHelper.Get<List<MeetItemResultVM>, MeetItemResultVM>(url, vm);
        }

        public bool SysOtherBidderItems(MeetItemResultVM vm)
        {
            string url = _serviceAddr + "/api/meetitemresult/SysOtherBidderItems/";
            // Only the remote bool comes back. Nothing in this class changes vm or other local
            // state, so the caller must re-query to see any synced items.
            return HttpClientHelper.Get<bool, MeetItemResultVM>(url, vm);
        }

        public bool ResetMeetItemResultDefaultValue(MeetItemResultVM vm)
        {
            string url = _serviceAddr + "/api/meetitemresult/ResetMeetItemResultDefaultValue/";
            // Like SysOtherBidderItems, this returns just the remote bool and leaves vm untouched
            // on this side.
            return HttpClientHelper.Get<bool, MeetItemResultVM>(url, vm);
        }
    }
}
