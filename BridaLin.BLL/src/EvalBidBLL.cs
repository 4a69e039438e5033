using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BridaLin.DAL;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;

namespace BridaLin.BLL
{
    /// <summary>
    /// 评标结果BLL层实现
    /// </summary>
    public class EvalBidBLL
    {
        private readonly IEvalBidDAL dal;

        /// <summary>
        /// 构造函数
        /// </summary>
        public EvalBidBLL()
        {
            this.dal = new EvalBidDAL();
        }

        /// <summary>
        /// 保存环节的评标结果（先删后插，并更新投标人是否通过）
        /// </summary>
        public bool AddBidResult(EvalBidDto dto)
        {
            return dal.AddBidResult(dto.lsevalbidresultvm, dto.stepid);
        }

        /// <summary>
        /// 清除环节的评标结果
        /// </summary>
        public bool ClearBidResultByStepId(string stepId)
        {
            return dal.ClearBidResultByStepId(stepId);
        }

        /// <summary>
        /// 根据标段ID获取评标步骤列表
        /// </summary>
        public List<EvalStepVM> GetEvalStepListByBidID(string BidID)
        {
            return dal.GetEvalStepListByBidID(BidID);
        }

        /// <summary>
        /// 根据标段ID和评标阶段获取该阶段的评标办法
        /// </summary>
        public EvalMethodVM GetEvalMethod(EvalBidDto dto)
        {
            return dal.GetEvalMethod(dto.sectionid, dto.stagenum);
        }

        /// <summary>
        /// 根据环节ID获取价格配置
        /// </summary>
        public EvalPriceConfigVM GetPriceConfigVMByStepID(string stepId)
        {
            EvalPriceConfigModel model = dal.GetPriceConfigVMByStepID(stepId);
            if (model != null)
            {
                return model.ToModel<EvalPriceConfigModel, EvalPriceConfigVM>();
            }
            return null;
        }

        /// <summary>
        /// 标段评标结果汇总表：每个投标人一行，每个环节一列，另有是否通过、总得分、排名
        /// </summary>
        public DataTable GetBidResult(EvalBidDto dto)
        {
            List<EvalBidResultVM> lstResult = dal.GetBidResultList(dto.sectionid, dto.stagenum);
            if (lstResult == null)
            {
                return null;
            }
            DataTable dt = new DataTable();
            dt.Columns.Add("投标人ID");
            dt.Columns.Add("投标人");
            List<string> lstStep = lstResult.OrderBy(s => s.StepSortNum).Select(s => s.StepName).Distinct().ToList();
            foreach (string stepName in lstStep)
            {
                dt.Columns.Add(stepName);
            }
            dt.Columns.Add("是否通过");
            dt.Columns.Add("总得分", typeof(decimal));
            dt.Columns.Add("排名");
            foreach (IGrouping<string, EvalBidResultVM> bidder in lstResult.GroupBy(s => s.BidderID))
            {
                DataRow dr = dt.NewRow();
                dr["投标人ID"] = bidder.Key;
                dr["投标人"] = bidder.First().BidderName;
                decimal sum = 0;
                foreach (EvalBidResultVM result in bidder)
                {
                    decimal score;
                    bool scored = decimal.TryParse(result.Score, out score);
                    dr[result.StepName] = scored ? result.Score : result.IsPassText;
                    sum += scored ? score : 0;
                }
                dr["是否通过"] = bidder.All(s => s.IsPass != 0) ? 1 : 0;
                dr["总得分"] = sum;
                dt.Rows.Add(dr);
            }
            int ranking = 0;
            foreach (DataRow dr in dt.Select("", "是否通过 DESC, 总得分 DESC"))
            {
                dr["排名"] = ++ranking;
            }
            return dt;
        }
    }
}
