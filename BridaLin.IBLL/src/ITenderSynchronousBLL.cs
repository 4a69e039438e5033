using System.Collections.Generic;
using BridaLin.Model;
using BridaLin.QueryDTO;

namespace BridaLin.IBLL
{
    /// <summary>
    /// TenderSynchronous 业务接口（实现：TenderSynchronousBLL, TenderSynchronousService）
    /// </summary>
    public interface ITenderSynchronousBLL
    {
        bool SaveProject(TenderSynchronousDto dto);
        bool SaveBidder(TenderSynchronousDto dto);
        bool SaveDeposit(TenderSynchronousDto dto);
        List<DepositModel> GetDeposit(string BidSectionID);
        bool SaveExperter(TenderSynchronousDto dto);
    }
}
