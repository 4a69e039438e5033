/*
 * Business layer for technical evaluation results. Plain CRUD and paging convert between
 * TechnologyResultVM and TechnologyResultModel around an ITechnologyResultDAL. SyncTechBidNumScore
 * copies result rows from a source step into a destination step. It reads results through
 * TechnologyBLL, experts through UserManageBLL and passing bidders through RecordBLL. It then
 * re-targets the matched rows and saves them in one DAL call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BridaLin.IBLL;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.DAL;
using BridaLin.ViewModel;
namespace BridaLin.BLL
{
   public class TechnologyResultBLL : ITechnologyResultBLL
   {
        /// <summary>
        /// The single data-access dependency, fixed at construction.
        /// </summary>
        private readonly ITechnologyResultDAL dal;

        /// <summary>
        /// Lets callers inject their own ITechnologyResultDAL.
        /// </summary>
        public TechnologyResultBLL(ITechnologyResultDAL _dal)
        {
            this.dal = _dal;
        }

        public TechnologyResultBLL()
        {
            this.dal = new TechnologyResultDAL();
        }

        public bool Insert(TechnologyResultVM viewModel)
        {
            var model = ModelToVMHelpers.ToModel<TechnologyResultVM, TechnologyResultModel>(viewModel);
            return dal.Insert(model);
        }

        public bool Update(TechnologyResultVM viewModel)
        {
            var model = ModelToVMHelpers.ToModel<TechnologyResultVM, TechnologyResultModel>(viewModel);
            return dal.Update(model);
        }


        public bool Delete(Guid id)
        {
            return dal.Delete(id);
        }

        public bool MultiDelete(string[] ids)
        {
            return dal.MultiDelete(ids);
        }

        public TechnologyResultVM GetVM(Guid id)
        {
            var model = dal.GetModel(id);
            // A record the DAL cannot find yields null.
            if (model == null) return null;
            else
                return ModelToVMHelpers.ToModel<TechnologyResultModel, TechnologyResultVM>(model);
        }



        /// <summary>
        /// The DAL fills total by reference; a null list becomes an empty one.
        /// </summary>
        public IEnumerable<TechnologyResultVM> PageList(TechnologyResultVM vm, ref int total)
        {
            var result = new List<TechnologyResultVM>();
            var listResult = dal.PageList(vm, ref total);
            if (listResult != null)
            {
                foreach (var m in listResult)
                {
                    result.Add(ModelToVMHelpers.ToModel<TechnologyResultModel,TechnologyResultVM>(m));
                }
            }
            return result;
        }

        public IEnumerable<TechnologyResultVM> PageList(TechnologyResultVM vm)
        {
            return dal.PageList(vm);
        }

        /// <summary>
        /// 同步技术标评审得分到指定环节
        /// </summary>
        public bool SyncTechBidNumScore(SyncTechBidNumScoreVM vm)
        {
            // These helpers come from their parameterless constructors, so they use their own
            // default data layers rather than this class's dal.
            IUserManageBLL userBLL = new UserManageBLL();
            IRecordBLL recordBLL = new RecordBLL();
            ITechnologyBLL technologyBLL = new TechnologyBLL();
            //查询当前评标阶段下的评审结果
            var data = technologyBLL.GetList(vm.SrcStepID);
            //查询目标标段下的评标专家
            var experts = userBLL.GetListBySectionID(vm.DestBidSectionID);
            //获取指定标段下完成了评标的所有投标人
            var bidders = recordBLL.GetPassBidderBySectionId(vm.DestBidSectionID);
            //待同步结果
            var result = new List<TechnologyResultVM>();
            // Loops over every combination of expert, bidder and item binding. For example, 3
            // experts, 4 bidders and 2 bindings, each matching one source row, give 24 rows to
            // save.
            foreach (var exp in experts)
            {
                foreach (var br in bidders)
                {
                    foreach (var score in vm.lstBindEvalItemScore)
                    {
                        // A row is picked only when bidder, source item and expert all match this
                        // combination. Rows come from the source step's results, not the
                        // destination's.
                        var temp = data.Where(item => item.Bidder == br.BidderID && item.ItemID == score.SrcItemID && item.Experter == exp.ID)
                            .Select(item => item.ToModel<TechnologyResultVM, TechnologyResultVM>())
                            .ToList();
                        // These rows are copies, so data keeps the source values; a new ID stops
                        // the copy from clashing with the source
                        // row.
                        temp.ForEach(r =>
                        {
                            // Each row is moved onto the destination item and destination step,
                            // which the binding and vm supply.
                            r.ItemID = score.DestItemID;
                            r.ID = System.Guid.NewGuid().ToString();
                            // Marks the row as generated by this sync rather than entered by an
                            // expert.
                            r.Creator = "SysAutoGenerate";
                            r.StepID = vm.DestStepID;
                        });
                        result.AddRange(temp);
                    }
                }
            }
            //将结果批量存储到数据库中
            var flag = this.dal.SyncTechnologyScore(result);

            // Passes on the DAL's success flag; nothing is saved piecemeal before this single
            // call.
            return flag;
        }
    }
}
