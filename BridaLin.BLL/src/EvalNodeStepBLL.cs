/*
 * Business-layer wrapper for evaluation node steps, built on one IEvalNodeStepDAL chosen at
 * construction. Writes convert EvalNodeStepVM to EvalNodeStepModel with ToModel before delegating.
 * Reads convert the DAL's models back to view models. Every result, bool or data, is the DAL's
 * own.
 */
using System;

namespace BridaLin.BLL
{
    public class EvalNodeStepBLL : BridaLin.IBLL.IEvalNodeStepBLL
    {
        private readonly BridaLin.IDAL.IEvalNodeStepDAL dal = null;

        public EvalNodeStepBLL(BridaLin.IDAL.IEvalNodeStepDAL _dal)
        {
            dal = _dal;
        }
        /// <summary>
        /// The parameterless form binds this instance to a new EvalNodeStepDAL.
        /// </summary>
        public EvalNodeStepBLL()
        {
            dal = new BridaLin.DAL.EvalNodeStepDAL();
        }

        public System.Boolean Insert(BridaLin.ViewModel.EvalNodeStepVM viewModel)
        {
            BridaLin.Model.EvalNodeStepModel model = viewModel.ToModel<BridaLin.ViewModel.EvalNodeStepVM, BridaLin.Model.EvalNodeStepModel>();
            return dal.Insert(model);
        }

        public System.Boolean Update(BridaLin.ViewModel.EvalNodeStepVM viewModel)
        {
            BridaLin.Model.EvalNodeStepModel model = viewModel.ToModel<BridaLin.ViewModel.EvalNodeStepVM, BridaLin.Model.EvalNodeStepModel>();
            return dal.Update(model);
        }

        public System.Boolean Delete(System.Guid id)
        {
            return dal.Delete(id);
        }

        /// <summary>
        /// The string ids pass through unparsed.
        /// </summary>
        public System.Boolean MultiDelete(String[] ids)
        {
            return dal.MultiDelete(ids);
        }

        public BridaLin.ViewModel.EvalNodeStepVM GetVM(System.Guid id)
        {
            BridaLin.Model.EvalNodeStepModel model = dal.GetModel(id);
            // Conversion only runs for a found record; otherwise null is returned.
            if (model != null)
                return model.ToModel<BridaLin.Model.EvalNodeStepModel, BridaLin.ViewModel.EvalNodeStepVM>();
            return null;
        }
        #region 分页列表
        public System.Collections.Generic.IEnumerable<BridaLin.ViewModel.EvalNodeStepVM> PageList(BridaLin.ViewModel.EvalNodeStepVM vm, ref int total)
        {

            // total is written by the DAL through ref. A null model list still produces an empty
            // list, and one model gives one view model.
            System.Collections.Generic.IEnumerable<BridaLin.Model.EvalNodeStepModel> modelList = dal.PageList(vm, ref total);
            System.Collections.Generic.List<BridaLin.ViewModel.EvalNodeStepVM> list = new System.Collections.Generic.List<BridaLin.ViewModel.EvalNodeStepVM>();
            if (modelList != null)
            {
                foreach (BridaLin.Model.EvalNodeStepModel model in modelList)
                {
                    list.Add(model.ToModel<BridaLin.Model.EvalNodeStepModel, BridaLin.ViewModel.EvalNodeStepVM>());
                }
            }
            return list;
        }

        /// <summary>
        /// 列表
        /// </summary>
        /// <returns></returns>
        public System.Collections.Generic.IEnumerable<BridaLin.ViewModel.EvalNodeStepVM> PageList(BridaLin.ViewModel.EvalNodeStepVM vm)
        {
            // The DAL's view models, or its null, come back unchanged.
            return dal.PageList(vm);
        }
        #endregion

    }
}
