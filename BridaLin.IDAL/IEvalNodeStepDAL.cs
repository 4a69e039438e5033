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
    /// 数据访问接口:IEvalNodeStepDAL
    /// </summary>
    public interface IEvalNodeStepDAL
    {
        bool Insert(EvalNodeStepModel model);
        bool Update(EvalNodeStepModel model);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        EvalNodeStepModel GetModel(Guid id);
        IEnumerable<EvalNodeStepModel> PageList(EvalNodeStepVM vm, ref int total);
        IEnumerable<EvalNodeStepVM> PageList(EvalNodeStepVM vm);
    }
}
