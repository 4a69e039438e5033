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
    /// 数据访问接口:IEvaluateDAL
    /// </summary>
    public interface IEvaluateDAL
    {
        bool Insert(EvaluateModel model);
        bool Update(EvaluateModel model);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        EvaluateModel GetModel(Guid id);
        IEnumerable<EvaluateVM> PageList(EvaluateVM vm);
    }
}
