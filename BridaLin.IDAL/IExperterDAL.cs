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
    /// 数据访问接口:IExperterDAL
    /// </summary>
    public interface IExperterDAL
    {
        bool Insert(ExperterModel model);
        bool Update(ExperterModel model);
        bool UpdateIsOnline(ExperterModel model);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        ExperterModel GetModel(Guid id);
        IEnumerable<ExperterModel> PageList(ExperterVM vm, ref int total);
        IEnumerable<ExperterVM> PageList(ExperterVM vm);
        bool CheckExperterRepeat(string phone);
        List<ExperterModel> GetExperterInfo(ExperterModel model);
        List<ExperterVM> GetExperterListByPhone(string phone);
    }
}
