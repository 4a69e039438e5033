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
    /// 数据访问接口:IOpenListResultDAL
    /// </summary>
    public interface IOpenListResultDAL
    {
        bool Insert(OpenListResultModel model);
        bool Update(OpenListResultModel model);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        OpenListResultModel GetModel(Guid id);
        IEnumerable<OpenListResultModel> PageList(OpenListResultVM vm, ref int total);
        IEnumerable<OpenListResultVM> PageList(OpenListResultVM vm);
        bool UpdateOpenListResultList(List<OpenListResultVM> list);
    }
}
