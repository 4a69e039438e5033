using System.Collections.Generic;
using BridaLin.Model;

namespace BridaLin.IBLL
{
    /// <summary>
    /// BidSumConfig 业务接口（实现：BidSumConfigBLL, BidSumConfigService）
    /// </summary>
    public interface IBidSumConfigBLL
    {
        List<BidSummaryConfig> GetSummarEvalStep(string bidsectionId);
        bool InsertBidSummaryConfig(List<BidSummaryConfig> config);
    }
}
