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
    /// 数据访问接口:IEvalProcessDAL
    /// </summary>
    public interface IEvalProcessDAL
    {
        bool Insert(EvalProcessModel model);
        bool Update(EvalProcessModel model);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        EvalProcessModel GetModel(Guid id);
        IEnumerable<EvalProcessModel> PageList(EvalProcessVM vm,ref int total);
        IEnumerable<EvalProcessVM> PageList(EvalProcessVM vm);
    }
}
