using System;
using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// EvalNodeStep 业务接口（实现：EvalNodeStepBLL, EvalNodeStepService）
    /// </summary>
    public interface IEvalNodeStepBLL
    {
        bool Insert(EvalNodeStepVM viewModel);
        bool Update(EvalNodeStepVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        EvalNodeStepVM GetVM(Guid id);
        IEnumerable<EvalNodeStepVM> PageList(EvalNodeStepVM vm);
    }
}
