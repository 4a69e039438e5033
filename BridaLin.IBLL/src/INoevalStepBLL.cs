using System;
using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// NoevalStep 业务接口（实现：NoevalStepBLL, NoevalStepService）
    /// </summary>
    public interface INoevalStepBLL
    {
        bool Insert(NoevalStepVM viewModel);
        bool Update(NoevalStepVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        NoevalStepVM GetVM(Guid id);
        IEnumerable<NoevalStepVM> PageList(NoevalStepVM vm);
    }
}
