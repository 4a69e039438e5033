using System;
using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// Tender 业务接口（实现：TenderBLL, TenderService）
    /// </summary>
    public interface ITenderBLL
    {
        bool Insert(TenderVM viewModel);
        bool Update(TenderVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        TenderVM GetVM(Guid id);
        IEnumerable<TenderVM> PageList(TenderVM vm);
    }
}
