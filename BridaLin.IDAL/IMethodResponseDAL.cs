using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace BridaLin.IDAL
{
    /// <summary>
    /// 数据访问接口:IMethodResponseDAL
    /// </summary>
    public interface IMethodResponseDAL
    {
        bool Insert(BridaLin.Model.MethodResponseModel model);
        bool Update(BridaLin.Model.MethodResponseModel model);
        bool Delete(System.Guid id);
        bool MultiDelete(string[] ids);
        BridaLin.Model.MethodResponseModel GetModel(System.Guid id);
        IEnumerable<MethodResponseVM> PageList(MethodResponseVM vm);
    }
}
