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
    /// 数据访问接口:IDepartmentDAL
    /// </summary>
    public interface IDepartmentDAL
    {
        bool Insert(DepartmentModel model);
        bool Update(DepartmentModel model);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        DepartmentModel GetModel(Guid id);
        IEnumerable<DepartmentModel> PageList(DepartmentVM vm,ref int total);
        IEnumerable<DepartmentVM> PageList(DepartmentVM vm);
    }
}
