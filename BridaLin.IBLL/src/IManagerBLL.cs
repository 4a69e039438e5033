using System;
using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// Manager 业务接口（实现：ManagerBLL, ManagerService）
    /// </summary>
    public interface IManagerBLL
    {
        bool Insert(ManagerVM viewModel);
        bool Update(ManagerVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        ManagerVM GetVM(Guid id);
        ManagerVM GetNewVM(string manageName);
        IEnumerable<ManagerVM> PageList(ManagerVM vm);
    }
}
