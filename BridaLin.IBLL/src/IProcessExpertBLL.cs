using System;
using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// ProcessExpert 业务接口（实现：ProcessExpertBLL, ProcessExpertService）
    /// </summary>
    public interface IProcessExpertBLL
    {
        bool Insert(ProcessExpertVM viewModel);
        bool Update(ProcessExpertVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        ProcessExpertVM GetVM(Guid id);
        IEnumerable<ProcessExpertVM> PageList(ProcessExpertVM vm);
    }
}
