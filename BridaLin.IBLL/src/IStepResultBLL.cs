using System;
using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// StepResult 业务接口（实现：StepResultBLL, StepResultService）
    /// </summary>
    public interface IStepResultBLL
    {
        bool Insert(StepResultVM viewModel);
        bool Update(StepResultVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        StepResultVM GetVM(Guid id);
        IEnumerable<StepResultVM> PageList(StepResultVM vm);
        bool MutiInsert(List<StepResultVM> lstStepResult);
    }
}
