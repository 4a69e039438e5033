/*
 * Business-layer wrapper for no-eval steps that hands each call to an INoevalStepDAL, injected or
 * created as NoevalStepDAL by default. Insert and Update map the view model to a NoevalStepModel
 * with ToModel. GetVM and the counted PageList map stored models back into view models, while the
 * uncounted PageList returns the DAL's sequence directly.
 */
using System;
using System.Collections.Generic;
using BridaLin.IDAL;
using BridaLin.ViewModel;
using BridaLin.DAL;
using BridaLin.Model;

namespace BridaLin.BLL
{

    public class NoevalStepBLL : BridaLin.IBLL.INoevalStepBLL
    {
        private readonly INoevalStepDAL dal;
        public NoevalStepBLL(INoevalStepDAL _dal)
        {
            this.dal = _dal;
        }
        public NoevalStepBLL()
        {
            this.dal = new NoevalStepDAL();
        }
        public bool Insert(NoevalStepVM viewModel)
        {
            BridaLin.Model.NoevalStepModel model = viewModel.ToModel<BridaLin.ViewModel.NoevalStepVM, BridaLin.Model.NoevalStepModel>();
            return dal.Insert(model);
        }

        public bool Update(NoevalStepVM viewModel)
        {
            BridaLin.Model.NoevalStepModel model = viewModel.ToModel<BridaLin.ViewModel.NoevalStepVM, BridaLin.Model.NoevalStepModel>();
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
        public NoevalStepVM GetVM(Guid id)
        {
            BridaLin.Model.NoevalStepModel model = dal.GetModel(id);
            // Returns null, not an empty view model, when the DAL finds no row for the id.
            if (model != null)
                return model.ToModel<BridaLin.Model.NoevalStepModel, BridaLin.ViewModel.NoevalStepVM>();
            return null;
        }
        public IEnumerable<NoevalStepVM> PageList(NoevalStepVM vm, ref int total)
        {
            // The DAL sets total through the ref parameter. A null list from the DAL becomes an
            // empty list, so callers can enumerate without a null check.
            var lst = dal.PageList(vm, ref total);
            List<BridaLin.ViewModel.NoevalStepVM> localList = new List<BridaLin.ViewModel.NoevalStepVM>();
            if (lst != null)
            {
                foreach (BridaLin.Model.NoevalStepModel model in lst)
                {
                    localList.Add(model.ToModel<BridaLin.Model.NoevalStepModel, BridaLin.ViewModel.NoevalStepVM>());
                }
            }
            return localList;
        }
        /// <summary>
        /// No conversion happens here, so any null or lazily built sequence from the DAL reaches
        /// the caller unchanged.
        /// </summary>
        public IEnumerable<NoevalStepVM> PageList(NoevalStepVM vm)
        {
            return dal.PageList(vm);
        }
    }
}
