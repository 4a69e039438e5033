using System;
using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// Login 业务接口（实现：LoginBLL, LoginService）
    /// </summary>
    public interface ILoginBLL
    {
        bool Insert(LoginVM viewModel);
        bool Update(LoginVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        LoginVM GetVM(Guid id);
        IEnumerable<LoginVM> PageList(LoginVM vm);
    }
}
