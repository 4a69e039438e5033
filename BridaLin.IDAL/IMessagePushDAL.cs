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
    /// 数据访问接口:IMessagePushDAL
    /// </summary>
    public interface IMessagePushDAL
    {
        bool Insert(BridaLin.Model.MessagePushModel model);
        bool Update(BridaLin.Model.MessagePushModel model);
        bool Delete(System.Guid id);
        bool MultiDelete(string[] ids);
        BridaLin.Model.MessagePushModel GetModel(System.Guid id);
        IEnumerable<MessagePushModel> PageList(MessagePushVM vm, ref int total);
        IEnumerable<MessagePushVM> PageList(MessagePushVM vm);
    }
}
