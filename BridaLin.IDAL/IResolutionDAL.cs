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
    /// 数据访问接口:IResolutionDAL
    /// </summary>
    public interface IResolutionDAL
    {
        bool Insert(ResolutionModel model);
        bool Update(ResolutionModel model);
        bool Delete(System.Guid id);
        bool MultiDelete(string[] ids);
        ResolutionModel GetModel(System.Guid id);
        IEnumerable<ResolutionModel> PageList(ResolutionVM vm, ref int total);
        IEnumerable<ResolutionVM> PageList(ResolutionVM vm);
    }
}
