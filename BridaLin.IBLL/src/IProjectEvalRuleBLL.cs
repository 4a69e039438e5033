using System;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// ProjectEvalRule 业务接口（实现：ProjectEvalRuleBLL, ProjectEvalRuleService）
    /// </summary>
    public interface IProjectEvalRuleBLL
    {
        bool Insert(ProjectEvalRuleVM viewModel);
        bool Update(ProjectEvalRuleVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        ProjectEvalRuleVM GetVM(Guid id);
    }
}
