using System;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// MessagePush 业务接口（实现：MessagePushBLL, MessagePushService）
    /// </summary>
    public interface IMessagePushBLL
    {
        bool Insert(MessagePushVM viewModel);
        bool Update(MessagePushVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        MessagePushVM GetVM(Guid id);
    }
}
