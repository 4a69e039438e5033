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
    /// 数据访问接口:IPhoneMsgTemplateDAL
    /// </summary>
    public interface IPhoneMsgTemplateDAL
    {
        bool Insert(PhoneMsgTemplateModel model);
        bool Update(PhoneMsgTemplateModel model);
        bool Delete(string msgtemplateid);
        PhoneMsgTemplateModel GetModel(string AgencyID);
    }
}
