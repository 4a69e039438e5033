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
    /// 数据访问接口:IManagerDAL
    /// </summary>
    public interface IManagerDAL
    {
        bool Insert(BridaLin.Model.ManagerModel model);
        bool Update(BridaLin.Model.ManagerModel model);
        bool Delete(System.Guid id);
        bool MultiDelete(string[] ids);
        BridaLin.Model.ManagerModel GetModel(System.Guid id);
        IEnumerable<BridaLin.Model.ManagerModel> PageList(BridaLin.ViewModel.ManagerVM vm,ref int total);
        IEnumerable<BridaLin.ViewModel.ManagerVM> PageList(BridaLin.ViewModel.ManagerVM vm);
        ManagerModel GetNewModel(string mangerName);
    }
}
