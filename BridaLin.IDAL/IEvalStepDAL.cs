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
    /// 数据访问接口:IEvalStepDAL
    /// </summary>
    public interface IEvalStepDAL
    {
        bool Insert(EvalStepModel model);
        bool Update(EvalStepModel model);
        bool BatchUpdateEvalStep(List<EvalStepModel> lstModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        EvalStepModel GetModel(Guid id);
        IEnumerable<EvalStepModel> PageList(EvalStepVM vm,ref int total);
        IEnumerable<EvalStepVM> PageList(EvalStepVM vm);
        EvalStepVM GetVMByIDAndName(EvalStepVM vm);
    }
}
