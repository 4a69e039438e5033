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
    /// 数据访问接口:IDeviationConfigDAL
    /// </summary>
    public interface IDeviationConfigDAL
    {
        bool Insert(DeviationConfigModel model);
        bool Update(DeviationConfigModel model);
        bool Delete(System.Guid id);
        bool MultiDelete(string[] ids);
        DeviationConfigModel GetModel(System.Guid id);
        IEnumerable<DeviationConfigModel> PageList(DeviationConfigVM vm, ref int total);
        IEnumerable<DeviationConfigVM> PageList(DeviationConfigVM vm);
    }
}
