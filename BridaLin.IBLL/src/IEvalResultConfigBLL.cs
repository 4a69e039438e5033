using System;
using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// EvalResultConfig 业务接口（实现：EvalResultConfigBLL, EvalResultConfigService）
    /// </summary>
    public interface IEvalResultConfigBLL
    {
        bool Insert(EvalResultConfigVM viewModel);
        bool Update(EvalResultConfigVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        EvalResultConfigVM GetVM(Guid id);
        IEnumerable<EvalResultConfigVM> PageList(EvalResultConfigVM vm);
        bool BatchInsert(List<EvalResultConfigVM> lstEvalResultForInsert);
    }
}
