using System;
using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// UserDefinedStep 业务接口（实现：UserDefinedStepBLL, UserDefinedStepService）
    /// </summary>
    public interface IUserDefinedStepBLL
    {
        bool Insert(UserDefinedStepVM viewModel);
        bool Update(UserDefinedStepVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        UserDefinedStepVM GetVM(Guid id);
        IEnumerable<UserDefinedStepVM> PageList(UserDefinedStepVM vm);
    }
}
