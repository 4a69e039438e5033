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
    /// 数据访问接口:IAccessMachineDAL
    /// </summary>
    public interface IAccessMachineDAL
    {
        bool Delete(string id);
        List<AccessMachineModel> GetList(AccessMachineDto model);
        AccessMachineModel GetModel(string id);
        bool Insert(AccessMachineModel model);
        bool Update(AccessMachineModel model);
    }
}
