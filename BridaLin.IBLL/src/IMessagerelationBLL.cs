using System;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// Messagerelation 业务接口（实现：MessagerelationBLL, MessagerelationService）
    /// </summary>
    public interface IMessagerelationBLL
    {
        bool Insert(MessagerelationVM viewModel);
        bool Update(MessagerelationVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        MessagerelationVM GetVM(Guid id);
    }
}
