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
    /// 数据访问接口:IMaterialListDAL
    /// </summary>
    public interface IMaterialListDAL
    {
        bool Insert(BridaLin.Model.MaterialListModel model);
        bool InsertMaterialList(List<MaterialListModel> lstModel);
        bool Update(BridaLin.Model.MaterialListModel model);
        bool Delete(System.Guid id);
        bool MultiDelete(string[] ids);
        BridaLin.Model.MaterialListModel GetModel(System.Guid id);
        IEnumerable<BridaLin.ViewModel.MaterialListVM> PageList(BridaLin.ViewModel.MaterialListVM vm);
    }
}
