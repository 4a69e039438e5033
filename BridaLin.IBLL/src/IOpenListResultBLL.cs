using System;
using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// OpenListResult 业务接口（实现：OpenListResultBLL, OpenListResultService）
    /// </summary>
    public interface IOpenListResultBLL
    {
        bool Insert(OpenListResultVM viewModel);
        bool Update(OpenListResultVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        OpenListResultVM GetVM(Guid id);
        IEnumerable<OpenListResultVM> PageList(OpenListResultVM vm);
        bool UpdateOpenListResultList(List<OpenListResultVM> openList);
    }
}
