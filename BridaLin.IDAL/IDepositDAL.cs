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
    /// 数据访问接口:IDepositDAL
    /// </summary>
    public interface IDepositDAL
    {
        bool Insert(DepositModel model);
        bool Update(DepositModel model);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        DepositModel GetModel(Guid id);
    }
}
