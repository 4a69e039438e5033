using System;
using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// OpenList 业务接口（实现：OpenListBLL, OpenListService）
    /// </summary>
    public interface IOpenListBLL
    {
        bool Insert(OpenListVM viewModel);
        bool Update(OpenListVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        OpenListVM GetVM(Guid id);
        IEnumerable<OpenListVM> PageList(OpenListVM vm);
    }
}
