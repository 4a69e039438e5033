/*
 * Business-layer wrapper for evaluation price methods, sharing one IEvalPriceMethodDAL set at
 * construction. Writes convert EvalPriceMethodVM to EvalPriceMethodModel with ToModel and forward
 * it to the DAL. GetVM differs from a plain read: it writes the fetched model back through Update
 * before converting it.
 */
using System;

namespace BridaLin.BLL
{
    public class EvalPriceMethodBLL : BridaLin.IBLL.IEvalPriceMethodBLL
    {
        private readonly BridaLin.IDAL.IEvalPriceMethodDAL dal = null;

        public EvalPriceMethodBLL(BridaLin.IDAL.IEvalPriceMethodDAL _dal)
        {
            dal = _dal;
        }
        /// <summary>
        /// The parameterless constructor creates a concrete EvalPriceMethodDAL.
        /// </summary>
        public EvalPriceMethodBLL()
        {
            dal = new BridaLin.DAL.EvalPriceMethodDAL();
        }

        public System.Boolean Insert(BridaLin.ViewModel.EvalPriceMethodVM viewModel)
        {
            BridaLin.Model.EvalPriceMethodModel model = viewModel.ToModel<BridaLin.ViewModel.EvalPriceMethodVM, BridaLin.Model.EvalPriceMethodModel>();
            return dal.Insert(model);
        }

        public System.Boolean Update(BridaLin.ViewModel.EvalPriceMethodVM viewModel)
        {
            BridaLin.Model.EvalPriceMethodModel model = viewModel.ToModel<BridaLin.ViewModel.EvalPriceMethodVM, BridaLin.Model.EvalPriceMethodModel>();
            return dal.Update(model);
        }

        public System.Boolean Delete(System.Guid id)
        {
            return dal.Delete(id);
        }

        /// <summary>
        /// The string ids reach the DAL without conversion.
        /// </summary>
        public System.Boolean MultiDelete(String[] ids)
        {
            return dal.MultiDelete(ids);
        }

        /// <summary>
        /// Each read also calls Update with the record just fetched; when no record matched there
        /// is nothing to write back and null comes back.
        /// </summary>
        public BridaLin.ViewModel.EvalPriceMethodVM GetVM(System.Guid id)
        {
            BridaLin.Model.EvalPriceMethodModel model = dal.GetModel(id);

            // The fetched model is passed back unchanged. Its bool result is ignored, so the view
            // model is still returned if this update reports failure.
            if (model != null)
                dal.Update(model);
            // This is the same null test as above: conversion happens only when a model was found.
            if (model != null)
                return model.ToModel<BridaLin.Model.EvalPriceMethodModel, BridaLin.ViewModel.EvalPriceMethodVM>();
            return null;
        }
        #region 分页列表
        public System.Collections.Generic.IEnumerable<BridaLin.ViewModel.EvalPriceMethodVM> PageList(BridaLin.ViewModel.EvalPriceMethodVM vm, ref int total)
        {

            // total is filled by the DAL. A null page becomes an empty list, and two models give
            // two view models in order.
            System.Collections.Generic.IEnumerable<BridaLin.Model.EvalPriceMethodModel> modelList = dal.PageList(vm, ref total);
            System.Collections.Generic.List<BridaLin.ViewModel.EvalPriceMethodVM> list = new System.Collections.Generic.List<BridaLin.ViewModel.EvalPriceMethodVM>();
            if (modelList != null)
            {
                foreach (BridaLin.Model.EvalPriceMethodModel model in modelList)
                {
                    list.Add(model.ToModel<BridaLin.Model.EvalPriceMethodModel, BridaLin.ViewModel.EvalPriceMethodVM>());
                }
            }
            return list;
        }

        /// <summary>
        /// 列表
        /// </summary>
        /// <returns></returns>
        public System.Collections.Generic.IEnumerable<BridaLin.ViewModel.EvalPriceMethodVM> PageList(BridaLin.ViewModel.EvalPriceMethodVM vm)
        {
            // The DAL's output, null included, is returned without mapping.
            return dal.PageList(vm);
        }
        #endregion

    }
}
