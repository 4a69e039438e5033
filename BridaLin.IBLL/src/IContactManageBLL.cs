using System.Collections.Generic;
using BridaLin.Model;
using BridaLin.QueryDTO;

namespace BridaLin.IBLL
{
    /// <summary>
    /// ContactManage 业务接口（实现：ContactManageBLL, ContactManageService）
    /// </summary>
    public interface IContactManageBLL
    {
        ContactManageModel GetModel(QueryContactManageDto dto);
        List<ContactManageModel> GetModels(string bidsectionid);
        bool Insert(ContactManageModel model);
    }
}
