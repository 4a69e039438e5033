using System;
using System.Collections.Generic;
using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// EvalNode 业务接口（实现：EvalNodeBLL, EvalNodeService）
    /// </summary>
    public interface IEvalNodeBLL
    {
        bool Insert(EvalNodeVM viewModel);
        bool Update(EvalNodeVM viewModel);
        bool UpdateList(List<EvalNodeVM> lstEvalNode);
        bool AllFinishNodeByStepID(string stepID);
        bool AllFinishNode(EvalNodeVM node);
        bool EndAllNode(EvalNodeVM node);
        bool Delete(Guid id);
        bool DeleteByID(Guid id);
        bool MultiDelete(string[] ids);
        EvalNodeVM GetVMBySortNum(EvalNodeDto dto);
        IEnumerable<EvalNodeVM> GetList(string bidID);
        IEnumerable<EvalNodeVM> GetWaitForStartList();
        IEnumerable<EvalNodeVM> GetListByExperter(EvalNodeDto dto);
        EvalNodeVM GetVM(Guid id);
        bool MovePreView(string nodeID);
        bool MoveNext(string nodeID);
        string ReInsertData(EvalNodeDto dto);
        bool SaveConfig(EvalNodeDto dto);
        bool StartEval(string bidID);
        string FinishNode(EvalNodeDto dto);
        string MeetItemSummary(EvalNodeDto dto);
        bool FinishCurrNodeByGovPur(EvalNodeVM node);
        bool OpenNextNodeByGovPur(EvalNodeVM node);
        string TechnologySummary(EvalNodeDto dto);
        string ReStartNodeByNode(EvalNodeVM node);
        string SaveResultToBidSection(string nodeID);
        string UpdateResultToRecord(string bidID);
        string ReStartNode(string bidID);
        ExpertEvalNodeVM GetNextExpertNode(ExpertEvalNodeVM experter);
        string GetNextPageName(ExpertEvalNodeVM experter);
        string ReturnBackNode(EvalNodeDto evalNodeDto);
        string ReStartExpertNode(EvalNodeDto evalNodeDto);
        string ReStartNodeByNodeByGovPur(EvalNodeVM node);
        string AskForStartNode(EvalNodeDto dto);
        string StartNode(EvalNodeDto dto);
        string StartNodeForTenderee(string bidSectionID);
        string StartNodeForExpert(EvalNodeDto dto);
        EvalNodeDto GetSumData(EvalNodeDto dto);
        string EvalResultSumByEvalNode(EvalNodeDto dto);
        string AskForFinishNode(EvalNodeDto dto);
        string UpdateListState(EvalNodeDto dto);
        bool SetEvalNodeFreee(string bidsectionID);
        EvalNodeVM GetCurrentNode(string bidsectionID);
        bool ImportEvalItemBidderScore(List<SyncEvalItemScore> lstScore);
        bool SyncEvalItemBidderScore(SyncBidderScoreModel model);
    }
}
