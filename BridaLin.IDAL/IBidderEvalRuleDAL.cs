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
    /// 数据访问接口:IBidderEvalRuleDAL
    /// </summary>
    public interface IBidderEvalRuleDAL
    {
        bool Insert(BidderEvalRuleModel model);
        bool Update(BidderEvalRuleModel model);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        BidderEvalRuleModel GetModel(Guid id);
        List<BidderEvalRuleVM> GetResultByBidID(string bidID);
        IEnumerable<BidderEvalRuleModel> PageList(BidderEvalRuleVM vm, ref int total);
        IEnumerable<BidderEvalRuleVM> PageList(BidderEvalRuleVM vm);
    }
}
