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
    /// 数据访问接口:IEvalMethodDAL
    /// </summary>
    public interface IEvalMethodDAL
    {
        bool Insert(EvalMethodModel model);
        bool Update(EvalMethodModel model);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        EvalMethodModel GetModel(Guid id);
        IEnumerable<EvalMethodModel> PageList(EvalMethodVM vm, ref int total);
        IEnumerable<EvalMethodVM> PageList(EvalMethodVM vm);
        bool UpdateEvalStepList(List<EvalStepVM> list);
    }
}
