using System;
using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// EvalPriceConfig 业务接口（实现：EvalPriceConfigBLL, EvalPriceConfigService）
    /// </summary>
    public interface IEvalPriceConfigBLL
    {
        bool Insert(EvalPriceConfigVM viewModel);
        bool Update(EvalPriceConfigVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        EvalPriceConfigVM GetVM(Guid id);
        IEnumerable<EvalPriceConfigVM> PageList(EvalPriceConfigVM vm);
    }
}
