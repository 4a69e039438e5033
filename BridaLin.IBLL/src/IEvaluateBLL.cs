using System;

namespace BridaLin.IBLL
{
    /// <summary>
    /// Evaluate 业务接口（实现：EvaluateBLL, EvaluateService）
    /// </summary>
    public interface IEvaluateBLL
    {
        bool Insert(BridaLin.ViewModel.EvaluateVM viewModel);
        bool Update(BridaLin.ViewModel.EvaluateVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        BridaLin.ViewModel.EvaluateVM GetVM(Guid id);
        System.Collections.Generic.IEnumerable<BridaLin.ViewModel.EvaluateVM> PageList(BridaLin.ViewModel.EvaluateVM vm);
    }
}
