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
    /// 数据访问接口:IContactManageDAL
    /// </summary>
    public interface IContactManageDAL
    {
        ContactManageModel GetModel(object phoneNo, object bidSectionID);
        List<ContactManageModel> GetModels(string bidsectionid);
        bool Insert(ContactManageModel model);
    }
}
