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
    /// 数据访问接口:IEvalMethodTemplateDAL
    /// </summary>
    public interface IEvalMethodTemplateDAL
    {
        bool Insert(EvalMethodTemplateModel model);
        bool Update(EvalMethodTemplateModel model);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        EvalMethodTemplateModel GetModel(Guid id);
        IEnumerable<EvalMethodTemplateModel> PageList(EvalMethodTemplateVM vm, ref int total);
        IEnumerable<EvalMethodTemplateVM> PageList(EvalMethodTemplateVM vm);
    }
}
