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
    /// 数据访问接口:IStepResultDAL
    /// </summary>
    public interface IStepResultDAL
    {
        bool Insert(StepResultModel model);
        bool Update(StepResultModel model);
        bool Delete(System.Guid id);
        bool MultiDelete(string[] ids);
        StepResultModel GetModel(System.Guid id);
        IEnumerable<StepResultModel> PageList(StepResultVM vm, ref int total);
        IEnumerable<StepResultVM> PageList(StepResultVM vm);
        bool MutiInsert(List<StepResultVM> lstStepResult);
    }
}
