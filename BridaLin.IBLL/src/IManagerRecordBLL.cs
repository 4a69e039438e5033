using System;
using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// ManagerRecord 业务接口（实现：ManagerRecordBLL, ManagerRecordService）
    /// </summary>
    public interface IManagerRecordBLL
    {
        bool Insert(ManagerRecordVM viewModel);
        bool Update(ManagerRecordVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        ManagerRecordVM GetVM(Guid id);
        IEnumerable<ManagerRecordVM> PageList(ManagerRecordVM vm);
    }
}
