using System;
using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// EvalBidResult 业务接口（实现：EvalBidResultBLL, EvalBidResultService）
    /// </summary>
    public interface IEvalBidResultBLL
    {
        bool Insert(EvalBidResultVM viewModel);
        bool Update(EvalBidResultVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        EvalBidResultVM GetVM(Guid id);
        IEnumerable<EvalBidResultVM> PageList(EvalBidResultVM vm);
        bool MultiInsert(List<EvalBidResultVM> lstResultForInsert);
        bool DataItemSummary(EvalBidResultVM vm);
    }
}
