/*
 * Forwards step score operations to an IStepScoreDAL. Single inserts and updates convert
 * StepScoreVM into StepScoreModel first, reads convert back, and BatchInsert hands the view-model
 * list over as it is. The readonly DAL field, set in one of the two constructors, is all the state
 * kept.
 */
using System;
using System.Collections.Generic;

namespace BridaLin.BLL
{
    using IBLL;
    using IDAL;
    using Model;
    using ViewModel;
    using DAL;
    using System;
    public class StepScoreBLL : IStepScoreBLL
    {
        private readonly IStepScoreDAL dal;
        public StepScoreBLL(IStepScoreDAL _dal)
        {
            this.dal = _dal;
        }
        /// <summary>
        /// Without an argument the class binds itself to the concrete StepScoreDAL.
        /// </summary>
        public StepScoreBLL()
        {
            this.dal = new StepScoreDAL();
        }
        public bool Insert(StepScoreVM viewModel)
        {
            StepScoreModel model = viewModel.ToModel<StepScoreVM, StepScoreModel>();
            return this.dal.Insert(model);
        }
        public bool Update(StepScoreVM viewModel)
        {
            StepScoreModel model = viewModel.ToModel<StepScoreVM, StepScoreModel>();
            return this.dal.Update(model);
        }
        public bool Delete(Guid id)
        {
            return this.dal.Delete(id);
        }
        public bool MultiDelete(string[] ids)
        {
            return this.dal.MultiDelete(ids);
        }
        /// <summary>
        /// Returns null instead of converting when the id has no row.
        /// </summary>
        public StepScoreVM GetVM(Guid id)
        {
            StepScoreModel model = this.dal.GetModel(id);
            if (model != null) return model.ToModel<StepScoreModel, StepScoreVM>(); else return null;
        }
        /// <summary>
        /// 获取分页
        /// </summary>
        /// <returns></returns>
        public IEnumerable<StepScoreVM> PageList(StepScoreVM vm,ref int total)
        {
            var lst = this.dal.PageList(vm,ref total);
            List<StepScoreVM> lstR = new List<StepScoreVM>();
            if (lst != null)
            {
                foreach (var item in lst)
                {
                    lstR.Add(item.ToModel<StepScoreModel, StepScoreVM>());
                }
            }
            return lstR;
        }
        /// <summary>
        /// 获取分页
        /// </summary>
        /// <returns></returns>
        public IEnumerable<StepScoreVM> PageList(StepScoreVM vm)
        {
            return this.dal.PageList(vm);
        }

        /// <summary>
        /// 批量插入
        /// </summary>
        /// <param name="lstStepScoreForInsert"></param>
        /// <returns></returns>
        public bool BatchInsert(List<StepScoreVM> lstStepScoreForInsert)
        {
           return  this.dal.BatchInsert(lstStepScoreForInsert);
        }
    }
}
