/*
 * Business-layer wrapper for conformity evaluation items over one IEvalConformItemDAL chosen at
 * construction. Writes map view models to EvalConformItemModel with ToModel and then delegate;
 * BatchInsert maps a whole list item by item. Reads map models back to view models.
 * UpdateMaxNumGetListByStepID is the exception: it takes a model and returns view models straight
 * from the DAL.
 */
using System;
using System.Collections.Generic;

namespace BridaLin.BLL
{
    public class EvalConformItemBLL : BridaLin.IBLL.IEvalConformItemBLL
    {
        private readonly BridaLin.IDAL.IEvalConformItemDAL dal = null;

        public EvalConformItemBLL(BridaLin.IDAL.IEvalConformItemDAL _dal)
        {
            dal = _dal;
        }
        /// <summary>
        /// Without an injected DAL, a new EvalConformItemDAL serves every call on this instance.
        /// </summary>
        public EvalConformItemBLL()
        {
            dal = new BridaLin.DAL.EvalConformItemDAL();
        }

        public System.Boolean Insert(BridaLin.ViewModel.EvalConformItemVM viewModel)
        {
            BridaLin.Model.EvalConformItemModel model = viewModel.ToModel<BridaLin.ViewModel.EvalConformItemVM, BridaLin.Model.EvalConformItemModel>();
            return dal.Insert(model);
        }

        /// <summary>
        /// Every item is converted first and the batch then goes to the DAL in one call, so the
        /// single bool covers all the items together.
        /// </summary>
        public System.Boolean BatchInsert(System.Collections.Generic.List<BridaLin.ViewModel.EvalConformItemVM> list)
        {
            List<BridaLin.Model.EvalConformItemModel> lstModels = new List<BridaLin.Model.EvalConformItemModel>();
            // A null list throws here before anything reaches the DAL. An empty list is passed on
            // as an empty model list.
            foreach (BridaLin.ViewModel.EvalConformItemVM viewModel in list)
            {
                BridaLin.Model.EvalConformItemModel model = viewModel.ToModel<BridaLin.ViewModel.EvalConformItemVM, BridaLin.Model.EvalConformItemModel>();
                lstModels.Add(model);
            }
            return dal.BatchInsert(lstModels);
        }

        public System.Boolean Update(BridaLin.ViewModel.EvalConformItemVM viewModel)
        {
            BridaLin.Model.EvalConformItemModel model = viewModel.ToModel<BridaLin.ViewModel.EvalConformItemVM, BridaLin.Model.EvalConformItemModel>();
            return dal.Update(model);
        }

        /// <summary>
        /// The argument is already a model and is forwarded unchanged. The DAL both performs the
        /// update and produces the list, so no conversion happens in this layer.
        /// </summary>
        public System.Collections.Generic.List<BridaLin.ViewModel.EvalConformItemVM> UpdateMaxNumGetListByStepID(BridaLin.Model.EvalConformItemModel mod)
        {
            return dal.UpdateMaxNumGetListByStepID(mod);
        }

        public System.Boolean Delete(System.Guid id)
        {
            return dal.Delete(id);
        }

        public System.Boolean MultiDelete(String[] ids)
        {
            return dal.MultiDelete(ids);
        }

        public BridaLin.ViewModel.EvalConformItemVM GetVM(System.Guid id)
        {
            BridaLin.Model.EvalConformItemModel model = dal.GetModel(id);
            // Null from GetModel means no record, and null is returned.
            if (model != null)
                return model.ToModel<BridaLin.Model.EvalConformItemModel, BridaLin.ViewModel.EvalConformItemVM>();
            return null;
        }
        #region 分页列表
        public System.Collections.Generic.IEnumerable<BridaLin.ViewModel.EvalConformItemVM> PageList(BridaLin.ViewModel.EvalConformItemVM vm, ref int total)
        {

            // The DAL fills total by ref. A null result becomes an empty list, and two models map
            // to two view models in the same order.
            System.Collections.Generic.IEnumerable<BridaLin.Model.EvalConformItemModel> modelList = dal.PageList(vm, ref total);
            System.Collections.Generic.List<BridaLin.ViewModel.EvalConformItemVM> list = new System.Collections.Generic.List<BridaLin.ViewModel.EvalConformItemVM>();
            if (modelList != null)
            {
                foreach (BridaLin.Model.EvalConformItemModel model in modelList)
                {
                    list.Add(model.ToModel<BridaLin.Model.EvalConformItemModel, BridaLin.ViewModel.EvalConformItemVM>());
                }
            }
            return list;
        }

        /// <summary>
        /// 列表
        /// </summary>
        /// <returns></returns>
        public System.Collections.Generic.IEnumerable<BridaLin.ViewModel.EvalConformItemVM> PageList(BridaLin.ViewModel.EvalConformItemVM vm)
        {
            // Returned exactly as the DAL gives it, with no mapping or null handling.
            return dal.PageList(vm);
        }
        #endregion

    }
}
