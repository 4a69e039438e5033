using System;
using System.Collections.Generic;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// SystemConfig 业务接口（实现：SystemConfigBLL, SystemConfigService, ExtSystemConfigService）
    /// </summary>
    public interface ISystemConfigBLL
    {
        bool Insert(SystemConfigVM viewModel);
        bool Update(SystemConfigVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        SystemConfigVM GetVM(Guid id);
        SystemConfigVM GetVMByName(string name);
        IEnumerable<SystemConfigVM> PageList(SystemConfigVM vm);
        SystemConfigVM GetSystemEncryptKey(SystemConfigDto dto);
        List<SystemConfigVM> GetSystemEncryptKeyList(SystemConfigDto dto);
    }
}
