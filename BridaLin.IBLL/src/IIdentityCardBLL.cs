using BridaLin.Model;

namespace BridaLin.IBLL
{
    /// <summary>
    /// IdentityCard 业务接口（实现：IdentityCardBLL, IdentityCardService）
    /// </summary>
    public interface IIdentityCardBLL
    {
        bool Insert(IdentityCardModel model);
        bool Update(IdentityCardModel model);
        bool Delete(string id);
        IdentityCardModel GetModel(string id);
    }
}
