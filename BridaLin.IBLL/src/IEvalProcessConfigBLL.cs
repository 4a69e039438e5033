using System;
using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// EvalProcessConfig 业务接口（实现：EvalProcessConfigBLL, EvalProcessConfigService）
    /// </summary>
    public interface IEvalProcessConfigBLL
    {
        bool Insert(EvalProcessConfigVM viewModel);
        bool Update(EvalProcessConfigVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        EvalProcessConfigVM GetVM(Guid id);
        EvalProcessConfigVM GetVMByBidID(string bidID);
        IEnumerable<EvalProcessConfigVM> PageList(EvalProcessConfigVM vm);
    }
}
