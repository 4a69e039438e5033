using System;
using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// MaterialList 业务接口（实现：MaterialListBLL, MaterialListService）
    /// </summary>
    public interface IMaterialListBLL
    {
        bool Insert(MaterialListVM viewModel);
        bool InsertMaterialList(List<MaterialListVM> lstModel);
        bool Update(MaterialListVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        MaterialListVM GetVM(Guid id);
        IEnumerable<MaterialListVM> PageList(MaterialListVM vm);
    }
}
