using System;
using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// Supervision 业务接口（实现：SupervisionBLL, SupervisionService）
    /// </summary>
    public interface ISupervisionBLL
    {
        bool Insert(SupervisionVM viewModel);
        bool Update(SupervisionVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        SupervisionVM GetVM(Guid id);
        IEnumerable<SupervisionVM> PageList(SupervisionVM vm);
        bool IsSupervisionAudit(string supervisionId);
    }
}
