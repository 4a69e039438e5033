using System;
using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// DeviationConfig 业务接口（实现：DeviationConfigBLL, DeviationConfigService）
    /// </summary>
    public interface IDeviationConfigBLL
    {
        bool Insert(DeviationConfigVM viewModel);
        bool Update(DeviationConfigVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        DeviationConfigVM GetVM(Guid id);
        IEnumerable<DeviationConfigVM> PageList(DeviationConfigVM vm);
    }
}
