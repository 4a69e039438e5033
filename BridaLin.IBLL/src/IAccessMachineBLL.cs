using System.Collections.Generic;
using BridaLin.Model;
using BridaLin.QueryDTO;

namespace BridaLin.IBLL
{
    /// <summary>
    /// AccessMachine 业务接口（实现：AccessMachineBLL, AccessMachineService）
    /// </summary>
    public interface IAccessMachineBLL
    {
        bool Insert(AccessMachineModel model);
        bool Update(AccessMachineModel model);
        bool Delete(string id);
        AccessMachineModel GetModel(string id);
        List<AccessMachineModel> GetList(AccessMachineDto dto);
    }
}
