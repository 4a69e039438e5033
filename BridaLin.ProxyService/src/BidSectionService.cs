/*
 * Bid section operations are forwarded to a remote API rather than carried out here. Each method
 * appends a fixed route to the shared base address and passes that URL and its single argument to
 * HttpClientHelper.Get. The first type argument of that call sets what the method returns, and the
 * second sets the type of the value sent. The base address is the only state the class keeps, so
 * calls do not depend on one another and can be made in any order. Every success flag, view model
 * and list comes back unchanged from the helper.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.ViewModel;

using BridaLin.QueryDTO;
using BridaLin.ServiceLib.Utility;
using BridaLin.Model;

namespace BridaLin.ProxyService
{
    /// <summary>
    /// Each member forwards in one call and does nothing else. No argument is checked here, so a
    /// null view model or an empty list is handed to HttpClientHelper.Get just as it was received.
    /// </summary>
    public class BidSectionService : IBidSectionBLL
    {
        /// <summary>
        /// The field initializer reads ServiceConfig.ToolAzureAddr once, when the instance is
        /// created, and every route is appended to that value. With a base of B, Insert calls
        /// B/api/bidsection/insert/, so the base must not end in a slash or the URL would contain
        /// "//".
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;
        /// <summary>
        /// 新增标段
        /// </summary>
        /// <param name="viewModel">标段ViewModel</param>
        /// <returns>成功true，失败false</returns>
        public bool Insert(BidSectionVM viewModel)
        {
            var url = _serviceAddr + "/api/bidsection/insert/";

            // Get<bool, BidSectionVM> sends the whole view model and returns the helper's bool as
            // the success result.
            return HttpClientHelper.Get<bool, BidSectionVM>(url, viewModel);
        }

        /// <summary>
        /// 获取相同分包的标段列表
        /// </summary>
        /// <param name="vm">标段ViewModel</param>
        /// <returns>标段ViewModel列表</returns>
        public List<BidSectionVM> GetSameGroupSectionList(BidSectionVM vm)
        {
            var url = _serviceAddr + "/api/bidsection/getsamegroupsectionlist/";

            // The full view model is sent as the query, not just an ID, so which sections count as
            // the same group depends on the fields the caller sets on it.
            return HttpClientHelper.Get<List<BidSectionVM>, BidSectionVM>(url, vm);
        }


        /// <summary>
        /// 编辑标段
        /// </summary>
        /// <param name="viewModel">标段ViewModel</param>
        /// <returns>成功true，失败false</returns>
        public bool Update(BidSectionVM viewModel)
        {
            var url = _serviceAddr + "/api/bidsection/update/";

            return HttpClientHelper.Get<bool, BidSectionVM>(url, viewModel);
        }


        /// <summary>
        /// 编辑标段[报名打印签到：下载电子材料就修改]
        /// </summary>
        /// <param name="viewModel">标段ViewModel</param>
        /// <returns></returns>
        public bool UpdateJZJ(BidSectionVM viewModel)
        {
            // This method takes the same argument type as Update and differs from it only by
            // route, so choosing between them only chooses the endpoint.
            var url = _serviceAddr + "/api/bidsection/updatejzj/";

            return HttpClientHelper.Get<bool, BidSectionVM>(url, viewModel);
        }


        /// <summary>
        /// 更新投标人记录状态
        /// </summary>
        /// <param name="viewModel">标段ViewModel</param>
        /// <returns>成功true，失败false</returns>
        public bool UpdateExpertRecordStatus(BidSectionVM viewModel)
        {
            var url = _serviceAddr + "/api/bidsection/updateexpertrecordstatus/";

            return HttpClientHelper.Get<bool, BidSectionVM>(url, viewModel);
        }

        /// <summary>
        /// 修改专家签到过截标[专家签到处理]
        /// </summary>
        /// <param name="viewModel"></param>
        /// <returns></returns>
        public bool UpdateEvalBidEndTime(BidSectionVM viewModel)
        {
            // The route keeps its mixed case, unlike the lowercase routes above. The URL is built
            // by plain concatenation, so keep the text exactly as written when editing.
            var url = _serviceAddr + "/api/bidsection/UpdateEvalBidEndTime/";

            return HttpClientHelper.Get<bool, BidSectionVM>(url, viewModel);
        }


        /// <summary>
        /// 更新是否汇总全部结果
        /// </summary>
        /// <param name="viewModel"></param>
        /// <returns></returns>
        public bool UpdateIsSummaryAllResults(BidSectionVM viewModel)
        {
            var url = _serviceAddr + "/api/bidsection/UpdateIsSummaryAllResults/";

            return HttpClientHelper.Get<bool, BidSectionVM>(url, viewModel);
        }


        /// <summary>
        /// 更新标段的原标段ID
        /// </summary>
        /// <param name="bidSectionID">标段ID</param>
        /// <returns>成功true，失败false</returns>
        public bool UpdateSectionSourceID(string bidSectionID)
        {
            var url = _serviceAddr + "/api/bidsection/UpdateSectionSourceID/";

            // The section ID goes as a string, not a Guid, so the second type argument is string.
            // A caller holding a Guid has to convert it first.
            return HttpClientHelper.Get<bool, string>(url, bidSectionID);
        }

        /// <summary>
        /// 删除标段
        /// </summary>
        /// <param name="id">标段ID</param>
        /// <returns>成功true，失败false</returns>
        public bool Delete(Guid id)
        {
            var url = _serviceAddr + "/api/bidsection/delete/";

            // Delete sends one Guid, while MultiDelete below sends a string array of IDs in a
            // single call.
            return HttpClientHelper.Get<bool, Guid>(url, id);
        }

        /// <summary>
        /// 多条删除标段
        /// </summary>
        /// <param name="ids">标段ID</param>
        /// <returns>成功true，失败false</returns>
        public bool MultiDelete(string[] ids)
        {
            var url = _serviceAddr + "/api/bidsection/multidelete/";

            // The whole array goes in one request and yields one bool for the batch. An empty
            // array is forwarded as is.
            return HttpClientHelper.Get<bool, string[]>(url, ids);
        }

        /// <summary>
        /// 获取标段ViewModel
        /// </summary>
        /// <param name="id">标段ID</param>
        /// <returns>标段ViewModel对象</returns>
        public BidSectionVM GetVM(Guid id)
        {
            var url = _serviceAddr + "/api/bidsection/getvm/";

            return HttpClientHelper.Get<BidSectionVM, Guid>(url, id);
        }


        /// <summary>
        /// 获取标段ID
        /// </summary>
        /// <param name="keyValuePairs">键值对参数</param>
        /// <returns>BidSectionVM</returns>
        public BidSectionVM GetBidSectionID(Dictionary<string, string> keyValuePairs)
        {
            var url = _serviceAddr + "/api/bidsection/getbidsectionid/";

            // The dictionary is sent as it stands, and the result is a full BidSectionVM rather
            // than a bare ID value.
            return HttpClientHelper.Get<BidSectionVM, Dictionary<string, string>>(url, keyValuePairs);
        }

        /// <summary>
        /// 分页查询标段
        /// </summary>
        /// <param name="vm">查询统一入口</param>
        /// <returns>标段ViewModel列表</returns>
        public IEnumerable<BidSectionVM> PageList(BidSectionVM vm)
        {
            var url = _serviceAddr + "/api/bidsection/pagelist/";

            // The return type is IEnumerable rather than List. Any paging values can only travel
            // inside the view model, because the method takes no other parameter.
            return HttpClientHelper.Get<IEnumerable<BidSectionVM>, BidSectionVM>(url, vm);
        }


        /// <summary>
        /// 获取统计数据
        /// </summary>
        public DataDto GetSumData(RecordDto p)
        {
            var url = _serviceAddr + "/api/bidsection/GetSumData/";

            return HttpClientHelper.Get<DataDto, RecordDto>(url, p);
        }

        /// <summary>
        /// 验证专家查询条件
        /// </summary>
        /// <param name="step">专家查询条件</param>
        /// <returns>Pass 和 Message</returns>
        public Dictionary<bool, string> SaveAvaiable(EvalStepModel step)
        {
            var url = _serviceAddr + "/api/bidsection/SaveAvaiable/";

            // The result uses bool keys, so it can hold at most two entries, one under true and
            // one under false. The caller reads the message stored under whichever key is present.
            return HttpClientHelper.Get<Dictionary<bool, string>, EvalStepModel>(url, step);
        }

        /// <summary>
        /// 获取所有已完成评标的标段
        /// </summary>
        /// <returns>List</returns>
        public List<BidSectionVM> GetEvalCompleteBidSectionList(string projectId)
        {
            var url = _serviceAddr + "/api/bidsection/GetEvalCompleteBidSectionList/";

            // The project ID travels as a string, and the completed sections come back as one
            // list.
            return HttpClientHelper.Get<List<BidSectionVM>, string>(url, projectId);
        }


        /// <summary>
        /// 获取标段评标过程
        /// </summary>
        /// <param name="bidList">标段列表</param>
        /// <returns>评审洁面流程VM</returns>
        public List<EvalNodeVM> GetEvalNodeList(List<Guid> bidList)
        {
            var url = _serviceAddr + "/api/bidsection/GetEvalNodeList/";

            // This method and the five below it each send the entire Guid list in one call and
            // receive one combined list. None of them calls once per section.
            return HttpClientHelper.Get<List<EvalNodeVM>, List<Guid>>(url, bidList);
        }

        /// <summary>
        /// 获取专家信息
        /// </summary>
        /// <param name="bidList">标段列表</param>
        /// <returns>专家VM</returns>
        public List<ExperterVM> GetExperterList(List<Guid> bidList)
        {
            var url = _serviceAddr + "/api/bidsection/GetExperterList/";

            return HttpClientHelper.Get<List<ExperterVM>, List<Guid>>(url, bidList);
        }


        /// <summary>
        /// 获取监督人员
        /// </summary>
        /// <param name="bidList"></param>
        /// <returns></returns>
        public List<SupervisionVM> GetSupervisionList(List<Guid> bidList)
        {
            var url = _serviceAddr + "/api/bidsection/GetSupervisionList/";

            return HttpClientHelper.Get<List<SupervisionVM>, List<Guid>>(url, bidList);
        }

        /// <summary>
        /// 获取电子签章
        /// </summary>
        /// <param name="bidList"></param>
        /// <returns></returns>
        public List<ElectronicSignatureVM> GetElectronicSignatureList(List<Guid> bidList)
        {
            var url = _serviceAddr + "/api/bidsection/GetElectronicSignatureList/";

            return HttpClientHelper.Get<List<ElectronicSignatureVM>, List<Guid>>(url, bidList);
        }

        /// <summary>
        /// 获取开标结果
        /// </summary>
        /// <param name="bidList"></param>
        /// <returns></returns>
        public List<OpenListResultExport> GetOpenListResultList(List<Guid> bidList)
        {
            var url = _serviceAddr + "/api/bidsection/GetOpenListResultList/";

            return HttpClientHelper.Get<List<OpenListResultExport>, List<Guid>>(url, bidList);
        }

        /// <summary>
        /// 获取澄清附件表
        /// </summary>
        /// <param name="bidList"></param>
        /// <returns></returns>
        public List<ClarifyVM> GetClarifyAttList(List<Guid> bidList)
        {
            var url = _serviceAddr + "/api/bidsection/GetClarifyAttList/";

            // GetClarifyAttList and GetClarifyAttQuoteList share both argument and result types
            // and differ only in route.
            return HttpClientHelper.Get<List<ClarifyVM>, List<Guid>>(url, bidList);
        }

        /// <summary>
        /// 获取澄清ClarifyAttQuote
        /// </summary>
        /// <param name="bidList"></param>
        /// <returns></returns>
        public List<ClarifyVM> GetClarifyAttQuoteList(List<Guid> bidList)
        {
            var url = _serviceAddr + "/api/bidsection/GetClarifyAttQuoteList/";

            return HttpClientHelper.Get<List<ClarifyVM>, List<Guid>>(url, bidList);
        }
    }
}
