/*
 * Forwards each ISynchronousBLL synchronisation and import operation to a remote endpoint under
 * "/api/synchronous/". Every method builds its URL by appending a fixed path to _serviceAddr, then
 * hands that URL and its argument to HttpClientHelper.Get and returns that call's result. No
 * method keeps state of its own, so the calls are independent of one another and need no
 * particular order.
 */
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.Model;
using BridaLin.ProxyService;
using BridaLin.QueryDTO;
using BridaLin.ServiceLib.Utility;
using BridaLin.ViewModel;

namespace BridaLin.Interface.Utility
{
    public class ExtSynchronousService : CSharpSingletion<ExtSynchronousService>, ISynchronousBLL
    {
        #region 同步

        public LoginModel GetSynLogin(LoginModel model)
        {
            // Plain string concatenation adds no separator, so _serviceAddr is used exactly as
            // stored. If it were null, C# would treat it as empty and the URL would be just the
            // relative path.
            var url = _serviceAddr + "/api/synchronous/getsynlogin/";
            // The first type argument is the result type and the second is the argument type. The
            // model is passed on unchanged, with no null check here.
            return HttpClientHelper.Get<LoginModel, LoginModel>(url, model);
        }

        public BidderModel GetSynBidder(BidderModel model)
        {
            var url = _serviceAddr + "/api/synchronous/getsynbidder/";
            return HttpClientHelper.Get<BidderModel, BidderModel>(url, model);
        }

        public ExperterModel GetSynExperter(ExperterModel model)
        {
            var url = _serviceAddr + "/api/synchronous/getsynexperter/";
            return HttpClientHelper.Get<ExperterModel, ExperterModel>(url, model);
        }

        /// <summary>
        /// This uses the same types as GetSynBidder but a different endpoint, so swapping the two
        /// changes which remote operation runs while still compiling.
        /// </summary>
        public BidderModel GetBidder(BidderModel model)
        {
            var url = _serviceAddr + "/api/synchronous/getbidder/";
            return HttpClientHelper.Get<BidderModel, BidderModel>(url, model);
        }

        public ExperterModel GetExperter(ExperterModel model)
        {
            var url = _serviceAddr + "/api/synchronous/getexperter/";
            return HttpClientHelper.Get<ExperterModel, ExperterModel>(url, model);
        }

        /// <summary>
        /// GetHisProject and GetHisSection send the same ProjectPara, yet each expects a different
        /// result type from its endpoint.
        /// </summary>
        public ProjectModel GetHisProject(ProjectPara Para)
        {
            var url = _serviceAddr + "/api/synchronous/gethisproject/";
            return HttpClientHelper.Get<ProjectModel, ProjectPara>(url, Para);
        }

        public BidSectionModel GetHisSection(ProjectPara Para)
        {
            var url = _serviceAddr + "/api/synchronous/gethissection/";
            return HttpClientHelper.Get<BidSectionModel, ProjectPara>(url, Para);
        }

        /// <summary>
        /// The four Synchronous* methods all send a SynchronousDto. They report the remote outcome
        /// only as a bool, with no detail on why a call failed.
        /// </summary>
        public bool SynchronousProject(SynchronousDto dto)
        {
            var url = _serviceAddr + "/api/synchronous/synchronousproject/";
            return HttpClientHelper.Get<bool, SynchronousDto>(url, dto);
        }

        public bool SynchronousUsers(SynchronousDto dto)
        {
            var url = _serviceAddr + "/api/synchronous/synchronoususers/";
            return HttpClientHelper.Get<bool, SynchronousDto>(url, dto);
        }

        public bool SynchronousBidder(SynchronousDto dto)
        {
            var url = _serviceAddr + "/api/synchronous/synchronousbidder/";
            return HttpClientHelper.Get<bool, SynchronousDto>(url, dto);
        }

        public bool SynchronousExpert(SynchronousDto dto)
        {
            var url = _serviceAddr + "/api/synchronous/synchronousexpert/";
            return HttpClientHelper.Get<bool, SynchronousDto>(url, dto);
        }

        /// <summary>
        /// 导入评审方法定义
        /// </summary>
        public bool ImportEvalMethod(EvalMethodVM VM)
        {
            var url = _serviceAddr + "/api/synchronous/importevalmethod/";
            return HttpClientHelper.Get<bool, EvalMethodVM>(url, VM);
        }

        public bool ImportOpenList(OpenListVM VM)
        {
            var url = _serviceAddr + "/api/synchronous/importopenlist/";
            return HttpClientHelper.Get<bool, OpenListVM>(url, VM);
        }

        /// <summary>
        /// The whole list goes in one call and yields one bool for the batch, not one result per
        /// item.
        /// </summary>
        public bool ImportOpenListResult(List<OpenListResultVM> ls)
        {
            var url = _serviceAddr + "/api/synchronous/importopenlistresult/";
            return HttpClientHelper.Get<bool, List<OpenListResultVM>>(url, ls);
        }

        #endregion
    }
}
