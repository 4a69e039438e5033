using System;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// Deposit 业务接口（实现：DepositBLL）
    /// </summary>
    public interface IDepositBLL
    {
        bool Insert(DepositVM viewModel);
        bool Update(DepositVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        DepositVM GetVM(Guid id);
    }
}
