using System;
using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// UserDefinedResult 业务接口（实现：UserDefinedResultBLL, UserDefinedResultService）
    /// </summary>
    public interface IUserDefinedResultBLL
    {
        bool Insert(UserDefinedResultVM viewModel);
        bool Update(UserDefinedResultVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        UserDefinedResultVM GetVM(Guid id);
        IEnumerable<UserDefinedResultVM> PageList(UserDefinedResultVM vm);
    }
}
