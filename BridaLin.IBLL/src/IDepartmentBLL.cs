using System;
using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// Department 业务接口（实现：DepartmentBLL, DepartmentService）
    /// </summary>
    public interface IDepartmentBLL
    {
        bool Insert(DepartmentVM viewModel);
        bool Update(DepartmentVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        DepartmentVM GetVM(Guid id);
        IEnumerable<DepartmentVM> PageList(DepartmentVM vm);
    }
}
