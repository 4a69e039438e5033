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
    /// 数据访问接口:IEnterpriseTemplateDAL
    /// </summary>
    public interface IEnterpriseTemplateDAL
    {
        bool Delete(Guid id);
        EnterpriseTemplateModel GetModel(Guid id);
        bool Insert(EnterpriseTemplateModel model);
        bool MultiDelete(string[] id);
        IEnumerable<EnterpriseTemplateVM> PageList(EnterpriseTemplateVM model);
        bool Update(EnterpriseTemplateModel model);
    }
}
