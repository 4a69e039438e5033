using System;
using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// OpenListTemplate 业务接口（实现：OpenListTemplateBLL, OpenListTemplateService）
    /// </summary>
    public interface IOpenListTemplateBLL
    {
        bool Insert(OpenListTemplateVM viewModel);
        bool Update(OpenListTemplateVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        OpenListTemplateVM GetVM(Guid id);
        IEnumerable<OpenListTemplateVM> PageList(OpenListTemplateVM vm);
        bool MultiInsert(List<OpenListTemplateVM> lstForInsert);
    }
}
