using System;
using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// BidOpenSetting 业务接口（实现：BidOpenSettingBLL, BidOpenSettingService）
    /// </summary>
    public interface IBidOpenSettingBLL
    {
        bool Insert(BidOpenSettingVM viewModel);
        bool Update(BidOpenSettingVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        BidOpenSettingVM GetVM(Guid id);
        IEnumerable<BidOpenSettingVM> PageList(BidOpenSettingVM vm);
    }
}
