using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace BridaLin.IDAL
{
    /// <summary>
    /// 数据访问接口:IBidSumConfigDAL
    /// </summary>
    public interface IBidSumConfigDAL
    {
        List<BidSummaryConfig> GetSummarEvalStep(string bidsectionID);
        bool InsertBidSummaryConfig(List<BidSummaryConfig> list);
    }
}
