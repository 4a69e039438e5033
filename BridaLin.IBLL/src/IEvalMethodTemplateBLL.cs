using System;
using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// EvalMethodTemplate 业务接口（实现：EvalMethodTemplateBLL, EvalMethodTemplateService）
    /// </summary>
    public interface IEvalMethodTemplateBLL
    {
        bool Insert(EvalMethodTemplateVM viewModel);
        bool Update(EvalMethodTemplateVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        EvalMethodTemplateVM GetVM(Guid id);
        IEnumerable<EvalMethodTemplateVM> PageList(EvalMethodTemplateVM vm);
    }
}
