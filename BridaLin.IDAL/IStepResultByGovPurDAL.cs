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
    /// 数据访问接口:IStepResultByGovPurDAL
    /// </summary>
    public interface IStepResultByGovPurDAL
    {
        bool Delete(string id);
        StepResultByGovPurModel GetModel(string id);
        StepResultGovPurDto GetStepResultSummaryData(StepResultGovPurDto model);
        List<StepResultByGovPurModel> GetSummaryResultByGovPur(StepResultGovPurDto model);
        bool Insert(StepResultByGovPurModel model);
        bool InsertList(List<StepResultByGovPurModel> list);
        bool Update(StepResultByGovPurModel model);
        void ClearGovPurSummaryResultByStepID(string bidSectionID, string evalStepID);
    }
}
