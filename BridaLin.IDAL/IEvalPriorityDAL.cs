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
    /// 数据访问接口:IEvalPriorityDAL
    /// </summary>
    public interface IEvalPriorityDAL
    {
        bool Insert(EvalPriorityModel model);
        bool Update(EvalPriorityModel model);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        EvalPriorityModel GetModel(Guid id);
        IEnumerable<EvalPriorityModel> PageList(EvalPriorityVM vm,ref int total);
        IEnumerable<EvalPriorityVM> PageList(EvalPriorityVM vm);
        bool BatchInsert(List<EvalPriorityVM> lstPriorityForInsert);
    }
}
