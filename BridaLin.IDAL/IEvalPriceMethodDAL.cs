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
    /// 数据访问接口:IEvalPriceMethodDAL
    /// </summary>
    public interface IEvalPriceMethodDAL
    {
        bool Insert(EvalPriceMethodModel model);
        bool Update(EvalPriceMethodModel model);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        EvalPriceMethodModel GetModel(Guid id);
        IEnumerable<EvalPriceMethodModel> PageList(EvalPriceMethodVM vm, ref int total);
        IEnumerable<EvalPriceMethodVM> PageList(EvalPriceMethodVM vm);
    }
}
