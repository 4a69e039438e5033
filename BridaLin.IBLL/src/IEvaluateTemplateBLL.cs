using System;

namespace BridaLin.IBLL
{
    /// <summary>
    /// EvaluateTemplate 业务接口（实现：EvaluateTemplateBLL, EvaluateTemplateService）
    /// </summary>
    public interface IEvaluateTemplateBLL
    {
        bool Insert(BridaLin.ViewModel.EvaluateTemplateVM viewModel);
        bool Update(BridaLin.ViewModel.EvaluateTemplateVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        BridaLin.ViewModel.EvaluateTemplateVM GetVM(Guid id);
        System.Collections.Generic.IEnumerable<BridaLin.ViewModel.EvaluateTemplateVM> PageList(BridaLin.ViewModel.EvaluateTemplateVM vm);
    }
}
