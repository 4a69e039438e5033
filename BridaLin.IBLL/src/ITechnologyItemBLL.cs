using System;
using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// TechnologyItem 业务接口（实现：TechnologyItemBLL, TechnologyItemService）
    /// </summary>
    public interface ITechnologyItemBLL
    {
        bool Insert(TechnologyItemVM viewModel);
        bool BatchInsert(List<TechnologyItemVM> list);
        bool Update(TechnologyItemVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        TechnologyItemVM GetVM(Guid id);
        IEnumerable<TechnologyItemVM> PageList(TechnologyItemVM vm);
    }
}
