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
    /// 数据访问接口:ILogDAL
    /// </summary>
    public interface ILogDAL
    {
        bool Insert(LogModel model);
        bool Update(LogModel model);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        LogModel GetModel(Guid id);
        IEnumerable<LogModel> PageList(LogVM vm, ref int total);
        IEnumerable<LogVM> PageList(LogVM vm);
    }
}
