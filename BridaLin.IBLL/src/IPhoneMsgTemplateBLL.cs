using BridaLin.Model;

namespace BridaLin.IBLL
{
    /// <summary>
    /// PhoneMsgTemplate 业务接口（实现：PhoneMsgTemplateService）
    /// </summary>
    public interface IPhoneMsgTemplateBLL
    {
        bool Insert(PhoneMsgTemplateModel model);
        bool Update(PhoneMsgTemplateModel model);
        bool Delete(string msgtemplateid);
        PhoneMsgTemplateModel GetModel(string msgtemplateid);
    }
}
