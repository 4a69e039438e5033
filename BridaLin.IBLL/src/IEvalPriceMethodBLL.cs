using System;
using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// EvalPriceMethod 业务接口（实现：EvalPriceMethodBLL, EvalPriceMethodService）
    /// </summary>
    public interface IEvalPriceMethodBLL
    {
        bool Insert(EvalPriceMethodVM viewModel);
        bool Update(EvalPriceMethodVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        EvalPriceMethodVM GetVM(Guid id);
        IEnumerable<EvalPriceMethodVM> PageList(EvalPriceMethodVM vm);
    }
}
