/*
 * Acts as the client side of IProjectBLL, turning each project operation into one call to a remote
 * endpoint under /api/project/. Every method builds its URL from the base address captured at
 * construction plus a fixed path, passes that URL and its single argument to HttpClientHelper.Get,
 * and returns the helper's result directly. Besides the usual insert, update, delete, fetch and
 * paged list calls, a group of lookups returns lists of BidSectionExport filtered by a phone
 * number, an expert ID or a ProjectDto query. No method keeps state between calls, so they can run
 * in any order.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.Model;
using BridaLin.ViewModel;
using BridaLin.ServiceLib.Utility;
using BridaLin.QueryDTO;

namespace BridaLin.ProxyService
{
    public class ProjectService : IProjectBLL
    {
        /// <summary>
        /// Captured once per instance from ServiceConfig.ToolAzureAddr; every URL below is this
        /// value followed by a path that begins with a slash, so with a base of B the update call
        /// goes to B + "/api/project/update/".
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;
        /// <summary>
        /// ④新增
        /// </summary>
        /// <param name="vm">ProjectVM</param>
        public bool Insert(ProjectVM viewModel)
        {
           
			string url = _serviceAddr + "/api/project/insert/";
            bool ret = HttpClientHelper.Get<bool, ProjectVM>(url, viewModel);
			return ret;
        }


		/// <summary>
        /// ④更新
        /// </summary>
        /// <param name="vm">ProjectVM</param>
        public bool Update(ProjectVM viewModel)
        {
           
			string url = _serviceAddr + "/api/project/update/";
            bool ret = HttpClientHelper.Get<bool, ProjectVM>(url, viewModel);
			return ret;
        }

        /// <summary>
        /// Sends the whole ProjectVM, not only a status value, to its own endpoint, and the remote
        /// side decides which members it reads. The path keeps its mixed casing as written.
        /// </summary>
        public bool UpdateHFSZStatus(ProjectVM viewModel)
        {

            string url = _serviceAddr + "/api/project/UpdateHFSZStatus/";
            bool ret = HttpClientHelper.Get<bool, ProjectVM>(url, viewModel);
            return ret;
        }
		/// <summary>
        /// ④删除
        /// </summary>
        /// <param name="id">Id</param>
        /// <returns>是否成功</returns>
        public bool Delete(Guid id)
        {
           
			string url = _serviceAddr + "/api/project/delete/";
            bool ret = HttpClientHelper.Get<bool, Guid>(url, id);
			return ret;
        }

        /// <summary>
        /// Takes ids as strings and forwards them as one array in a single request; nothing here
        /// rejects a null or empty array.
        /// </summary>
        public bool MultiDelete(string[] ids)
        {
            string url = _serviceAddr + "/api/project/multidelete/";
            return HttpClientHelper.Get<bool, string[]>(url, ids);
        }


        /// <summary>
        /// ④获取
        /// </summary>
        /// <param name="id">Id</param>
        /// <returns>ProjectVM</returns>
        public ProjectVM GetVM(Guid id)
        {
           
			string url = _serviceAddr + "/api/project/getvm/";
			ProjectVM ret = HttpClientHelper.Get<ProjectVM, Guid>(url, id);
			return ret;
        }
        
   	
		/// <summary>
        /// ④分页列表
        /// </summary>
        /// <param name="vm">ProjectVM</param>
        /// <returns>结果</returns>
        public IEnumerable<ProjectVM> PageList(ProjectVM vm)
        {
            string url = _serviceAddr + "/api/project/pagelist/";
            IEnumerable<ProjectVM> ret = HttpClientHelper.Get<IEnumerable<ProjectVM>, ProjectVM>(url, vm);
			return ret;
        }

        #region APP调用

        /// <summary>
        /// 获取用户分包段列表
        /// </summary>
        /// <param name="phoneNum">用户手机号</param>
        /// <returns>分包段列表</returns>
        public List<BidSectionExport> GetSupervisionList(string phoneNum)
        {
            // The phone number is forwarded as a plain string with no trimming or format check, so
            // an empty string is sent as is.
            string url = _serviceAddr + "/api/project/getsupervisionlist/";
            List<BidSectionExport> lstBidSection = HttpClientHelper.Get<List<BidSectionExport>, string>(url, phoneNum);
            return lstBidSection;
        }

        /// <summary>
        /// 获取用户分包段列表-分页方式
        /// </summary>
        /// <param name="dto">查询条件</param>
        /// <returns>分包段列表</returns>
        public List<BidSectionExport> GetSupervisionPageList(ProjectDto dto)
        {
            // Paged variant of the phone-number lookup; the ProjectDto is the only argument, so
            // any paging and filter values must travel inside it.
            string url = _serviceAddr + "/api/project/GetSupervisionPageList/";
            List<BidSectionExport> lstBidSection = HttpClientHelper.Get<List<BidSectionExport>, ProjectDto>(url, dto);
            return lstBidSection;
        }

        /// <summary>
        /// 获取专家关联分包段列表
        /// </summary>
        /// <param name="expertID">专家ID</param>
        /// <returns>分包段列表</returns>
        public List<BidSectionExport> GetExpertList(string expertID)
        {
            string url = _serviceAddr + "/api/project/getexpertlist/";
            List<BidSectionExport> lstBidSection = HttpClientHelper.Get<List<BidSectionExport>, string>(url, expertID);
            return lstBidSection;
        }

        /// <summary>
        /// 获取开标唱标人员关联分包段列表
        /// </summary>
        /// <param name="dto">查询条件</param>
        /// <returns>分包段列表</returns>
        public List<BidSectionExport> GetManageList(ProjectDto dto)
        {
            // The non-paged and paged lookups for this role use different endpoints, GetManageList
            // and getmanagepagelist, while taking the same ProjectDto type.
            string url = _serviceAddr + "/api/project/GetManageList/";
            List<BidSectionExport> lstBidSection = HttpClientHelper.Get<List<BidSectionExport>, ProjectDto>(url, dto);
            return lstBidSection;
        }

        /// <summary>
        /// 获取开标唱标人员关联分包段列表-分页方式
        /// </summary>
        /// <param name="dto">查询条件</param>
        /// <returns>分包段列表</returns>
        public List<BidSectionExport> GetManagePageList(ProjectDto dto)
        {
            string url = _serviceAddr + "/api/project/getmanagepagelist/";
            List<BidSectionExport> lstBidSection = HttpClientHelper.Get<List<BidSectionExport>, ProjectDto>(url, dto);
            return lstBidSection;
        }

        /// <summary>
        /// 获取交易厅大厅管理人员关联分包段列表
        /// </summary>
        /// <param name="dto">查询条件</param>
        /// <returns>分包段列表</returns>
        public List<BidSectionExport> GetHallPageList(ProjectDto dto)
        {
            // Same request shape as the other ProjectDto lookups; only the endpoint path differs.
            string url = _serviceAddr + "/api/project/gethallpagelist/";
            List<BidSectionExport> lstBidSection = HttpClientHelper.Get<List<BidSectionExport>, ProjectDto>(url, dto);
            return lstBidSection;
        }

        /// <summary>
        /// 获取专家关联分包段列表-分页方式
        /// </summary>
        /// <param name="dto">查询条件</param>
        /// <returns>分包段列表</returns>
        public List<BidSectionExport> GetExpertPageList(ProjectDto dto)
        {
            string url = _serviceAddr + "/api/project/getexpertpagelist/";
            List<BidSectionExport> lstBidSection = HttpClientHelper.Get<List<BidSectionExport>, ProjectDto>(url, dto);
            return lstBidSection;
        }
        #endregion

    }
}
