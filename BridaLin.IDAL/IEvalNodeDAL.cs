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
    /// 数据访问接口:IEvalNodeDAL
    /// </summary>
    public interface IEvalNodeDAL
    {
        bool Insert(BridaLin.Model.EvalNodeModel model);
        bool Update(BridaLin.Model.EvalNodeModel model);
        bool UpdateList(List<EvalNodeModel> lstmodel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        string TechnologySummary(string stepID, string BidsectionID);
        string UpdateListState(string bidID, int state);
        BridaLin.Model.EvalNodeModel GetModel(Guid id);
        ExpertEvalNodeVM GetCurrentNode(string bidID, string expertID);
        EvalNodeVM GetVMByStepID(string stepID);
        EvalNodeModel GetVM(string bidID, int sortNum);
        bool InsertDefaultMeetValue(string bidsectionID, string stepID);
        IEnumerable<BridaLin.Model.EvalNodeModel> PageList(BridaLin.ViewModel.EvalNodeVM vm, ref int total);
        IEnumerable<EvalNodeModel> GetList(string bidID);
        IEnumerable<EvalNodeModel> GetListByExperter(string experterID, string bidID);
        IEnumerable<EvalNodeVM> PageList(EvalNodeVM vm);
        BridaLin.QueryDTO.EvalNodeDto GetSumData(BridaLin.QueryDTO.EvalNodeDto dto);
        bool ReturnBackNode(ExpertEvalNodeVM expertEvalNodeVM, string bidID);
        bool SaveConfig(List<EvalNodeVM> list, string bidID, List<ExpertEvalNodeVM> lstExpertNode);
        bool SetEvalNodeFreee(string bidsectionID);
        EvalNodeVM GetCurrentNode(string bidsectionID);
        EvalNodeDto GetSumDataByGovPur(EvalNodeDto model);
        EvalNodeModel GetVM(string bidid, int sortnum, int committeeType);
        IEnumerable<EvalNodeModel> GetWaitForStartList();
        bool ImportEvalItemBidderScore(List<SyncEvalItemScore> list);
        bool SaveConfigByGovPur(List<EvalNodeVM> list, string bidid, int committeeType, List<ExpertEvalNodeVM> lstExpertNode);
        bool SyncEvalItemBidderScore(SyncBidderScoreModel model);
        string UpdateListState(string bidid, int state, string expertid);
    }
}
