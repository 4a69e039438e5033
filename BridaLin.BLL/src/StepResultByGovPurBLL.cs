/*
 * Computes government-procurement score summaries for each bidder and evaluation item, stores
 * them, and turns them into a ranked result list. CalcSummaryResultByGovPur fetches experts,
 * technical items, per-expert scores and bidders through the DAL in one call. It averages each
 * item's scores over the relevant experts and writes those rows with InsertList. It then sums each
 * bidder's averages, ranks the bidders and passes the ranking to EvalBidBLL.AddBidResult. The
 * remaining methods are direct pass-throughs to IStepResultByGovPurDAL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BridaLin.DAL;
using BridaLin.IBLL;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using System.Data.SqlClient;
using System.Data;

namespace BridaLin.BLL
{
    /// <summary>
    /// 政府采购- 最终结果分汇总表 baseBLL接口
    /// </summary>
    public class StepResultByGovPurBLL : IStepResultByGovPurBLL
    {
        /// <summary>
        /// Fixed by a constructor; CalcSummaryResultByGovPur uses it for both the data fetch and
        /// the batch insert.
        /// </summary>
        private readonly IStepResultByGovPurDAL dal;

        public StepResultByGovPurBLL(IStepResultByGovPurDAL _dal)
        {
            dal = _dal;
        }

        public StepResultByGovPurBLL()
        {
            dal = new StepResultByGovPurDAL();
        }

        /// <summary>
        /// The CRUD methods take and return models directly, since this class does no view model
        /// mapping.
        /// </summary>
        public bool Insert(StepResultByGovPurModel model) 
        {
            return dal.Insert(model);
        }

        public  bool Delete(string id)
        {
            return dal.Delete(id);
        }

        public  bool Update(StepResultByGovPurModel model)
        {
            return dal.Update(model);
        }

        public  StepResultByGovPurModel GetModel(string id)
        {
            return dal.GetModel(id);
        }

        public List<StepResultByGovPurModel> GetSummaryResultByGovPur(StepResultGovPurDto dto)
        {
            return dal.GetSummaryResultByGovPur(dto);
        }

        /// <summary>
        /// 计算该投标人的汇总分 并插入数据库
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public List<StepResultByGovPurModel> CalcSummaryResultByGovPur(StepResultGovPurDto dto)
        {
            #region 计算分数
            // Collects one row per bidder and item. Only StepType 2 adds rows, so for any other
            // step type this list stays empty, and the empty list still goes through InsertList
            // and AddBidResult below.
            List<StepResultByGovPurModel> lstCalcResult = new List<StepResultByGovPurModel>();
            #region 获取需要的参与计算的数据
            // A single DAL call returns all four inputs bundled in one dto: expert records,
            // technical items, per-expert technical results and bidders.
            StepResultGovPurDto stepData = dal.GetStepResultSummaryData(dto);

            List<ExperterRecordVM> lsAllExpert = stepData.lstExpertRecord;
            List<TechnologyItemVM> lsTechItem = stepData.lstTechItem;
            List<TechnologyResultVM> lsTechResult = stepData.lstTechResult;
            List<BidderVM> lsBidder = stepData.lstBidder; 
            #endregion
            ///如果当前计算步骤是技术标（初审阶段）
            if (dto.StepType == 1)
            {

            }
            ///如果当前计算步骤是技术标（详细评审阶段）
            else if (dto.StepType == 2)
            {
                ///对每个投标人的每个评审阶段分别计算平均分
                foreach (BidderVM bidder in lsBidder)
                {
                    foreach (TechnologyItemVM item in lsTechItem)
                    {
                        // Items with an ExpertType above zero count only experts of that type;
                        // zero or less means every expert record counts.
                        List<ExperterRecordVM> lsExpert = lsAllExpert;
                        //过滤条件为专家类型
                        if (item.ExpertType > 0)
                            lsExpert = lsAllExpert.Where(e => e.ExpertType == item.ExpertType).ToList();
                        ///总分
                        decimal sumScore = 0.0m;

                        // For each expert, the first technical result matching this item, bidder
                        // and expert is added to the sum. An expert with no result adds nothing
                        // but still counts in the divisor. For example, three experts with scores
                        // 8 and 9 and one missing give 17 / 3 ≈ 5.67.
                        foreach (ExperterRecordVM evalExpert in lsExpert)
                        {
                            ///技术标
                            TechnologyResultVM tech = lsTechResult.Where(t => t.ItemID == item.ID
                                && t.Bidder == bidder.ID && t.Experter == evalExpert.ExperterID).FirstOrDefault();
                            if (tech != null)
                            {
                                sumScore = sumScore + tech.Score.Value;
                            }
                        }
                        ///保存
                        StepResultByGovPurModel model = new StepResultByGovPurModel()
                        {
                            ID = Guid.NewGuid().ToString(),
                            ItemID = item.ID,
                            StepID = item.StepID,
                            StepName = item.StepName,
                            StepSortNum = item.StepSortNum,
                            StepType = 2,
                            BidderID = bidder.ID,
                            BidderName = bidder.Name,
                            BidSectionID = dto.BidSectionID,
                            AverageScore = lsExpert.Count == 0 ? 0 : sumScore / lsExpert.Count
                        };
                        // Each row carries the item's step data and the average, which is set to 0
                        // when no expert matched so the division never uses a zero count.
                        lstCalcResult.Add(model);
                    }
                }
            }
            //批量
            bool isSuccess = dal.InsertList(lstCalcResult);



            #region 存储最终的计算结果 以中标候选人排名的形式

            //计算投标人最终得分
            EvalBidBLL evalBLL = new EvalBidBLL();
            // Groups the computed rows by BidderID, so each key holds every item row for that
            // bidder.
            Dictionary<string, List<StepResultByGovPurModel>> stepResult =
                new Dictionary<string, List<StepResultByGovPurModel>>();
            foreach (StepResultByGovPurModel bidModel in lstCalcResult)
            {
                if (stepResult.Keys.Contains(bidModel.BidderID))
                {
                    stepResult[bidModel.BidderID].Add(bidModel);
                }
                else
                {
                    List<StepResultByGovPurModel> lsResult =
                        new List<StepResultByGovPurModel> { bidModel };
                    stepResult.Add(bidModel.BidderID, lsResult);
                }

            }
            List<EvalBidResultVM> lstModel = new List<EvalBidResultVM>();
            foreach (KeyValuePair<string, List<StepResultByGovPurModel>> stepResultModel in stepResult)
            {
                EvalBidResultVM tempModel = new EvalBidResultVM();
                //计算投标人各评审步骤分数总和
                List<StepResultByGovPurModel> sumResult =
                    stepResultModel.Value.Where(a => a.BidderID == stepResultModel.Key).ToList();
                // Sums the bidder's item averages and stores the total as a two-decimal string,
                // e.g. 5.666… + 12.5 = 18.1666… becomes "18.17". The step fields come from the
                // bidder's first row, which is the first technical item.
                if (sumResult.Count > 0)
                {
                    tempModel.BidderID = stepResultModel.Key;
                    tempModel.BidderName = sumResult[0].BidderName;
                    tempModel.BidSectionID = sumResult[0].BidSectionID;
                    tempModel.ID = Guid.NewGuid().ToString();
                    tempModel.Score = sumResult.Sum(s => s.AverageScore).ToString("f2");
                    tempModel.StepID = sumResult[0].StepID;
                    tempModel.StepName = sumResult[0].StepName;
                    tempModel.StepType = 2;
                    tempModel.StepSortNum = sumResult[0].StepSortNum;
                    lstModel.Add(tempModel);
                }
            }
            //按分数排序
            lstModel = ModelToVMHelpers.SortByFiled<EvalBidResultVM>(lstModel, "Score", true);
            //排名
            int ranking = 1;
            // Dense ranking over adjacent entries: the first gets 1, an equal score shares the
            // previous rank, and each different score gets the next number. For example, scores of
            // 90.00, 90.00 and 85.50 give ranks 1, 1 and 2.
            for (int i = 0; i < lstModel.Count; i++)
            {

                if (i > 0)
                {
                    if (lstModel[i].Score != null && lstModel[i - 1].Score != null)
                    {
                        decimal tempScoreCurrent = 0.0m;
                        decimal tempScorePre = 0.0m;
                        // Scores are held as strings, so both are parsed back to decimal before
                        // comparing; a failed parse leaves 0.
                        decimal.TryParse(lstModel[i].Score, out tempScoreCurrent);
                        decimal.TryParse(lstModel[i - 1].Score, out tempScorePre);
                        if (tempScoreCurrent == tempScorePre)
                        {
                            lstModel[i].Ranking = ranking;
                        }
                        else
                        {
                            lstModel[i].Ranking = ++ranking;
                        }
                    }
                }
                else
                {
                    lstModel[i].Ranking = ranking;
                }
            }
            // Pairs the ranked list with the requested StepID for EvalBidBLL, which is created
            // inside this method rather than injected.
            EvalBidDto evalbidDto = new EvalBidDto()
            {
                lsevalbidresultvm = lstModel,
                stepid = dto.StepID
            };
            evalBLL.AddBidResult(evalbidDto);




            #endregion
            #endregion


            // Callers get the per-item averages; the ranked bidder totals go only to AddBidResult.
            return lstCalcResult;
        }

    }
}
