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
    /// 数据访问接口:ITechnologyResultDAL
    /// </summary>
    public interface ITechnologyResultDAL
    {
        bool Insert(TechnologyResultModel model);
        bool Update(TechnologyResultModel model);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        TechnologyResultModel GetModel(Guid id);
        IEnumerable<TechnologyResultModel> PageList(TechnologyResultVM vm, ref int total);
        IEnumerable<TechnologyResultVM> PageList(TechnologyResultVM vm);
        bool SyncTechnologyScore(List<TechnologyResultVM> lstTechResult);
    }
}
