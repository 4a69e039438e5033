using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using System;
using System.Collections.Generic;
using System.Data;

namespace BridaLin.IDAL
{
    /// <summary>
    /// 数据访问接口:IDataDictionaryExDAL
    /// </summary>
    public interface IDataDictionaryExDAL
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
