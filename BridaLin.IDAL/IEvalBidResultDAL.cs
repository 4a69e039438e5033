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
    /// 数据访问接口:IEvalBidResultDAL
    /// </summary>
    public interface IEvalBidResultDAL
    {
        bool Insert(EvalBidResultModel model);
        bool MultiInsert(List<EvalBidResultVM> lstResultForInsert);
        bool Update(EvalBidResultModel model);
        bool Delete(System.Guid id);
        bool MultiDelete(string[] ids);
        EvalBidResultModel GetModel(System.Guid id);
        IEnumerable<EvalBidResultModel> PageList(EvalBidResultVM vm, ref int total);
        IEnumerable<EvalBidResultVM> PageList(EvalBidResultVM vm);
        bool DataItemSummary(EvalBidResultVM model);
    }
}
