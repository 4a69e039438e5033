using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace BridaLin.IDAL
{
    /// <summary>
    /// 数据访问接口:IBidSectionDAL
    /// </summary>
    public interface IBidSectionDAL
    {
        bool Insert(BidSectionModel model);
        bool Update(BidSectionModel model);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        BidSectionModel GetModel(Guid id);
        IEnumerable<BidSectionModel> PageList(BidSectionVM vm, ref int total);
        IEnumerable<BidSectionVM> PageList(BidSectionVM vm);
        DataDto GetSumData(string expertID,string bidSectionID);
        BidSectionModel GetBidSectionID(string sectionSourceID, int auditType);
        List<ClarifyVM> GetClarifyAttList(List<Guid> bidList);
        List<ClarifyVM> GetClarifyAttQuoteList(List<Guid> bidList);
        List<ElectronicSignatureVM> GetElectronicSignatureList(List<Guid> bidList);
        List<BidSectionVM> GetEvalCompleteBidSectionList(string projectID);
        List<EvalNodeVM> GetEvalNodeList(List<Guid> bidList);
        List<ExperterVM> GetExperterList(List<Guid> bidList);
        List<OpenListResultExport> GetOpenListResultList(List<Guid> bidList);
        List<BidSectionVM> GetSameGroupSectionList(BidSectionVM model);
        List<SupervisionVM> GetSupervisionList(List<Guid> bidList);
        Dictionary<bool, string> SaveAvaiable(EvalStepModel model);
        bool UpdateEvalBidEndTime(BidSectionModel model);
        bool UpdateExpertRecordStatus(BidSectionModel model);
        bool UpdateIsSummaryAllResults(BidSectionModel model);
        bool UpdateJZJ(BidSectionModel model);
        bool UpdateSectionSourceID(string bidSectionID);
    }
}
