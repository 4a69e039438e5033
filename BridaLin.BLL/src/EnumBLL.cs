/*
 * Business-layer wrapper for enum records, built on one IEnumDAL chosen at construction. Each
 * write turns an EnumVM into an EnumModel with ToModel, hands it to the DAL and returns the DAL's
 * bool unchanged. Reads take models from the DAL and map each one back to a view model. No call
 * order is required between the methods.
 */
using System;

namespace BridaLin.BLL
{
    public class EnumBLL : BridaLin.IBLL.IEnumBLL
    {
        private readonly BridaLin.IDAL.IEnumDAL dal = null;

        public EnumBLL(BridaLin.IDAL.IEnumDAL _dal)
        {
            dal = _dal;
        }
        /// <summary>
        /// With nothing injected, a concrete EnumDAL is created, so every call on this instance
        /// goes to that implementation.
        /// </summary>
        public EnumBLL()
        {
            dal = new BridaLin.DAL.EnumDAL();
        }

        public System.Boolean Insert(BridaLin.ViewModel.EnumVM viewModel)
        {
            BridaLin.Model.EnumModel model = viewModel.ToModel<BridaLin.ViewModel.EnumVM, BridaLin.Model.EnumModel>();
            return dal.Insert(model);
        }

        public System.Boolean Update(BridaLin.ViewModel.EnumVM viewModel)
        {
            BridaLin.Model.EnumModel model = viewModel.ToModel<BridaLin.ViewModel.EnumVM, BridaLin.Model.EnumModel>();
            return dal.Update(model);
        }

        public System.Boolean Delete(System.Guid id)
        {
            return dal.Delete(id);
        }

        /// <summary>
        /// The ids stay strings here; any parsing or checking is left to the DAL.
        /// </summary>
        public System.Boolean MultiDelete(String[] ids)
        {
            return dal.MultiDelete(ids);
        }

        /// <summary>
        /// When GetModel finds no record it gives null, and null is returned instead of being
        /// converted.
        /// </summary>
        public BridaLin.ViewModel.EnumVM GetVM(System.Guid id)
        {
            BridaLin.Model.EnumModel model = dal.GetModel(id);
            if (model != null)
                return model.ToModel<BridaLin.Model.EnumModel, BridaLin.ViewModel.EnumVM>();
            return null;
        }
        #region 分页列表
        /// <summary>
        /// The DAL writes the total through the ref argument. A null model list still yields an
        /// empty list, never null. Three models give three view models in the same order.
        /// </summary>
        public System.Collections.Generic.IEnumerable<BridaLin.ViewModel.EnumVM> PageList(BridaLin.ViewModel.EnumVM vm, ref int total)
        {

            System.Collections.Generic.IEnumerable<BridaLin.Model.EnumModel> modelList = dal.PageList(vm, ref total);
            System.Collections.Generic.List<BridaLin.ViewModel.EnumVM> list = new System.Collections.Generic.List<BridaLin.ViewModel.EnumVM>();
            if (modelList != null)
            {
                foreach (BridaLin.Model.EnumModel model in modelList)
                {
                    list.Add(model.ToModel<BridaLin.Model.EnumModel, BridaLin.ViewModel.EnumVM>());
                }
            }
            return list;
        }

        /// <summary>
        /// 列表
        /// </summary>
        /// <returns></returns>
        public System.Collections.Generic.IEnumerable<BridaLin.ViewModel.EnumVM> PageList(BridaLin.ViewModel.EnumVM vm)
        {
            // The DAL already yields view models here, so nothing is mapped, and a null from it
            // reaches the caller unchanged, unlike the overload above.
            return dal.PageList(vm);
        }
        #endregion

    }
}
