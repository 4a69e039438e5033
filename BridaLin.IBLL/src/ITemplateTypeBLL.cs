using System;
using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// TemplateType 业务接口（实现：TemplateTypeBLL, TemplateTypeService）
    /// </summary>
    public interface ITemplateTypeBLL
    {
        bool Insert(TemplateTypeVM viewModel);
        bool Update(TemplateTypeVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        TemplateTypeVM GetVM(Guid id);
        IEnumerable<TemplateTypeVM> PageList(TemplateTypeVM vm);
        IEnumerable<TemplateTypeVM> GetList();
    }
}
