using System;
using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// StepScore 业务接口（实现：StepScoreBLL, StepScoreService）
    /// </summary>
    public interface IStepScoreBLL
    {
        bool Insert(StepScoreVM viewModel);
        bool Update(StepScoreVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        StepScoreVM GetVM(Guid id);
        IEnumerable<StepScoreVM> PageList(StepScoreVM vm);
        bool BatchInsert(List<StepScoreVM> lstStepScoreForInsert);
    }
}
