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
    /// 数据访问接口:ITemplateTypeDAL
    /// </summary>
    public interface ITemplateTypeDAL
    {
        bool Insert(TemplateTypeModel model);
        bool Update(TemplateTypeModel model);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        TemplateTypeModel GetModel(Guid id);
        IEnumerable<TemplateTypeVM> PageList(TemplateTypeVM vm);
        IEnumerable<TemplateTypeVM> GetList();
    }
}
