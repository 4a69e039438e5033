using System;
using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// OpenListField 业务接口（实现：OpenListFieldBLL, OpenListFieldService）
    /// </summary>
    public interface IOpenListFieldBLL
    {
        string Insert(OpenListFieldVM viewModel);
        bool BatchInsert(List<OpenListFieldVM> list);
        bool Update(OpenListFieldVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        OpenListFieldVM GetVM(Guid id);
        IEnumerable<OpenListFieldVM> PageList(OpenListFieldVM vm);
    }
}
