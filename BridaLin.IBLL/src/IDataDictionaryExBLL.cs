using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// DataDictionaryEx 业务接口（实现：DataDictionaryExBLL, DataDictionaryExService）
    /// </summary>
    public interface IDataDictionaryExBLL
    {
        bool Insert(DataDictionaryVM vm);
        bool Update(DataDictionaryVM vm);
        bool Delete(string ID);
        bool RecoveryDefaultValue(string EnterpriseID);
        List<DataDictionaryVM> GetDataDictionaryListByID(string EnterpriseID);
        List<DataDictionaryVM> GetDataDictionaryList(DataDictionaryVM vm);
        DataDictionaryVM GetDataDictionary(string ID);
    }
}
