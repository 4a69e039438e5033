using System;
using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// Enum 业务接口（实现：EnumBLL, EnumService）
    /// </summary>
    public interface IEnumBLL
    {
        bool Insert(EnumVM viewModel);
        bool Update(EnumVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        EnumVM GetVM(Guid id);
        IEnumerable<EnumVM> PageList(EnumVM vm);
    }
}
