using System;
using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// BidNodeChildren 业务接口（实现：BidNodeChildrenBLL, BidNodeChildrenService）
    /// </summary>
    public interface IBidNodeChildrenBLL
    {
        bool Insert(BidNodeChildrenVM viewModel);
        bool Update(BidNodeChildrenVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        BidNodeChildrenVM GetVM(Guid id);
        IEnumerable<BidNodeChildrenVM> PageList(BidNodeChildrenVM vm);
    }
}
