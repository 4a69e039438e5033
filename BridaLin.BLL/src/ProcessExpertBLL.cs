/*
 * Business-layer wrapper for process experts that hands each call to an IProcessExpertDAL,
 * injected or created as ProcessExpertDAL by default. Insert and Update map the view model to a
 * ProcessExpertModel with ToModel. GetVM and the counted PageList map stored models back into view
 * models, while the uncounted PageList returns the DAL's sequence without conversion.
 */
using System;
using System.Collections.Generic;
using BridaLin.IDAL;
using BridaLin.ViewModel;
using BridaLin.DAL;
using BridaLin.Model;

namespace BridaLin.BLL
{

    public class ProcessExpertBLL : BridaLin.IBLL.IProcessExpertBLL
    {
        private readonly IProcessExpertDAL dal;
        /// <summary>
        /// The injected DAL is kept without a null check, so a null argument fails only when a
        /// method is first called.
        /// </summary>
        public ProcessExpertBLL(IProcessExpertDAL _dal)
        {
            this.dal = _dal;
        }
        public ProcessExpertBLL()
        {
            this.dal = new ProcessExpertDAL();
        }
        public bool Insert(ProcessExpertVM viewModel)
        {
            BridaLin.Model.ProcessExpertModel model = viewModel.ToModel<BridaLin.ViewModel.ProcessExpertVM, BridaLin.Model.ProcessExpertModel>();
            return dal.Insert(model);
        }

        public bool Update(ProcessExpertVM viewModel)
        {
            BridaLin.Model.ProcessExpertModel model = viewModel.ToModel<BridaLin.ViewModel.ProcessExpertVM, BridaLin.Model.ProcessExpertModel>();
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
        public ProcessExpertVM GetVM(Guid id)
        {
            BridaLin.Model.ProcessExpertModel model = dal.GetModel(id);
            // A null model from the DAL, meaning no row for the id, makes this return null.
            if (model != null)
                return model.ToModel<BridaLin.Model.ProcessExpertModel, BridaLin.ViewModel.ProcessExpertVM>();
            return null;
        }
        public IEnumerable<ProcessExpertVM> PageList(ProcessExpertVM vm, ref int total)
        {
            // The DAL sets total through ref. A null list becomes an empty list, and each model is
            // converted in the DAL's order.
            var lst = dal.PageList(vm, ref total);
            List<BridaLin.ViewModel.ProcessExpertVM> localList = new List<BridaLin.ViewModel.ProcessExpertVM>();
            if (lst != null)
            {
                foreach (BridaLin.Model.ProcessExpertModel model in lst)
                {
                    localList.Add(model.ToModel<BridaLin.Model.ProcessExpertModel, BridaLin.ViewModel.ProcessExpertVM>());
                }
            }
            return localList;
        }
        /// <summary>
        /// The view model goes to the DAL as the filter, and the DAL's result is returned
        /// unchanged.
        /// </summary>
        public IEnumerable<ProcessExpertVM> PageList(ProcessExpertVM vm)
        {
            return dal.PageList(vm);
        }
    }
}
