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
    /// 数据访问接口:IStepDAL
    /// </summary>
    public interface IStepDAL
    {
        bool MultiDelete(string[] ids);
        StepResultModel GetModel(string stepId, string bidderID, string experterID);
        bool ClearSummaryData(string stepId);
        StepResultModel GetModel(Guid id);
        List<StepResultVM> GetStepResultList(string sectionId, int num = 0);
        List<StepResultVM> GetStepResultList(string stepId);
        List<StepResultVM> GetListBySectionid(string Sectionid);
        List<StepScoreVM> GetListByEMID(string EvalMethodID);
        bool BatchInsert(List<EvalStepVM> lstStepForInsert);
        List<EvalBidResultVM> GetBidderStepResultList(string stepId);
    }
}
