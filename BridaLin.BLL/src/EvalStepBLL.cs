/*
 * Business layer for evaluation steps that sits between callers and an IEvalStepDAL. Writes
 * convert view objects to models first, reads convert models back, and some lookups return the
 * data-access object's view objects as they are. Besides single-record operations it offers a
 * batch update and a lookup by step id and name.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.ViewModel;

namespace BridaLin.BLL
{
    /// <summary>
    /// 评审步骤业务逻辑实现
    /// </summary>
    public class EvalStepBLL : IEvalStepBLL
    {
        /// <summary>
        /// Injected, or built by the parameterless constructor; never replaced afterwards.
        /// </summary>
        private readonly IEvalStepDAL dal;
        public EvalStepBLL(IEvalStepDAL _dal)
        {
            dal = _dal;
        }
        public EvalStepBLL()
        {
            dal = new DAL.EvalStepDAL();
        }

        public bool Insert(EvalStepVM viewModel)
        {
            EvalStepModel model = ModelToVMHelpers.ToModel<EvalStepVM, EvalStepModel>(viewModel);
            return dal.Insert(model);
        }

        public bool Update(EvalStepVM viewModel)
        {
            EvalStepModel model = ModelToVMHelpers.ToModel<EvalStepVM, EvalStepModel>(viewModel);
            return dal.Update(model);
        }

        /// <summary>
        /// Each view object is mapped in input order and the whole list goes to the data-access
        /// object in one call. An empty input list still reaches it as an empty list, and a null
        /// one throws when the foreach enumerates it.
        /// </summary>
        public bool BatchUpdateEvalStep(List<EvalStepVM> lstViewModel)
        {
            List<EvalStepModel> lstEvalStep = new List<EvalStepModel>();
            foreach (EvalStepVM viewModel in lstViewModel)
            {
                EvalStepModel model = ModelToVMHelpers.ToModel<EvalStepVM, EvalStepModel>(viewModel);
                lstEvalStep.Add(model);
            }
            return dal.BatchUpdateEvalStep(lstEvalStep);
        }

        public bool Delete(Guid id)
        {
            return dal.Delete(id);
        }

        public bool MultiDelete(string[] ids)
        {
            return dal.MultiDelete(ids);
        }
        public EvalStepVM GetVM(Guid id)
        {
            // Null from GetModel means no record and is passed on as null.
            EvalStepModel model = dal.GetModel(id);
            if (model != null)
                return ModelToVMHelpers.ToModel<EvalStepModel, EvalStepVM>(model);
            return null;
        }

        public IEnumerable<EvalStepVM> PageList(EvalStepVM vm, ref int total)
        {
            // total is written by the data-access object; this method only forwards the ref.
            IEnumerable<EvalStepModel> list = dal.PageList(vm, ref total);
            List<EvalStepVM> resList = new List<EvalStepVM>();
            if (list != null)
            {
                foreach (EvalStepModel model in list)
                {
                    resList.Add(ModelToVMHelpers.ToModel<EvalStepModel, EvalStepVM>(model));
                }
            }
            return resList;
        }

        public IEnumerable<EvalStepVM> PageList(EvalStepVM vm)
        {
            return dal.PageList(vm);
        }

        /// <summary>
        /// 获取步骤视图对象 通过步骤id和步骤名称
        /// </summary>
        /// <param name="stepVM">步骤视图对象</param>
        /// <returns></returns>
        public EvalStepVM GetVMByIDAndName(EvalStepVM stepVM)
        {
            // The whole view object is passed through, and the data-access object decides which of
            // its fields are used for matching.
            return dal.GetVMByIDAndName(stepVM);
        }
    }
}
