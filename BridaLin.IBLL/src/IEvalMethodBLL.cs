using System;
using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// EvalMethod 业务接口（实现：EvalMethodBLL, EvalMethodService）
    /// </summary>
    public interface IEvalMethodBLL
    {
        bool Insert(EvalMethodVM viewModel);
        bool Update(EvalMethodVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        EvalMethodVM GetVM(Guid id);
        IEnumerable<EvalMethodVM> PageList(EvalMethodVM vm);
    }
}
