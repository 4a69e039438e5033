using System;
using System.Collections.Generic;
using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// BidSection 业务接口（实现：BidSectionBLL, BidSectionService, ExtBidSectionService）
    /// </summary>
    public interface IBidSectionBLL
    {
        bool Insert(BidSectionVM viewModel);
        List<BidSectionVM> GetSameGroupSectionList(BidSectionVM vm);
        bool Update(BidSectionVM viewModel);
        bool UpdateJZJ(BidSectionVM viewModel);
        bool UpdateExpertRecordStatus(BidSectionVM viewModel);
        bool UpdateSectionSourceID(string bidSectionID);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        BidSectionVM GetVM(Guid id);
        BidSectionVM GetBidSectionID(Dictionary<string, string> keyValuePairs);
        IEnumerable<BidSectionVM> PageList(BidSectionVM vm);
        DataDto GetSumData(RecordDto p);
        Dictionary<bool, string> SaveAvaiable(EvalStepModel step);
        List<BidSectionVM> GetEvalCompleteBidSectionList(string projectId);
        List<EvalNodeVM> GetEvalNodeList(List<Guid> bidList);
        List<ExperterVM> GetExperterList(List<Guid> bidList);
        List<SupervisionVM> GetSupervisionList(List<Guid> bidList);
        List<ElectronicSignatureVM> GetElectronicSignatureList(List<Guid> bidList);
        List<OpenListResultExport> GetOpenListResultList(List<Guid> bidList);
        List<ClarifyVM> GetClarifyAttList(List<Guid> bidList);
        List<ClarifyVM> GetClarifyAttQuoteList(List<Guid> bidList);
    }
}
