using System;
using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// TechnologyResult 业务接口（实现：TechnologyResultBLL, TechnologyResultService）
    /// </summary>
    public interface ITechnologyResultBLL
    {
        bool Insert(TechnologyResultVM viewModel);
        bool Update(TechnologyResultVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        TechnologyResultVM GetVM(Guid id);
        IEnumerable<TechnologyResultVM> PageList(TechnologyResultVM vm);
        bool SyncTechBidNumScore(SyncTechBidNumScoreVM vm);
    }
}
