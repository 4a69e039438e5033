using System;
using System.Collections.Generic;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// Clarify 业务接口（实现：ClarifyBLL, ClarifyService, ExtClarifyService）
    /// </summary>
    public interface IClarifyBLL
    {
        bool Insert(ClarifyVM viewModel);
        bool Update(ClarifyVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        ClarifyVM GetVM(Guid id);
        IEnumerable<ClarifyVM> PageList(ClarifyVM vm);
        List<ClarifyVM> GetClarifyList(ClarifyVM vm);
        List<ClarifyVM> GetList(string BidSectionID);
        ClarifyDto GetClarifyData(ClarifyVM model);
        bool InsertList(List<ClarifyVM> lstClarify);
        bool SyncInsertMultRoundQuote(MultBidSectionOfferVM OfferVM);
    }
}
