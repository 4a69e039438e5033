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
    /// 数据访问接口:ILoginDAL
    /// </summary>
    public interface ILoginDAL
    {
        bool Insert(BridaLin.Model.LoginModel model);
        bool Update(BridaLin.Model.LoginModel model);
        bool Delete(System.Guid id);
        bool MultiDelete(string[] ids);
        BridaLin.Model.LoginModel GetModel(System.Guid id);
        IEnumerable<BridaLin.Model.LoginModel> PageList(BridaLin.ViewModel.LoginVM vm,ref int total);
        IEnumerable<BridaLin.ViewModel.LoginVM> PageList(BridaLin.ViewModel.LoginVM vm);
    }
}
