using System;
using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// SysAdmin 业务接口（实现：SysAdminBLL, SysAdminService）
    /// </summary>
    public interface ISysAdminBLL
    {
        bool Insert(SysAdminVM viewModel);
        bool Update(SysAdminVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        SysAdminVM GetVM(Guid id);
        IEnumerable<SysAdminVM> PageList(SysAdminVM vm);
    }
}
