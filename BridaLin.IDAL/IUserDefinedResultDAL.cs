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
    /// 数据访问接口:IUserDefinedResultDAL
    /// </summary>
    public interface IUserDefinedResultDAL
    {
        bool Insert(Model.UserDefinedResultModel model);
        bool Update(Model.UserDefinedResultModel model);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        Model.UserDefinedResultModel GetModel(Guid id);
        IEnumerable<Model.UserDefinedResultModel> PageList(UserDefinedResultVM vm,ref int total);
        IEnumerable<BridaLin.ViewModel.UserDefinedResultVM> PageList(BridaLin.ViewModel.UserDefinedResultVM vm);
    }
}
