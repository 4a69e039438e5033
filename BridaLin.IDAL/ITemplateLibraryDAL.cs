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
    /// 数据访问接口:ITemplateLibraryDAL
    /// </summary>
    public interface ITemplateLibraryDAL
    {
        bool Insert(TemplateLibraryModel model);
        bool Update(TemplateLibraryModel model);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        TemplateLibraryModel GetModel(Guid id);
        IEnumerable<TemplateLibraryVM> PageList(TemplateLibraryVM vm);
        IEnumerable<TemplateLibraryVM> GetImageList(TemplateCoverImageDto templateCoverDto);
        IEnumerable<TemplateLibraryVM> GetListExceptImage(string templateType);
        IEnumerable<TemplateLibraryVM> GetListByPID(string parentID);
        IEnumerable<TemplateLibraryVM> GetListByRootID(string rootID);
        List<TemplateLibraryVM> GetTemplateList(TemplateLibraryVM TempLibVM);
        bool InsertTemplateAttachmentRelation(TemplateAttachDto TempAttDto);
        List<AttachmentVM> GetAttachmentList(TemplateAttachVM TemplateAttrach);
        bool DeleteTemplate(string ID);
        List<TemplateProjectBidLibraryVM> GetProjectBidTemplateList(TemplateProjectBidLibraryVM TempLibVM);
    }
}
