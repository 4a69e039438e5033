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
    /// 数据访问接口:ISystemConfigDAL
    /// </summary>
    public interface ISystemConfigDAL
    {
        bool Insert(SystemConfigModel model);
        bool Update(SystemConfigModel model);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        SystemConfigModel GetModel(Guid id);
        SystemConfigModel GetVMByName(string name);
        IEnumerable<SystemConfigModel> PageList(SystemConfigVM vm, ref int total);
        IEnumerable<SystemConfigVM> PageList(SystemConfigVM vm);
        SystemConfigVM GetSystemEncryptKey(SystemConfigDto dto);
        List<SystemConfigVM> GetSystemEncryptKeyList(SystemConfigDto dto);
    }
}
