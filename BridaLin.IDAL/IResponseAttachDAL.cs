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
    /// 数据访问接口:IResponseAttachDAL
    /// </summary>
    public interface IResponseAttachDAL
    {
        bool Insert(ResponseAttachModel model);
        bool Update(ResponseAttachModel model);
        bool Delete(System.Guid id);
        bool MultiDelete(string[] ids);
        ResponseAttachModel GetModel(System.Guid id);
        IEnumerable<ResponseAttachVM> PageList(ResponseAttachVM vm);
    }
}
