using System;
using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// EvalStep 业务接口（实现：EvalStepBLL, EvalStepService）
    /// </summary>
    public interface IEvalStepBLL
    {
        bool Insert(EvalStepVM viewModel);
        bool Update(EvalStepVM viewModel);
        bool BatchUpdateEvalStep(List<EvalStepVM> lstViewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        EvalStepVM GetVM(Guid id);
        IEnumerable<EvalStepVM> PageList(EvalStepVM vm);
        EvalStepVM GetVMByIDAndName(EvalStepVM stepVM);
    }
}
