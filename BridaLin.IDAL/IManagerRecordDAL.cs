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
    /// 数据访问接口:IManagerRecordDAL
    /// </summary>
    public interface IManagerRecordDAL
    {
        bool Insert(BridaLin.Model.ManagerRecordModel model);
        bool Update(BridaLin.Model.ManagerRecordModel model);
        bool Delete(System.Guid id);
        bool MultiDelete(string[] ids);
        BridaLin.Model.ManagerRecordModel GetModel(System.Guid id);
        IEnumerable<BridaLin.Model.ManagerRecordModel> PageList(BridaLin.ViewModel.ManagerRecordVM vm,ref int total);
        IEnumerable<BridaLin.ViewModel.ManagerRecordVM> PageList(BridaLin.ViewModel.ManagerRecordVM vm);
    }
}
