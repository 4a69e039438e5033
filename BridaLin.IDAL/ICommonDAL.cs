using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace BridaLin.IDAL
{
    /// <summary>
    /// 数据访问接口:ICommonDAL
    /// </summary>
    public interface ICommonDAL
    {
        DataTable GetBindingData(string tableName, string ValueMember, string DisplayMember, string condition = "");
        List<ComboBoxData> GetCmbBindingData(string tableName, string ValueMember, string DisplayMember, string condition = "");
        string GetEnumValueByID(string id, string enumGroup);
        string GetServerDate();
        bool ExcuteSQL(string sql);
        SumDataDto GetSumData(string bidSectionID);
        bool CopySumDataToAPI(SumDataDto dto);
        StringBuilder GetInsertSql(Type T);
        List<AreaModel> GetAreaList(AreaModel model);
    }
}
