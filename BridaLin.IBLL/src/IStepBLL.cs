using System.Collections.Generic;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// Step 业务接口（实现：StepService）
    /// </summary>
    public interface IStepBLL
    {
        bool MultiDelete(string[] ids);
        BridaLin.ViewModel.StepResultVM GetVM(System.Guid id);
        BridaLin.ViewModel.StepResultVM GetVMByID(StepDto dto);
        List<StepResultVM> GetStepResultListByBidID(StepDto dto);
        bool ClearSummaryData(string stepId);
        System.Collections.Generic.List<BridaLin.ViewModel.StepResultVM> GetStepResultList(string stepId);
        System.Collections.Generic.List<BridaLin.ViewModel.EvalBidResultVM> GetEvalBidResultBySummary(System.Collections.Generic.List<BridaLin.ViewModel.StepResultVM> lst);
        System.Collections.Generic.List<BridaLin.ViewModel.EvalBidResultVM> SummaryEvalBidResult(string stepId);
        System.Collections.Generic.List<BridaLin.ViewModel.StepResultVM> GetListBySectionid(string Sectionid);
        List<BridaLin.ViewModel.StepScoreVM> GetListByEMID(string EvalMethodID);
        bool BatchInsert(List<EvalStepVM> lstStepForInsert);
    }
}
