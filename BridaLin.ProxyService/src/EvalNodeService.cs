/*
 * Turns evaluation-node operations into calls on HttpClientHelper.Get. Every method builds a URL
 * by joining the shared base address with a fixed path under /api/evalnode/. It then passes that
 * URL and its single argument to the helper and returns whatever the helper yields. The generic
 * arguments name the result type first and the argument type second, so the helper, not this
 * class, turns the argument into a request and the reply into the declared type. The methods keep
 * no state between calls and need no call order of their own; the only shared value is the
 * read-only base address.
 */
using BridaLin.IBLL;
using BridaLin.ViewModel;
using BridaLin.QueryDTO;
using BridaLin.ServiceLib.Utility;
using System;
using System.Collections.Generic;
using BridaLin.Model;

namespace BridaLin.ProxyService
{
    /// <summary>
    /// Implements IEvalNodeBLL by delegation alone. No method checks its argument, catches an
    /// exception or alters the result. Null arguments are handed on as they are, and whatever
    /// HttpClientHelper.Get returns or throws reaches the caller unchanged.
    /// </summary>
    public class EvalNodeService : IEvalNodeBLL
    {
        public bool Insert(EvalNodeVM viewModel)
        {
            // The path already starts with a slash and is joined by plain concatenation, so a base
            // address X gives X/api/evalnode/insert/. A null base address would count as empty in
            // the concatenation, leaving only the relative path.
            string url = _serviceAddr + "/api/evalnode/insert/";
            bool result;
            // Update, AllFinishNode and EndAllNode use the same EvalNodeVM-to-bool shape and
            // differ only in the path they build.
            result = HttpClientHelper.Get<bool, EvalNodeVM>(url, viewModel);
            return result;
        }
        public bool Update(EvalNodeVM viewModel)
        {
            string url = _serviceAddr + "/api/evalnode/update/";
            bool result;
            result = HttpClientHelper.Get<bool, EvalNodeVM>(url, viewModel);
            return result;
        }
        public bool UpdateList(List<EvalNodeVM> lstEvalNode)
        {
            // The whole list goes to the helper as one argument, so the batch is a single helper
            // call. An empty or null list is passed on unchanged.
            string url = _serviceAddr + "/api/evalnode/UpdateList/";
            bool result;
            result = HttpClientHelper.Get<bool, List<EvalNodeVM>>(url, lstEvalNode);
            return result;
        }
        public bool AllFinishNodeByStepID(string stepID)
        {
            // Takes a step identifier as a plain string, while AllFinishNode takes a whole
            // EvalNodeVM. The two reach different paths, so the choice selects a different
            // endpoint, not just a different argument format.
            string url = _serviceAddr + "/api/evalnode/allfinishnodebystepid/";
            bool result;
            result = HttpClientHelper.Get<bool, string>(url, stepID);
            return result;
        }
        public bool AllFinishNode(EvalNodeVM node)
        {
            string url = _serviceAddr + "/api/evalnode/allfinishnode/";
            bool result;
            result = HttpClientHelper.Get<bool, EvalNodeVM>(url, node);
            return result;
        }
        public bool EndAllNode(EvalNodeVM node)
        {
            string url = _serviceAddr + "/api/evalnode/endallnode/";
            bool result;
            result = HttpClientHelper.Get<bool, EvalNodeVM>(url, node);
            return result;
        }
        public bool Delete(Guid id)
        {
            // Delete and DeleteByID have identical signatures but build different paths (delete/
            // and deletebyid/). Swapping one call for the other changes which endpoint is reached.
            string url = _serviceAddr + "/api/evalnode/delete/";
            bool result;
            result = HttpClientHelper.Get<bool, Guid>(url, id);
            return result;
        }
        public bool DeleteByID(Guid id)
        {
            string url = _serviceAddr + "/api/evalnode/deletebyid/";
            bool result;
            result = HttpClientHelper.Get<bool, Guid>(url, id);
            return result;
        }
        public bool MultiDelete(string[] ids)
        {
            // Identifiers arrive as strings rather than Guids, so callers holding Guids must
            // convert them first. The array is passed as one argument.
            string url = _serviceAddr + "/api/evalnode/multidelete/";
            bool result;
            result = HttpClientHelper.Get<bool, string[]>(url, ids);
            return result;
        }
        public EvalNodeVM GetVMBySortNum(EvalNodeDto dto)
        {
            string url = _serviceAddr + "/api/evalnode/getvmbysortnum/";
            EvalNodeVM result;
            result = HttpClientHelper.Get<EvalNodeVM, EvalNodeDto>(url, dto);
            return result;
        }
        public IEnumerable<EvalNodeVM> GetList(string bidID)
        {
            string url = _serviceAddr + "/api/evalnode/getlist/";
            IEnumerable<EvalNodeVM> result;
            // The sequence is returned as the helper produced it; nothing here enumerates or
            // copies it.
            result = HttpClientHelper.Get<IEnumerable<EvalNodeVM>, string>(url, bidID);
            return result;
        }
        public IEnumerable<EvalNodeVM> GetWaitForStartList()
        {
            string url = _serviceAddr + "/api/evalnode/getwaitforstartlist/";
            IEnumerable<EvalNodeVM> result;
            // There is no input, so the argument slot is filled with null typed as string. The
            // string type parameter only has to accept that null.
            result = HttpClientHelper.Get<IEnumerable<EvalNodeVM>, string>(url, null);
            return result;
        }
        public IEnumerable<EvalNodeVM> GetListByExperter(EvalNodeDto dto)
        {
            string url = _serviceAddr + "/api/evalnode/getlistbyexperter/";
            IEnumerable<EvalNodeVM> result;
            result = HttpClientHelper.Get<IEnumerable<EvalNodeVM>, EvalNodeDto>(url, dto);
            return result;
        }
        public EvalNodeVM GetVM(Guid id)
        {
            string url = _serviceAddr + "/api/evalnode/getvm/";
            EvalNodeVM result;
            result = HttpClientHelper.Get<EvalNodeVM, Guid>(url, id);
            return result;
        }
        public bool MovePreView(string nodeID)
        {
            // MovePreView and MoveNext both take a node identifier as a string and differ only in
            // their path.
            string url = _serviceAddr + "/api/evalnode/movepreview/";
            bool result;
            result = HttpClientHelper.Get<bool, string>(url, nodeID);
            return result;
        }
        public bool MoveNext(string nodeID)
        {
            string url = _serviceAddr + "/api/evalnode/movenext/";
            bool result;
            result = HttpClientHelper.Get<bool, string>(url, nodeID);
            return result;
        }

        public string ReInsertData(EvalNodeDto dto)
        {
            string url = _serviceAddr + "/api/evalnode/reinsertdata/";
            string result;
            // The helper's string is returned unchanged and this class gives it no meaning, so
            // callers must read its content themselves. The same holds for every string-returning
            // method below.
            result = HttpClientHelper.Get<string, EvalNodeDto>(url, dto);
            return result;
        }

        public bool SaveConfig(EvalNodeDto dto)
        {
            string url = _serviceAddr + "/api/evalnode/saveconfig/";
            bool result;
            result = HttpClientHelper.Get<bool, EvalNodeDto>(url, dto);
            return result;
        }

        public bool StartEval(string bidID)
        {
            string url = _serviceAddr + "/api/evalnode/starteval/";
            bool result;
            result = HttpClientHelper.Get<bool, string>(url, bidID);
            return result;
        }

        public string FinishNode(EvalNodeDto dto)
        {
            string url = _serviceAddr + "/api/evalnode/finishnode/";
            string result;
            result = HttpClientHelper.Get<string, EvalNodeDto>(url, dto);
            return result;
        }

        public string MeetItemSummary(EvalNodeDto dto)
        {
            string url = _serviceAddr + "/api/evalnode/meetitemsummary/";
            string result;
            result = HttpClientHelper.Get<string, EvalNodeDto>(url, dto);
            return result;
        }

        /// <summary>
        /// FinishCurrNodeByGovPur and OpenNextNodeByGovPur are separate calls on the same
        /// EvalNodeVM. This class neither chains them nor enforces an order, so any sequence
        /// between them is the caller's job.
        /// </summary>
        public bool FinishCurrNodeByGovPur(EvalNodeVM node)
        {
            string url = _serviceAddr + "/api/evalnode/finishcurrnodebygovpur/";
            bool result;
            result = HttpClientHelper.Get<bool, EvalNodeVM>(url, node);
            return result;
        }

        public bool OpenNextNodeByGovPur(EvalNodeVM node)
        {
            string url = _serviceAddr + "/api/evalnode/opennextnodebygovpur/";
            bool result;
            result = HttpClientHelper.Get<bool, EvalNodeVM>(url, node);
            return result;
        }

        public string TechnologySummary(EvalNodeDto dto)
        {
            string url = _serviceAddr + "/api/evalnode/technologysummary/";
            string result;
            result = HttpClientHelper.Get<string, EvalNodeDto>(url, dto);
            return result;
        }

        public string ReStartNodeByNode(EvalNodeVM node)
        {
            string url = _serviceAddr + "/api/evalnode/restartnodebynode/";
            string result;
            result = HttpClientHelper.Get<string, EvalNodeVM>(url, node);
            return result;
        }

        public string SaveResultToBidSection(string nodeID)
        {
            string url = _serviceAddr + "/api/evalnode/saveresulttobidsection/";
            string result;
            result = HttpClientHelper.Get<string, string>(url, nodeID);
            return result;
        }

        public string UpdateResultToRecord(string bidID)
        {
            string url = _serviceAddr + "/api/evalnode/updateresulttorecord/";
            string result;
            result = HttpClientHelper.Get<string, string>(url, bidID);
            return result;
        }

        public string ReStartNode(string bidID)
        {
            string url = _serviceAddr + "/api/evalnode/restartnode/";
            string result;
            result = HttpClientHelper.Get<string, string>(url, bidID);
            return result;
        }

        public ExpertEvalNodeVM GetNextExpertNode(ExpertEvalNodeVM experter)
        {
            string url = _serviceAddr + "/api/evalnode/getnextexpertnode/";
            ExpertEvalNodeVM result;
            // Argument and result share the type ExpertEvalNodeVM. The method returns the helper's
            // value, not the object it was given.
            result = HttpClientHelper.Get<ExpertEvalNodeVM, ExpertEvalNodeVM>(url, experter);
            return result;
        }

        public string GetNextPageName(ExpertEvalNodeVM experter)
        {
            string url = _serviceAddr + "/api/evalnode/getnextpagename/";
            string result;
            result = HttpClientHelper.Get<string, ExpertEvalNodeVM>(url, experter);
            return result;
        }

        public string ReturnBackNode(EvalNodeDto evalNodeDto)
        {
            string url = _serviceAddr + "/api/evalnode/returnbacknode/";
            string result;
            result = HttpClientHelper.Get<string, EvalNodeDto>(url, evalNodeDto);
            return result;
        }

        public string ReStartExpertNode(EvalNodeDto evalNodeDto)
        {
            string url = _serviceAddr + "/api/evalnode/restartexpertnode/";
            string result;
            result = HttpClientHelper.Get<string, EvalNodeDto>(url, evalNodeDto);
            return result;
        }

        public string ReStartNodeByNodeByGovPur(EvalNodeVM node)
        {
            string url = _serviceAddr + "/api/evalnode/restartnodebynodebygovpur/";
            string result;
            result = HttpClientHelper.Get<string, EvalNodeVM>(url, node);
            return result;
        }

        public string AskForStartNode(EvalNodeDto dto)
        {
            string url = _serviceAddr + "/api/evalnode/askforstartnode/";
            string result;
            result = HttpClientHelper.Get<string, EvalNodeDto>(url, dto);
            return result;
        }

        public string StartNode(EvalNodeDto dto)
        {
            string url = _serviceAddr + "/api/evalnode/startnode/";
            string result;
            result = HttpClientHelper.Get<string, EvalNodeDto>(url, dto);
            return result;
        }

        public string StartNodeForTenderee(string bidSectionID)
        {
            // This path is written in mixed case, unlike most paths here, and is sent exactly as
            // written.
            string url = _serviceAddr + "/api/evalnode/StartNodeForTenderee/";
            string result;
            result = HttpClientHelper.Get<string, string>(url, bidSectionID);
            return result;
        }

        public string StartNodeForExpert(EvalNodeDto dto)
        {
            string url = _serviceAddr + "/api/evalnode/StartNodeForExpert/";
            string result;
            result = HttpClientHelper.Get<string, EvalNodeDto>(url, dto);
            return result;
        }

        public EvalNodeDto GetSumData(EvalNodeDto dto)
        {
            string url = _serviceAddr + "/api/evalnode/GetSumData/";
            EvalNodeDto result;
            // Uses EvalNodeDto for both argument and result, so the returned object comes from the
            // helper rather than being the one passed in.
            result = HttpClientHelper.Get<EvalNodeDto, EvalNodeDto>(url, dto);
            return result;
        }

        public string EvalResultSumByEvalNode(EvalNodeDto dto)
        {
            string url = _serviceAddr + "/api/evalnode/evalresultsumbyevalnode/";
            string result;
            // Unlike most methods here, it passes a third argument, 45, to the helper.
            // SyncEvalItemBidderScore passes 120 in the same position, and every other method uses
            // the two-argument form.
            result = HttpClientHelper.Get<string, EvalNodeDto>(url, dto, 45);
            return result;
        }

        public string AskForFinishNode(EvalNodeDto dto)
        {
            string url = _serviceAddr + "/api/evalnode/askforfinishnode/";
            string result;
            result = HttpClientHelper.Get<string, EvalNodeDto>(url, dto);
            return result;
        }

        public string UpdateListState(EvalNodeDto dto)
        {
            string url = _serviceAddr + "/api/evalnode/UpdateListState/";
            string result;
            result = HttpClientHelper.Get<string, EvalNodeDto>(url, dto);
            return result;
        }
        public bool SetEvalNodeFreee(string bidsectionID)
        {
            // The URL alone selects the endpoint, and its last segment repeats the method's
            // spelling. Renaming the method does not change the path, and changing the path string
            // changes where the call goes.
            string url = _serviceAddr + "/api/evalnode/SetEvalNodeFreee/";
            bool result;
            result = HttpClientHelper.Get<bool, string>(url, bidsectionID);
            return result;
        }

        public EvalNodeVM GetCurrentNode(string bidsectionID)
        {
            string url = _serviceAddr + "/api/evalnode/GetCurrentNode/";
            EvalNodeVM result;
            result = HttpClientHelper.Get<EvalNodeVM, string>(url, bidsectionID);
            return result;
        }

        /// <summary>
        /// Sends a whole list of SyncEvalItemScore in one call, whereas SyncEvalItemBidderScore
        /// below sends a single SyncBidderScoreModel to a different path.
        /// </summary>
        public bool ImportEvalItemBidderScore(List<SyncEvalItemScore> lstScore)
        {
            string url = _serviceAddr + "/api/evalnode/ImportEvalItemBidderScore/";
            bool result;
            result = HttpClientHelper.Get<bool, List<SyncEvalItemScore>>(url, lstScore);
            return result;
        }

        public bool SyncEvalItemBidderScore(SyncBidderScoreModel model)
        {
            string url = _serviceAddr + "/api/evalnode/SyncEvalItemBidderScore/";
            bool result;
            // Passes 120 as a third argument to the helper, the only method besides
            // EvalResultSumByEvalNode that uses the three-argument form.
            result = HttpClientHelper.Get<bool, SyncBidderScoreModel>(url, model, 120);
            return result;
        }
        /// <summary>
        /// Read once from ServiceConfig.ToolAzureAddr when the instance is created, before any
        /// method can run. Because the field is readonly and strings are immutable, a later change
        /// to that setting does not reach an instance that already exists.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;
    }
}
