using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using System;
using System.Collections.Generic;
using System.Data;

namespace BridaLin.IDAL
{
    /// <summary>
    /// 数据访问接口:IIdentityCardDAL
    /// </summary>
    public interface IIdentityCardDAL
    {
        bool Insert(Model.IdentityCardModel model);
        bool Update(Model.IdentityCardModel model);
        bool Delete(string id);
        Model.IdentityCardModel GetModel(string id);
    }
}
