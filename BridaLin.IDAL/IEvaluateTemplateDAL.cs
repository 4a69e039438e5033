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
    /// 数据访问接口:IEvaluateTemplateDAL
    /// </summary>
    public interface IEvaluateTemplateDAL
    {
        bool Insert(EvaluateTemplateModel model);
        bool Update(EvaluateTemplateModel model);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        EvaluateTemplateModel GetModel(Guid id);
        IEnumerable<EvaluateTemplateVM> PageList(EvaluateTemplateVM vm);
    }
}
