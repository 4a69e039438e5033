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
    /// 数据访问接口:IUserActionMsgDAL
    /// </summary>
    public interface IUserActionMsgDAL
    {
        bool Delete(string id);
        UserActionMsgModel GetModel(string id);
        bool Insert(UserActionMsgModel model);
        bool Update(UserActionMsgModel model);
    }
}
