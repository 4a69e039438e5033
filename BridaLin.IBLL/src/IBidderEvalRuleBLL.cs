using System;
using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// BidderEvalRule 业务接口（实现：BidderEvalRuleBLL, BidderEvalRuleService）
    /// </summary>
    public interface IBidderEvalRuleBLL
    {
        bool Insert(BidderEvalRuleVM viewModel);
        bool Update(BidderEvalRuleVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        BidderEvalRuleVM GetVM(Guid id);
        List<BidderEvalRuleVM> GetResultByBidID(string bidID);
    }
}
