using BridaLin.Model;
using BridaLin.QueryDTO;

namespace BridaLin.IBLL
{
    /// <summary>
    /// PhoneMsg 业务接口（实现：PhoneMsgService）
    /// </summary>
    public interface IPhoneMsgBLL
    {
        bool Insert(PhoneMsgModel model);
        bool Update(PhoneMsgModel model);
        bool Delete(string phonemsgid);
        PhoneMsgModel GetModel(QueryPhoneMsgDto dto);
    }
}
