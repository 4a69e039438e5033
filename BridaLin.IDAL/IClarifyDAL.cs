using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace BridaLin.IDAL
{
    /// <summary>
    /// 数据访问接口:IClarifyDAL
    /// </summary>
    public interface IClarifyDAL
    {
        bool Insert(ClarifyModel model);
        bool InsertList(List<ClarifyVM> lstClarify);
        bool Update(ClarifyModel model);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        ClarifyModel GetModel(Guid id);
        List<ClarifyVM> GetList(string BidSectionID);
        ClarifyDto GetClarifyData(string BidSectionID);
        IEnumerable<ClarifyVM> PageList(ClarifyVM vm);
        List<ClarifyVM> GetClarifyList(ClarifyVM model, int pageSize, int pageIndex);
        bool SyncInsertMultRoundQuote(MultBidSectionOfferVM model);
    }
}
