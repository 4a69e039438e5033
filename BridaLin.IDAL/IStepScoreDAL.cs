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
    /// 数据访问接口:IStepScoreDAL
    /// </summary>
    public interface IStepScoreDAL
    {
        bool Insert(StepScoreModel model);
        bool Update(StepScoreModel model);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        StepScoreModel GetModel(Guid id);
        IEnumerable<StepScoreModel> PageList(StepScoreVM vm, ref int total);
        IEnumerable<StepScoreVM> PageList(StepScoreVM vm);
        bool BatchInsert(List<StepScoreVM> lstStepScoreForInsert);
    }
}
