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
    /// 数据访问接口:IEvalResultConfigDAL
    /// </summary>
    public interface IEvalResultConfigDAL
    {
        bool Insert(EvalResultConfigModel model);
        bool Update(EvalResultConfigModel model);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        EvalResultConfigModel GetModel(Guid id);
        IEnumerable<EvalResultConfigModel> PageList(EvalResultConfigVM vm,ref int total);
        IEnumerable<EvalResultConfigVM> PageList(EvalResultConfigVM vm);
        bool BatchInsert(List<EvalResultConfigVM> lstEvalResultForInsert);
    }
}
