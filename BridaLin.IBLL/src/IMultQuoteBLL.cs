using System.Collections.Generic;
using BridaLin.Model;

namespace BridaLin.IBLL
{
    /// <summary>
    /// MultQuote 业务接口（实现：MultQuoteService）
    /// </summary>
    public interface IMultQuoteBLL
    {
        bool InsertMultipleQuote(MultipleQuoteModel model);
        bool InsertMultQuoteResponse(MultipleQuoteResponseModel model);
        bool RevertMultQuoteResponse(MultipleQuoteResponseModel model);
        List<MultipleQuoteResponseModel> GetMultipleQuoteResponse(MultipleQuoteModel model);
        MultipleQuoteModel GetMulipleQuoteInfo(MultipleQuoteModel model);
        MultipleQuoteResponseModel GetMultipleQuoteResponseByBidder(MultipleQuoteResponseModel model);
    }
}
