using System;
using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// EvalPriority 业务接口（实现：EvalPriorityBLL, EvalPriorityService）
    /// </summary>
    public interface IEvalPriorityBLL
    {
        bool Insert(EvalPriorityVM viewModel);
        bool Update(EvalPriorityVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        EvalPriorityVM GetVM(Guid id);
        IEnumerable<EvalPriorityVM> PageList(EvalPriorityVM vm);
        bool BatchInsert(List<EvalPriorityVM> lstPriorityForInsert);
    }
}
