/*
 * Business-layer wrapper for open lists that hands each call to an IOpenListDAL, injected or
 * created as OpenListDAL by default. Insert and Update map the view model to an OpenListModel with
 * ToModel. GetVM and the counted PageList map stored models back into view models, while the
 * uncounted PageList returns the DAL's sequence unchanged.
 */
using System;
using System.Collections.Generic;
using BridaLin.IDAL;
using BridaLin.ViewModel;
using BridaLin.DAL;
using BridaLin.Model;

namespace BridaLin.BLL
{

    public class OpenListBLL : BridaLin.IBLL.IOpenListBLL
    {
        private readonly IOpenListDAL dal;
        public OpenListBLL(IOpenListDAL _dal)
        {
            this.dal = _dal;
        }
        public OpenListBLL()
        {
            this.dal = new OpenListDAL();
        }
        public bool Insert(OpenListVM viewModel)
        {
            BridaLin.Model.OpenListModel model = viewModel.ToModel<BridaLin.ViewModel.OpenListVM, BridaLin.Model.OpenListModel>();
            return dal.Insert(model);
        }

        public bool Update(OpenListVM viewModel)
        {
            BridaLin.Model.OpenListModel model = viewModel.ToModel<BridaLin.ViewModel.OpenListVM, BridaLin.Model.OpenListModel>();
            return dal.Update(model);
        }

        public bool Delete(Guid id)
        {
            return dal.Delete(id);
        }
        public bool MultiDelete(string[] ids)
        {
            return dal.MultiDelete(ids);
        }
        public OpenListVM GetVM(Guid id)
        {
            BridaLin.Model.OpenListModel model = dal.GetModel(id);
            // An id with no row gives null, so callers must check before using the result.
            if (model != null)
                return model.ToModel<BridaLin.Model.OpenListModel, BridaLin.ViewModel.OpenListVM>();
            return null;
        }
        public IEnumerable<OpenListVM> PageList(OpenListVM vm, ref int total)
        {
            // The DAL sets total through ref. If it returns null, the caller still gets an empty
            // list. Otherwise each model is converted one to one, in order.
            var lst = dal.PageList(vm, ref total);
            List<BridaLin.ViewModel.OpenListVM> localList = new List<BridaLin.ViewModel.OpenListVM>();
            if (lst != null)
            {
                foreach (BridaLin.Model.OpenListModel model in lst)
                {
                    localList.Add(model.ToModel<BridaLin.Model.OpenListModel, BridaLin.ViewModel.OpenListVM>());
                }
            }
            return localList;
        }
        /// <summary>
        /// The view model is handed to the DAL as the filter, and its result is returned without
        /// conversion.
        /// </summary>
        public IEnumerable<OpenListVM> PageList(OpenListVM vm)
        {
            return dal.PageList(vm);
        }
    }
}
