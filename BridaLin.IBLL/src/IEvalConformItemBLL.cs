using System;
using System.Collections.Generic;
using BridaLin.Model;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// EvalConformItem 业务接口（实现：EvalConformItemBLL, EvalConformItemService）
    /// </summary>
    public interface IEvalConformItemBLL
    {
        bool Insert(EvalConformItemVM viewModel);
        bool BatchInsert(List<EvalConformItemVM> list);
        bool Update(EvalConformItemVM viewModel);
        List<EvalConformItemVM> UpdateMaxNumGetListByStepID(EvalConformItemModel mod);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        EvalConformItemVM GetVM(Guid id);
        IEnumerable<EvalConformItemVM> PageList(EvalConformItemVM vm);
    }
}
