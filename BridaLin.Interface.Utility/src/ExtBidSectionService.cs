/*
 * Implements IBidSectionBLL by forwarding every call to a remote API instead of doing the work
 * locally. Each method appends its own route under /api/bidsection/ to the inherited _serviceAddr,
 * then hands that address and its single argument to HttpClientHelper.Get. It returns the reply
 * unchanged. In every call the first type argument of Get is the reply type and the second is the
 * argument type. No method keeps state of its own, so results depend only on the address set when
 * Instance was called and on the remote service.
 */
using BridaLin.Model;
using BridaLin.ServiceLib.Utility;
using BridaLin.ViewModel;
using BridaLin.IBLL;

using BridaLin.QueryDTO;
using System;
using System.Collections.Generic;
namespace BridaLin.Interface.Utility
{
    /// <summary>
    /// 标段 数据访问
    /// </summary>
    public class ExtBidSectionService : CSharpSingletion<ExtBidSectionService>, IBidSectionBLL
    {
        /// <summary>
        /// Sends the whole view model and returns the boolean the service replies with; nothing is
        /// checked before the call.
        /// </summary>
        public bool Insert(BidSectionVM viewModel)
        {
            var addr = _serviceAddr + "/api/bidsection/insert/";
            var result = HttpClientHelper.Get<bool, BidSectionVM>(addr, viewModel);
            return result;
        }
        /// <summary>
        /// Returns the list exactly as the service sends it, with no sorting or filtering here.
        /// </summary>
        public List<BidSectionVM> GetSameGroupSectionList(BidSectionVM vm)
        {
            var addr = _serviceAddr + "/api/bidsection/getsamegroupsectionlist/";
            var result = HttpClientHelper.Get<List<BidSectionVM>, BidSectionVM>(addr, vm);
            return result;
        }
        public bool Update(BidSectionVM viewModel)
        {
            var addr = _serviceAddr + "/api/bidsection/update/";
            var result = HttpClientHelper.Get<bool, BidSectionVM>(addr, viewModel);
            return result;
        }

        public bool UpdateJZJ(BidSectionVM viewModel)
        {
            var addr = _serviceAddr + "/api/bidsection/updatejzj/";
            var result = HttpClientHelper.Get<bool, BidSectionVM>(addr, viewModel);
            return result;
        }
        public bool UpdateAllowToSeeFiles(BidSectionVM viewModel)
        {
            var addr = _serviceAddr + "/api/bidsection/updateallowtoseefiles/";
            var result = HttpClientHelper.Get<bool, BidSectionVM>(addr, viewModel);
            return result;
        }
        public bool UpdateExpertRecordStatus(BidSectionVM viewModel)
        {
            var addr = _serviceAddr + "/api/bidsection/updateexpertrecordstatus/";
            var result = HttpClientHelper.Get<bool, BidSectionVM>(addr, viewModel);
            return result;
        }

        /// <summary>
        /// Unlike the other updates, this sends only the section id string, not a view model.
        /// </summary>
        public bool UpdateSectionSourceID(string bidSectionID)
        {
            var addr = _serviceAddr + "/api/bidsection/UpdateSectionSourceID/";
            var result = HttpClientHelper.Get<bool, string>(addr, bidSectionID);
            return result;
        }
        /// <summary>
        /// Delete sends one Guid, while MultiDelete below sends its ids as strings, so callers
        /// holding Guids must convert them first.
        /// </summary>
        public bool Delete(Guid id)
        {
            var addr = _serviceAddr + "/api/bidsection/delete/";
            var result = HttpClientHelper.Get<bool, Guid>(addr, id);
            return result;
        }
        public bool MultiDelete(string[] ids)
        {
            var addr = _serviceAddr + "/api/bidsection/multidelete/";
            var result = HttpClientHelper.Get<bool, string[]>(addr, ids);
            return result;
        }
        public BidSectionVM GetVM(Guid id)
        {
            var addr = _serviceAddr + "/api/bidsection/getvm/";
            var result = HttpClientHelper.Get<BidSectionVM, Guid>(addr, id);
            return result;
        }

        /// <summary>
        /// 获取标段
        /// </summary>
        /// <param name="keyValuePairs"></param>
        /// <returns></returns>
        public BidSectionVM GetBidSectionID(Dictionary<string,string> keyValuePairs)
        {
            var addr = _serviceAddr + "/api/bidsection/getbidsectionid/";
            var result = HttpClientHelper.Get<BidSectionVM, Dictionary<string, string>>(addr, keyValuePairs);
            return result;
        }
        /// <summary>
        /// vm is the only input, so anything that shapes the page has to travel inside it.
        /// </summary>
        public IEnumerable<BidSectionVM> PageList(BidSectionVM vm)
        {
            var addr = _serviceAddr + "/api/bidsection/pagelist/";
            var result = HttpClientHelper.Get<IEnumerable<BidSectionVM>, BidSectionVM>(addr, vm);
            return result;
        }

        public DataDto GetSumData(RecordDto p)
        {
            var addr = _serviceAddr + "/api/bidsection/GetSumData/";
            var result = HttpClientHelper.Get<DataDto, RecordDto>(addr, p);
            return result;
        }

        /// <summary>
        /// The reply is keyed by bool, so it can hold at most two entries, one for true and one for
        /// false.
        /// </summary>
        public Dictionary<bool, string> SaveAvaiable(EvalStepModel step)
        {
            var addr = _serviceAddr + "/api/bidsection/SaveAvaiable/";
            var result = HttpClientHelper.Get<Dictionary<bool, string>, EvalStepModel>(addr, step);
            return result;
        }
        public List<PublishBidder> GetMidValueCalculationBidderList(EvalStepVM step)
        {
            var addr = _serviceAddr + "/api/bidsection/GetMidValueCalculationBidderList/";
            var result = HttpClientHelper.Get<List<PublishBidder>, EvalStepVM>(addr, step);
            return result;
        }

        /// <summary>
        /// Takes a project id string; the Ex variant below calls its own route with the same
        /// argument and reply types.
        /// </summary>
        public List<BidSectionVM> GetEvalCompleteBidSectionList(string projectId)
        {
            var addr = _serviceAddr + "/api/bidsection/GetEvalCompleteBidSectionList/";
            var result = HttpClientHelper.Get<List<BidSectionVM>, string>(addr, projectId);
            return result;
        }
        public List<BidSectionVM> GetEvalCompleteBidSectionListEx(string projectId)
        {
            var addr = _serviceAddr + "/api/bidsection/GetEvalCompleteBidSectionListEx/";
            var result = HttpClientHelper.Get<List<BidSectionVM>, string>(addr, projectId);
            return result;
        }

        /// <summary>
        /// This lookup and the ones that follow, through GetClarifyAttQuoteList, all take the same
        /// list of Guids and differ only in route and reply type.
        /// </summary>
        public List<EvalNodeVM> GetEvalNodeList(List<Guid> bidList)
        {
            var addr = _serviceAddr + "/api/bidsection/GetEvalNodeList/";
            var result = HttpClientHelper.Get<List<EvalNodeVM>, List<Guid>>(addr, bidList);
            return result;
        }
        public List<ExperterVM> GetExperterList(List<Guid> bidList)
        {
            var addr = _serviceAddr + "/api/bidsection/GetExperterList/";
            var result = HttpClientHelper.Get<List<ExperterVM>, List<Guid>>(addr, bidList);
            return result;
        }
        public List<SupervisionVM> GetSupervisionList(List<Guid> bidList)
        {
            var addr = _serviceAddr + "/api/bidsection/GetSupervisionList/";
            var result = HttpClientHelper.Get<List<SupervisionVM>, List<Guid>>(addr, bidList);
            return result;
        }
        public List<ElectronicSignatureVM> GetElectronicSignatureList(List<Guid> bidList)
        {
            var addr = _serviceAddr + "/api/bidsection/GetElectronicSignatureList/";
            var result = HttpClientHelper.Get<List<ElectronicSignatureVM>, List<Guid>>(addr, bidList);
            return result;
        }

        public List<OpenListResultExport> GetOpenListResultList(List<Guid> bidList)
        {
            var addr = _serviceAddr + "/api/bidsection/GetOpenListResultList/";
            var result = HttpClientHelper.Get<List<OpenListResultExport>, List<Guid>>(addr, bidList);
            return result;
        }
        /// <summary>
        /// These three lookups share both the argument type and the reply type,
        /// List&lt;ClarifyVM&gt;, so only the route tells them apart.
        /// </summary>
        public List<ClarifyVM> GetClarifyAttList(List<Guid> bidList)
        {
            var addr = _serviceAddr + "/api/bidsection/GetClarifyAttList/";
            var result = HttpClientHelper.Get<List<ClarifyVM>, List<Guid>>(addr, bidList);
            return result;
        }
        public List<ClarifyVM> GetClarifyAttListEx(List<Guid> bidList)
        {
            var addr = _serviceAddr + "/api/bidsection/GetClarifyAttListEx/";
            var result = HttpClientHelper.Get<List<ClarifyVM>, List<Guid>>(addr, bidList);
            return result;
        }
        public List<ClarifyVM> GetClarifyAttQuoteList(List<Guid> bidList)
        {
            var addr = _serviceAddr + "/api/bidsection/GetClarifyAttQuoteList/";
            var result = HttpClientHelper.Get<List<ClarifyVM>, List<Guid>>(addr, bidList);
            return result;
        }
        public bool UpdateTenderName(BidSectionVM viewModel)
        {
            var addr = _serviceAddr + "/api/bidsection/UpdateTenderName/";
            var result = HttpClientHelper.Get<bool, BidSectionVM>(addr, viewModel);
            return result;
        }

        public bool UpdateDarkMark(BidSectionVM bid)
        {
            var addr = _serviceAddr + "/api/bidsection/UpdateDarkMark/";
            var result = HttpClientHelper.Get<bool, BidSectionVM>(addr, bid);
            return result;
        }

        /// <summary>
        /// Pairs with GetReportSignRecords below: both send a ReportSignRecordDto, each to its own
        /// route.
        /// </summary>
        public bool UpdateReportSignRecord(ReportSignRecordDto dto)
        {
            var addr = _serviceAddr + "/api/bidsection/UpdateReportSignRecord/";
            var result = HttpClientHelper.Get<bool, ReportSignRecordDto>(addr, dto);
            return result;
        }
        /// <summary>
        /// The result is the returned ReportSignRecordDto, of the same type as the argument;
        /// nothing is written back to dto here.
        /// </summary>
        public ReportSignRecordDto GetReportSignRecords(ReportSignRecordDto dto)
        {
            var addr = _serviceAddr + "/api/bidsection/GetReportSignRecords/";
            var result = HttpClientHelper.Get<ReportSignRecordDto, ReportSignRecordDto>(addr, dto);
            return result;
        }
    }
}
