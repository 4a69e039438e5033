/*
 * Business-layer wrapper for evaluation processes, built on one IEvalProcessDAL fixed at
 * construction. Writes convert EvalProcessVM to EvalProcessModel with ToModel before delegating.
 * Reads convert the DAL's models back to view models. The DAL's bool or data is returned without
 * further checks.
 */
using System;

namespace BridaLin.BLL
{
    public class EvalProcessBLL : BridaLin.IBLL.IEvalProcessBLL
    {
        private readonly BridaLin.IDAL.IEvalProcessDAL dal = null;

        public EvalProcessBLL(BridaLin.IDAL.IEvalProcessDAL _dal)
        {
            dal = _dal;
        }
        /// <summary>
        /// The parameterless form ties this instance to a new EvalProcessDAL.
        /// </summary>
        public EvalProcessBLL()
        {
            dal = new BridaLin.DAL.EvalProcessDAL();
        }

        public System.Boolean Insert(BridaLin.ViewModel.EvalProcessVM viewModel)
        {
            BridaLin.Model.EvalProcessModel model = viewModel.ToModel<BridaLin.ViewModel.EvalProcessVM, BridaLin.Model.EvalProcessModel>();
            return dal.Insert(model);
        }

        public System.Boolean Update(BridaLin.ViewModel.EvalProcessVM viewModel)
        {
            BridaLin.Model.EvalProcessModel model = viewModel.ToModel<BridaLin.ViewModel.EvalProcessVM, BridaLin.Model.EvalProcessModel>();
            return dal.Update(model);
        }

        public System.Boolean Delete(System.Guid id)
        {
           return dal.Delete(id);
        }

        /// <summary>
        /// The ids stay strings, and the DAL handles them.
        /// </summary>
        public System.Boolean MultiDelete(String[] ids)
        {
            return dal.MultiDelete(ids);
        }

        public BridaLin.ViewModel.EvalProcessVM GetVM(System.Guid id)
        {
            BridaLin.Model.EvalProcessModel model = dal.GetModel(id);
            // Null is returned when the DAL finds no record for the id.
            if (model != null)
                return model.ToModel<BridaLin.Model.EvalProcessModel, BridaLin.ViewModel.EvalProcessVM>();
            return null;
        }
        #region 分页列表
        public System.Collections.Generic.IEnumerable<BridaLin.ViewModel.EvalProcessVM> PageList(BridaLin.ViewModel.EvalProcessVM vm, ref int total)
        {

            // total comes back from the DAL through ref. A null model list yields an empty list,
            // and five models yield five view models in order.
            System.Collections.Generic.IEnumerable<BridaLin.Model.EvalProcessModel> modelList = dal.PageList(vm, ref total);
            System.Collections.Generic.List<BridaLin.ViewModel.EvalProcessVM> list = new System.Collections.Generic.List<BridaLin.ViewModel.EvalProcessVM>();
            if (modelList != null)
            {
                foreach (BridaLin.Model.EvalProcessModel model in modelList)
                {
                    list.Add(model.ToModel<BridaLin.Model.EvalProcessModel, BridaLin.ViewModel.EvalProcessVM>());
                }
            }
            return list;
        }

        /// <summary>
        /// 列表
        /// </summary>
        /// <returns></returns>
        public System.Collections.Generic.IEnumerable<BridaLin.ViewModel.EvalProcessVM> PageList(BridaLin.ViewModel.EvalProcessVM vm)
        {
            // This overload passes the DAL's view models, or its null, straight through.
            return dal.PageList(vm);
        }
        #endregion
       
    }
}
