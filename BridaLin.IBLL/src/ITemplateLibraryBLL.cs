using System;
using System.Collections.Generic;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// TemplateLibrary 业务接口（实现：TemplateLibraryBLL, TemplateLibraryService）
    /// </summary>
    public interface ITemplateLibraryBLL
    {
        bool Insert(TemplateLibraryVM viewModel);
        bool Update(TemplateLibraryVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        TemplateLibraryVM GetVM(Guid id);
        IEnumerable<TemplateLibraryVM> PageList(TemplateLibraryVM vm);
        IEnumerable<TemplateLibraryVM> GetImageList(TemplateCoverImageDto templateCoverDto);
        IEnumerable<TemplateLibraryVM> GetListExceptImage(string templateType);
        IEnumerable<TemplateLibraryVM> GetListByPID(string parentID);
        List<TemplateLibraryVM> GetTemplateList(TemplateLibraryVM TempLibVM);
        List<TemplateProjectBidLibraryVM> GetProjectBidTemplateList(TemplateProjectBidLibraryVM TempLibVM);
        IEnumerable<TemplateLibraryVM> GetListByRootID(string parentID);
        bool InsertTemplateAttachmentRelation(TemplateAttachDto TempAttDto);
        List<AttachmentVM> GetAttachmentList(TemplateAttachVM TemplateAttrach);
        bool DeleteTemplate(string ID);
    }
}
