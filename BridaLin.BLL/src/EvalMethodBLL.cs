/*
 * Business-layer wrapper for evaluation methods, sharing one IEvalMethodDAL fixed at construction.
 * Most calls convert between EvalMethodVM and EvalMethodModel with ToModel and forward to the DAL.
 * Update also carries the view model's EvalStepList, which a separate DAL call writes before the
 * method record.
 */
using System;

namespace BridaLin.BLL
{
    public class EvalMethodBLL : BridaLin.IBLL.IEvalMethodBLL
    {
        private readonly BridaLin.IDAL.IEvalMethodDAL dal = null;

        public EvalMethodBLL(BridaLin.IDAL.IEvalMethodDAL _dal)
        {
            dal = _dal;
        }
        /// <summary>
        /// The parameterless constructor binds this instance to a new EvalMethodDAL.
        /// </summary>
        public EvalMethodBLL()
        {
            dal = new BridaLin.DAL.EvalMethodDAL();
        }

        /// <summary>
        /// Only the converted method model is inserted. EvalStepList is not passed on here, unlike
        /// in Update.
        /// </summary>
        public System.Boolean Insert(BridaLin.ViewModel.EvalMethodVM viewModel)
        {
            BridaLin.Model.EvalMethodModel model = viewModel.ToModel<BridaLin.ViewModel.EvalMethodVM, BridaLin.Model.EvalMethodModel>();
            return dal.Insert(model);
        }

        /// <summary>
        /// The steps are written before the method itself; if the step update fails, false is returned
        /// and the method is not saved. A null or empty step list leaves the stored steps untouched.
        /// </summary>
        public System.Boolean Update(BridaLin.ViewModel.EvalMethodVM viewModel)
        {
            BridaLin.Model.EvalMethodModel model = viewModel.ToModel<BridaLin.ViewModel.EvalMethodVM, BridaLin.Model.EvalMethodModel>();
            if (viewModel.EvalStepList != null && viewModel.EvalStepList.Count > 0)
            {
                // The step list comes from the view model itself, not from the converted model.
                if (!dal.UpdateEvalStepList(viewModel.EvalStepList))
                    return false;
            }
            // Once the steps are written, or skipped, the return value is this call's result
            // alone.
            return dal.Update(model);
        }

        public System.Boolean Delete(System.Guid id)
        {
            return dal.Delete(id);
        }

        public System.Boolean MultiDelete(String[] ids)
        {
            return dal.MultiDelete(ids);
        }

        public BridaLin.ViewModel.EvalMethodVM GetVM(System.Guid id)
        {
            // When no record is found, null is returned.
            BridaLin.Model.EvalMethodModel model = dal.GetModel(id);
            if (model != null)
                return model.ToModel<BridaLin.Model.EvalMethodModel, BridaLin.ViewModel.EvalMethodVM>();
            return null;
        }
        #region 分页列表
        public System.Collections.Generic.IEnumerable<BridaLin.ViewModel.EvalMethodVM> PageList(BridaLin.ViewModel.EvalMethodVM vm, ref int total)
        {

            // total comes back from the DAL by ref, and a null list becomes an empty one.
            System.Collections.Generic.IEnumerable<BridaLin.Model.EvalMethodModel> modelList = dal.PageList(vm, ref total);
            System.Collections.Generic.List<BridaLin.ViewModel.EvalMethodVM> list = new System.Collections.Generic.List<BridaLin.ViewModel.EvalMethodVM>();
            if (modelList != null)
            {
                foreach (BridaLin.Model.EvalMethodModel model in modelList)
                {
                    list.Add(model.ToModel<BridaLin.Model.EvalMethodModel, BridaLin.ViewModel.EvalMethodVM>());
                }
            }
            return list;
        }

        /// <summary>
        /// 列表
        /// </summary>
        /// <returns></returns>
        public System.Collections.Generic.IEnumerable<BridaLin.ViewModel.EvalMethodVM> PageList(BridaLin.ViewModel.EvalMethodVM vm)
        {
            // No mapping happens here: the DAL's result, null included, goes straight to the
            // caller.
            return dal.PageList(vm);
        }
        #endregion

    }
}
