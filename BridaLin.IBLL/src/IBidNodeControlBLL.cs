using System;
using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// BidNodeControl 业务接口（实现：BidNodeControlBLL, BidNodeControlService）
    /// </summary>
    public interface IBidNodeControlBLL
    {
        bool Insert(BidNodeControlVM viewModel);
        bool Update(BidNodeControlVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        BidNodeControlVM GetVM(Guid id);
        IEnumerable<BidNodeControlVM> PageList(BidNodeControlVM vm);
    }
}
