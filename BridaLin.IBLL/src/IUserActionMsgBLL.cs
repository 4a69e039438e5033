using BridaLin.Model;

namespace BridaLin.IBLL
{
    /// <summary>
    /// UserActionMsg 业务接口（实现：UserActionMsgBLL, UserActionMsgService）
    /// </summary>
    public interface IUserActionMsgBLL
    {
        bool Insert(UserActionMsgModel model);
        bool Update(UserActionMsgModel model);
        bool Delete(string ID);
        UserActionMsgModel GetModel(string ID);
    }
}
