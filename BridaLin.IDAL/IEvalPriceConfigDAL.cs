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
    /// 数据访问接口:IEvalPriceConfigDAL
    /// </summary>
    public interface IEvalPriceConfigDAL
    {
        bool Insert(EvalPriceConfigModel model);
        bool Update(EvalPriceConfigModel model);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        EvalPriceConfigModel GetModel(Guid id);
        IEnumerable<EvalPriceConfigModel> PageList(EvalPriceConfigVM vm, ref int total);
        IEnumerable<EvalPriceConfigVM> PageList(EvalPriceConfigVM vm);
    }
}
