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
    /// 数据访问接口:IPhoneMsgDAL
    /// </summary>
    public interface IPhoneMsgDAL
    {
        bool Insert(PhoneMsgModel model);
        bool Update(PhoneMsgModel model);
        bool Delete(string phonemsgid);
        PhoneMsgModel GetModel(string phoneno, string bidsectionid);
    }
}
