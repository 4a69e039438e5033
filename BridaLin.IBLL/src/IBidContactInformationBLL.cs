using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// BidContactInformation 业务接口（实现：BidContactInformationBLL, BidContactInformationService）
    /// </summary>
    public interface IBidContactInformationBLL
    {
        bool Insert(BidContactInformationVM viewModel);
        bool Update(BidContactInformationVM viewModel);
        bool Delete(BidContactInformationVM viewModel);
        bool MultiDelete(List<BidContactInformationVM> viewModelList);
        BidContactInformationVM GetVM(BidContactInformationVM vm);
        List<BidContactInformationVM> GetVMList(BidContactInformationVM vm);
        IEnumerable<BidContactInformationVM> PageList(BidContactInformationVM vm);
    }
}
