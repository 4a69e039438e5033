using System.Collections.Generic;
using BridaLin.Model;

namespace BridaLin.IBLL
{
    /// <summary>
    /// AutoSign 业务接口（实现：AutoSignService）
    /// </summary>
    public interface IAutoSignBLL
    {
        bool Insert(AutoSignModel vm);
        AutoSignModel GetSetModel(AutoSignModel vm);
        bool InsertEx(AutoSignModel vm);
        AutoSignModel GetSetModelEx(AutoSignModel vm);
        List<AutoSignModel> GetAutoSignList(AutoSignModel vm);
        string GetFtpConfig(string key);
        bool UpdateAutoSignStatus(AutoSignModel model);
    }
}
