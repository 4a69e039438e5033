using System;
using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// TemplateAttach 业务接口（实现：TemplateAttachBLL, TemplateAttachService）
    /// </summary>
    public interface ITemplateAttachBLL
    {
        bool Insert(TemplateAttachVM viewModel);
        bool Update(TemplateAttachVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        TemplateAttachVM GetVM(Guid id);
        TemplateAttachVM GetModelBySectionSourceID(Guid sectionSourceID);
        List<TemplateAttachVM> PageList(TemplateAttachVM vm);
    }
}
