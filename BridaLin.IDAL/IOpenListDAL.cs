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
    /// 数据访问接口:IOpenListDAL
    /// </summary>
    public interface IOpenListDAL
    {
        bool Insert(OpenListModel model);
        bool Update(OpenListModel model);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        OpenListModel GetModel(Guid id);
        IEnumerable<OpenListModel> PageList(OpenListVM vm, ref int total);
        IEnumerable<OpenListVM> PageList(OpenListVM vm);
    }
}
