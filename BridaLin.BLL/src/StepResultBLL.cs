/*
 * Routes step result CRUD and paging to an IStepResultDAL, converting StepResultVM to
 * StepResultModel for single writes and models back to view models for reads. Batch inserts pass
 * the view models to the DAL unconverted. The DAL is the only state and is fixed at construction.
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
    public class StepResultBLL : IStepResultBLL
    {
        private readonly IStepResultDAL dal;
        /// <summary>
        /// Any IStepResultDAL may be supplied; the parameterless constructor uses StepResultDAL.
        /// </summary>
        public StepResultBLL(IStepResultDAL _dal)
        {
            this.dal = _dal;
        }
        public StepResultBLL()
        {
            this.dal = new StepResultDAL();
        }
        public bool Insert(StepResultVM viewModel)
        {
            StepResultModel model = viewModel.ToModel<StepResultVM, StepResultModel>();
            return this.dal.Insert(model);
        }
        public bool Update(StepResultVM viewModel)
        {
            StepResultModel model = viewModel.ToModel<StepResultVM, StepResultModel>();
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
        /// Null means no step result has that id.
        /// </summary>
        public StepResultVM GetVM(Guid id)
        {
            StepResultModel model = this.dal.GetModel(id);
            if (model != null) return model.ToModel<StepResultModel, StepResultVM>(); else return null;
        }
        /// <summary>
        /// 获取分页
        /// </summary>
        /// <returns></returns>
        public IEnumerable<StepResultVM> PageList(StepResultVM vm,ref int total)
        {
            var lst = this.dal.PageList(vm,ref total);
            List<StepResultVM> lstR = new List<StepResultVM>();
            if (lst != null)
            {
                foreach (var item in lst)
                {
                    lstR.Add(item.ToModel<StepResultModel, StepResultVM>());
                }
            }
            return lstR;
        }
        /// <summary>
        /// 获取分页
        /// </summary>
        /// <returns></returns>
        public IEnumerable<StepResultVM> PageList(StepResultVM vm)
        {
            return this.dal.PageList(vm);
        }
        /// <summary>
        /// 批量插入步骤详情
        /// </summary>
        /// <param name="lstStepResult"></param>
        /// <returns></returns>
        public bool MutiInsert(List<StepResultVM> lstStepResult)
        {
            return this.dal.MutiInsert(lstStepResult);
        }
    }
}
