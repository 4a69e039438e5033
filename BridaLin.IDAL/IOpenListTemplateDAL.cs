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
    /// 数据访问接口:IOpenListTemplateDAL
    /// </summary>
    public interface IOpenListTemplateDAL
    {
        bool Insert(OpenListTemplateModel model);
        bool Update(OpenListTemplateModel model);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        OpenListTemplateModel GetModel(Guid id);
        IEnumerable<OpenListTemplateModel> PageList(OpenListTemplateVM vm, ref int total);
        IEnumerable<OpenListTemplateVM> PageList(OpenListTemplateVM vm);
        bool MultiInsert(List<OpenListTemplateVM> lstForInsert);
    }
}
