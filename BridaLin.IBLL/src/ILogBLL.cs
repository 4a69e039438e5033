using System;
using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// Log 业务接口（实现：LogBLL, LogService）
    /// </summary>
    public interface ILogBLL
    {
        bool Insert(LogVM viewModel);
        bool Update(LogVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        LogVM GetVM(Guid id);
        IEnumerable<LogVM> PageList(LogVM vm);
    }
}
