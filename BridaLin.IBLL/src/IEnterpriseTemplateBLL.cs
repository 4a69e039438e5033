using System;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// EnterpriseTemplate 业务接口（实现：EnterpriseTemplateBLL, EnterpriseTemplateService）
    /// </summary>
    public interface IEnterpriseTemplateBLL
    {
        bool Insert(EnterpriseTemplateVM model);
        bool Update(EnterpriseTemplateVM model);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        EnterpriseTemplateVM GetVM(Guid id);
        System.Collections.Generic.IEnumerable<BridaLin.ViewModel.EnterpriseTemplateVM> PageList(BridaLin.ViewModel.EnterpriseTemplateVM vm);
    }
}
