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
    /// 数据访问接口:IMessagerelationDAL
    /// </summary>
    public interface IMessagerelationDAL
    {
        bool Insert(BridaLin.Model.MessagerelationModel model);
        bool Update(BridaLin.Model.MessagerelationModel model);
        bool Delete(System.Guid id);
        bool MultiDelete(string[] ids);
        BridaLin.Model.MessagerelationModel GetModel(System.Guid id);
        IEnumerable<MessagerelationModel> PageList(MessagerelationVM vm, ref int total);
        IEnumerable<MessagerelationVM> PageList(MessagerelationVM vm);
    }
}
