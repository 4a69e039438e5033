/*
 * Business-layer wrapper for evaluation method templates over one IEvalMethodTemplateDAL set at
 * construction. Writes map EvalMethodTemplateVM to EvalMethodTemplateModel with ToModel and return
 * the DAL's bool. Reads map each model back to a view model. Delete and MultiDelete forward their
 * keys untouched.
 */
using System;

namespace BridaLin.BLL
{
    public class EvalMethodTemplateBLL : BridaLin.IBLL.IEvalMethodTemplateBLL
    {
        private readonly BridaLin.IDAL.IEvalMethodTemplateDAL dal = null;

        public EvalMethodTemplateBLL(BridaLin.IDAL.IEvalMethodTemplateDAL _dal)
        {
            dal = _dal;
        }
        /// <summary>
        /// With no DAL supplied, a concrete EvalMethodTemplateDAL is created and used for all
        /// calls.
        /// </summary>
        public EvalMethodTemplateBLL()
        {
            dal = new BridaLin.DAL.EvalMethodTemplateDAL();
        }

        public System.Boolean Insert(BridaLin.ViewModel.EvalMethodTemplateVM viewModel)
        {
            BridaLin.Model.EvalMethodTemplateModel model = viewModel.ToModel<BridaLin.ViewModel.EvalMethodTemplateVM, BridaLin.Model.EvalMethodTemplateModel>();
            return dal.Insert(model);
        }

        public System.Boolean Update(BridaLin.ViewModel.EvalMethodTemplateVM viewModel)
        {
            BridaLin.Model.EvalMethodTemplateModel model = viewModel.ToModel<BridaLin.ViewModel.EvalMethodTemplateVM, BridaLin.Model.EvalMethodTemplateModel>();
            return dal.Update(model);
        }

        public System.Boolean Delete(System.Guid id)
        {
            return dal.Delete(id);
        }

        /// <summary>
        /// The ids are handed on as strings, so their format is the DAL's concern.
        /// </summary>
        public System.Boolean MultiDelete(String[] ids)
        {
            return dal.MultiDelete(ids);
        }

        public BridaLin.ViewModel.EvalMethodTemplateVM GetVM(System.Guid id)
        {
            BridaLin.Model.EvalMethodTemplateModel model = dal.GetModel(id);
            // A null model, meaning nothing was found for the id, yields null instead of a
            // conversion.
            if (model != null)
                return model.ToModel<BridaLin.Model.EvalMethodTemplateModel, BridaLin.ViewModel.EvalMethodTemplateVM>();
            return null;
        }
        #region 分页列表
        public System.Collections.Generic.IEnumerable<BridaLin.ViewModel.EvalMethodTemplateVM> PageList(BridaLin.ViewModel.EvalMethodTemplateVM vm, ref int total)
        {

            // The DAL reports the total through ref. Only the returned page is converted. A null
            // page gives an empty list, and four models give four view models in order.
            System.Collections.Generic.IEnumerable<BridaLin.Model.EvalMethodTemplateModel> modelList = dal.PageList(vm, ref total);
            System.Collections.Generic.List<BridaLin.ViewModel.EvalMethodTemplateVM> list = new System.Collections.Generic.List<BridaLin.ViewModel.EvalMethodTemplateVM>();
            if (modelList != null)
            {
                foreach (BridaLin.Model.EvalMethodTemplateModel model in modelList)
                {
                    list.Add(model.ToModel<BridaLin.Model.EvalMethodTemplateModel, BridaLin.ViewModel.EvalMethodTemplateVM>());
                }
            }
            return list;
        }

        /// <summary>
        /// 列表
        /// </summary>
        /// <returns></returns>
        public System.Collections.Generic.IEnumerable<BridaLin.ViewModel.EvalMethodTemplateVM> PageList(BridaLin.ViewModel.EvalMethodTemplateVM vm)
        {
            // This overload returns the DAL's view models directly, so a null from the DAL is not
            // replaced by an empty list.
            return dal.PageList(vm);
        }
        #endregion

    }
}
