using System;
using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// Resolution 业务接口（实现：ResolutionBLL, ResolutionService）
    /// </summary>
    public interface IResolutionBLL
    {
        bool Insert(ResolutionVM viewModel);
        bool Update(ResolutionVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        ResolutionVM GetVM(Guid id);
        IEnumerable<ResolutionVM> PageList(ResolutionVM vm);
    }
}
