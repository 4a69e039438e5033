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
    /// 数据访问接口:IOpenListFieldDAL
    /// </summary>
    public interface IOpenListFieldDAL
    {
        string Insert(OpenListFieldModel model);
        bool BatchInsert(List<OpenListFieldModel> list);
        bool Update(OpenListFieldModel model);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        OpenListFieldModel GetModel(Guid id);
        IEnumerable<OpenListFieldModel> PageList(OpenListFieldVM vm, ref int total);
        IEnumerable<OpenListFieldVM> PageList(OpenListFieldVM vm);
    }
}
