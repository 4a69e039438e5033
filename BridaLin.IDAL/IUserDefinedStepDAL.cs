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
    /// 数据访问接口:IUserDefinedStepDAL
    /// </summary>
    public interface IUserDefinedStepDAL
    {
        bool Insert(UserDefinedStepModel model);
        bool Update(UserDefinedStepModel model);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        UserDefinedStepModel GetModel(Guid id);
        IEnumerable<UserDefinedStepModel> PageList(UserDefinedStepVM vm, ref int total);
        IEnumerable<UserDefinedStepVM> PageList(UserDefinedStepVM vm);
    }
}
