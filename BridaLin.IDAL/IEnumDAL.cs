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
    /// 数据访问接口:IEnumDAL
    /// </summary>
    public interface IEnumDAL
    {
        bool Insert(EnumModel model);
        bool Update(EnumModel model);
        bool Delete(System.Guid id);
        bool MultiDelete(string[] ids);
        EnumModel GetModel(System.Guid id);
        IEnumerable<EnumModel> PageList(EnumVM vm, ref int total);
        IEnumerable<EnumVM> PageList(EnumVM vm);
    }
}
