using System;
using System.Collections.Generic;
using BridaLin.Model;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// Experter 业务接口（实现：ExperterBLL, ExperterService）
    /// </summary>
    public interface IExperterBLL
    {
        bool Insert(ExperterVM viewModel);
        bool Update(ExperterVM viewModel);
        bool UpdateIsOnline(ExperterVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        ExperterVM GetVM(Guid id);
        IEnumerable<ExperterVM> PageList(ExperterVM vm);
        List<ExperterModel> GetExperterInfo(ExperterModel model);
        List<ExperterVM> GetExperterListByPhone(string phone);
        bool CheckExperterRepeat(string phone);
    }
}
