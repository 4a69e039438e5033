using System;
using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// EvalProcess 业务接口（实现：EvalProcessBLL, EvalProcessService）
    /// </summary>
    public interface IEvalProcessBLL
    {
        bool Insert(EvalProcessVM viewModel);
        bool Update(EvalProcessVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        EvalProcessVM GetVM(Guid id);
        IEnumerable<EvalProcessVM> PageList(EvalProcessVM vm);
    }
}
