/*
 * Relays login, synchronization and import requests to a remote service: every method of
 * SynchronousService joins a route under /api/synchronous/ to the ServiceConfig address and
 * returns what HttpClientHelper.Get yields for that URL and its one argument. Several methods
 * share argument types and differ only in route: two pairs take and return the same bidder or
 * expert model, two lookups share ProjectPara, and four sync calls share SynchronousDto. Nothing
 * is checked or cached here, so each call goes straight to the helper.
 */
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ServiceLib.Utility;
using BridaLin.ViewModel;

namespace BridaLin.ProxyService
{
    /// <summary>
    /// Implements ISynchronousBLL with no logic of its own beyond building the URL.
    /// </summary>
    public class SynchronousService : ISynchronousBLL
    {
        /// <summary>
        /// 服务地址
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        /// <summary>
        /// 全市数据同步
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public LoginModel GetSynLogin(LoginModel model)
        {
            string url = _serviceAddr + "/api/synchronous/getsynlogin/";
            // Sends a LoginModel and returns the LoginModel the helper gives back; the caller's
            // object is passed as is.
            return HttpClientHelper.Get<LoginModel, LoginModel>(url, model);
        }

        /// <summary>
        /// 全市数据同步
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public BidderModel GetSynBidder(BidderModel model)
        {
            string url = _serviceAddr + "/api/synchronous/getsynbidder/";
            // Same types as GetBidder; only the route differs between the two.
            return HttpClientHelper.Get<BidderModel, BidderModel>(url, model);
        }

        /// <summary>
        /// 全市数据同步
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public ExperterModel GetSynExperter(ExperterModel model)
        {
            string url = _serviceAddr + "/api/synchronous/getsynexperter/";
            // Same types as GetExperter; only the route differs.
            return HttpClientHelper.Get<ExperterModel, ExperterModel>(url, model);
        }

        /// <summary>
        /// 投标人登录
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public BidderModel GetBidder(BidderModel model)
        {
            string url = _serviceAddr + "/api/synchronous/getbidder/";
            // The caller's BidderModel carries the lookup values, and whatever the helper returns
            // is passed back unchanged.
            return HttpClientHelper.Get<BidderModel, BidderModel>(url, model);
        }

        /// <summary>
        /// 专家登录
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public ExperterModel GetExperter(ExperterModel model)
        {
            string url = _serviceAddr + "/api/synchronous/getexperter/";
            // Mirror of GetBidder for ExperterModel.
            return HttpClientHelper.Get<ExperterModel, ExperterModel>(url, model);
        }

        /// <summary>
        /// 获取_增加时传此方法
        /// </summary>
        /// <param name="Para"></param>
        /// <returns></returns>
        public ProjectModel GetHisProject(ProjectPara Para)
        {
            string url = _serviceAddr + "/api/synchronous/gethisproject/";
            // Shares ProjectPara with GetHisSection; this route yields a project, the other a
            // section.
            return HttpClientHelper.Get<ProjectModel, ProjectPara>(url, Para);
        }

        /// <summary>
        /// 获取标段_增加时传此方法
        /// </summary>
        /// <returns></returns>
        public BidSectionModel GetHisSection(ProjectPara Para)
        {
            string url = _serviceAddr + "/api/synchronous/gethissection/";
            // Returns a BidSectionModel for the same kind of ProjectPara that GetHisProject takes.
            return HttpClientHelper.Get<BidSectionModel, ProjectPara>(url, Para);
        }

        /// <summary>
        /// 项目同步
        /// </summary>
        /// <returns></returns>
        public bool SynchronousProject(SynchronousDto dto)
        {
            string url = _serviceAddr + "/api/synchronous/synchronousproject/";
            // SynchronousProject, SynchronousUsers, SynchronousBidder and SynchronousExpert all
            // send a SynchronousDto; the route alone tells them apart.
            return HttpClientHelper.Get<bool, SynchronousDto>(url, dto);
        }

        /// <summary>
        /// 用户同步
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool SynchronousUsers(SynchronousDto dto)
        {
            string url = _serviceAddr + "/api/synchronous/synchronoususers/";
            return HttpClientHelper.Get<bool, SynchronousDto>(url, dto);
        }

        /// <summary>
        /// 投标人同步
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool SynchronousBidder(SynchronousDto dto)
        {
            string url = _serviceAddr + "/api/synchronous/synchronousbidder/";
            // Same DTO type as the project and user calls, with its own route.
            return HttpClientHelper.Get<bool, SynchronousDto>(url, dto);
        }

        /// <summary>
        /// 专家同步
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool SynchronousExpert(SynchronousDto dto)
        {
            string url = _serviceAddr + "/api/synchronous/synchronousexpert/";
            return HttpClientHelper.Get<bool, SynchronousDto>(url, dto);
        }

        /// <summary>
        /// 导入评标办法
        /// </summary>
        /// <param name="VM"></param>
        /// <returns></returns>
        public bool ImportEvalMethod(EvalMethodVM VM)
        {
            string url = _serviceAddr + "/api/synchronous/importevalmethod/";
            // Sends the whole EvalMethodVM in one call and reports only a bool.
            return HttpClientHelper.Get<bool, EvalMethodVM>(url, VM);
        }

        /// <summary>
        /// 导入开标一览表
        /// </summary>
        /// <param name="VM"></param>
        /// <returns></returns>
        public bool ImportOpenList(OpenListVM VM)
        {
            string url = _serviceAddr + "/api/synchronous/importopenlist/";
            // Sends one OpenListVM; the list form for results is ImportOpenListResult.
            return HttpClientHelper.Get<bool, OpenListVM>(url, VM);
        }

        /// <summary>
        /// 导入开标一览表【招标单位确认结果】
        /// </summary>
        /// <param name="ls"></param>
        /// <returns></returns>
        public bool ImportOpenListResult(List<OpenListResultVM> ls)
        {
            string url = _serviceAddr + "/api/synchronous/importopenlistresult/";
            // The whole list goes as one argument, so an empty list still makes the call.
            return HttpClientHelper.Get<bool, List<OpenListResultVM>>(url, ls);
        }

    }
}
