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
    /// 数据访问接口:ISysAdminDAL
    /// </summary>
    public interface ISysAdminDAL
    {
        bool Insert(SysAdminModel model);
        bool Update(SysAdminModel model);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        SysAdminModel GetModel(Guid id);
        IEnumerable<SysAdminModel> PageList(SysAdminVM vm, ref int total);
        IEnumerable<SysAdminVM> PageList(SysAdminVM vm);
    }
}
