using System;
using System.Collections.Generic;
using BridaLin.DAL;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.ViewModel;

namespace BridaLin.BLL
{
    /// <summary>
    /// 环节评分汇总BLL层实现
    /// </summary>
    public class StepBLL
    {
        private readonly IStepDAL dal;

        /// <summary>
        /// 构造函数
        /// </summary>
        public StepBLL()
        {
            this.dal = new StepDAL();
        }

        /// <summary>
        /// 获取一条评分记录
        /// </summary>
        public StepResultVM GetVM(Guid id)
        {
            StepResultModel model = dal.GetModel(id);
            return model == null ? null : ModelToVMHelpers.ToModel<StepResultModel, StepResultVM>(model);
        }

        /// <summary>
        /// 清除环节的汇总数据
        /// </summary>
        public bool ClearSummaryData(string stepId)
        {
            return dal.ClearSummaryData(stepId);
        }

        /// <summary>
        /// 按投标人汇总环节评分，得到环节的评标结果
        /// </summary>
        public List<EvalBidResultVM> SummaryEvalBidResult(string stepId)
        {
            List<EvalBidResultVM> lstResult = dal.GetBidderStepResultList(stepId);
            foreach (EvalBidResultVM result in lstResult)
            {
                result.ID = Guid.NewGuid().ToString();
                result.IsPassText = result.IsPass == 1 ? "通过" : "不通过";
                result.SumScore = result.Score;
                result.CreateTime = DateTime.Now;
            }
            return lstResult;
        }
    }
}
