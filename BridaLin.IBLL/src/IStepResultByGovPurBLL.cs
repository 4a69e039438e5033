using System.Collections.Generic;
using BridaLin.Model;
using BridaLin.QueryDTO;

namespace BridaLin.IBLL
{
    /// <summary>
    /// StepResultByGovPur 业务接口（实现：StepResultByGovPurBLL, StepResultByGovPurService）
    /// </summary>
    public interface IStepResultByGovPurBLL
    {
        List<StepResultByGovPurModel> CalcSummaryResultByGovPur(StepResultGovPurDto dto);
        bool Delete(string id);
        StepResultByGovPurModel GetModel(string id);
        List<StepResultByGovPurModel> GetSummaryResultByGovPur(StepResultGovPurDto dto);
        bool Insert(StepResultByGovPurModel model);
        bool Update(StepResultByGovPurModel model);
    }
}
