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
    /// 数据访问接口:ITemplateAttachDAL
    /// </summary>
    public interface ITemplateAttachDAL
    {
        bool Insert(TemplateAttachModel model);
        bool Update(TemplateAttachModel model);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        TemplateAttachModel GetModel(Guid id);
        IEnumerable<TemplateAttachModel> PageList(TemplateAttachVM vm, ref int total);
        IEnumerable<TemplateAttachVM> PageList(TemplateAttachVM vm);
        TemplateAttachVM GetModelBySectionSourceID(Guid sectionSourceID);
    }
}
