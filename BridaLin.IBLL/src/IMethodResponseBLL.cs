using System;
using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// MethodResponse 业务接口（实现：MethodResponseBLL, MethodResponseService）
    /// </summary>
    public interface IMethodResponseBLL
    {
        bool Insert(MethodResponseVM viewModel);
        bool Update(MethodResponseVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        MethodResponseVM GetVM(Guid id);
        IEnumerable<MethodResponseVM> PageList(MethodResponseVM vm);
    }
}
