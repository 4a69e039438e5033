using System;
using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// ResponseAttach 业务接口（实现：ResponseAttachBLL, ResponseAttachService）
    /// </summary>
    public interface IResponseAttachBLL
    {
        bool Insert(ResponseAttachVM viewModel);
        bool Update(ResponseAttachVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        ResponseAttachVM GetVM(Guid id);
        IEnumerable<ResponseAttachVM> PageList(ResponseAttachVM vm);
    }
}
