/*
 * Business-layer wrapper for open list results that hands each call to an IOpenListResultDAL,
 * injected or created as OpenListResultDAL by default. Insert and Update map the view model to an
 * OpenListResultModel with ToModel. GetVM and the counted PageList map models back. The uncounted
 * PageList and UpdateOpenListResultList pass view models directly to the DAL.
 */
using System;
using System.Collections.Generic;
using BridaLin.IDAL;
using BridaLin.ViewModel;
using BridaLin.DAL;
using BridaLin.Model;

namespace BridaLin.BLL
{

    public class OpenListResultBLL : BridaLin.IBLL.IOpenListResultBLL
    {
        private readonly IOpenListResultDAL dal;
        public OpenListResultBLL(IOpenListResultDAL _dal)
        {
            this.dal = _dal;
        }
        public OpenListResultBLL()
        {
            this.dal = new OpenListResultDAL();
        }
        public bool Insert(OpenListResultVM viewModel)
        {
            BridaLin.Model.OpenListResultModel model = viewModel.ToModel<BridaLin.ViewModel.OpenListResultVM, BridaLin.Model.OpenListResultModel>();
            return dal.Insert(model);
        }

        public bool Update(OpenListResultVM viewModel)
        {
            BridaLin.Model.OpenListResultModel model = viewModel.ToModel<BridaLin.ViewModel.OpenListResultVM, BridaLin.Model.OpenListResultModel>();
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
        public OpenListResultVM GetVM(Guid id)
        {
            BridaLin.Model.OpenListResultModel model = dal.GetModel(id);
            // Gives null when the DAL has no row for the id.
            if (model != null)
                return model.ToModel<BridaLin.Model.OpenListResultModel, BridaLin.ViewModel.OpenListResultVM>();
            return null;
        }
        public IEnumerable<OpenListResultVM> PageList(OpenListResultVM vm, ref int total)
        {
            // The DAL sets total. A null list from the DAL is replaced by an empty list, and each
            // model is converted in order.
            var lst = dal.PageList(vm, ref total);
            List<BridaLin.ViewModel.OpenListResultVM> localList = new List<BridaLin.ViewModel.OpenListResultVM>();
            if (lst != null)
            {
                foreach (BridaLin.Model.OpenListResultModel model in lst)
                {
                    localList.Add(model.ToModel<BridaLin.Model.OpenListResultModel, BridaLin.ViewModel.OpenListResultVM>());
                }
            }
            return localList;
        }
        /// <summary>
        /// No conversion is done: the DAL gets the view model as the filter, and its sequence is
        /// returned unchanged.
        /// </summary>
        public IEnumerable<OpenListResultVM> PageList(OpenListResultVM vm)
        {
            return dal.PageList(vm);
        }

        /// <summary>
        /// Unlike Update, this sends the view models themselves to the DAL without ToModel, and it
        /// returns the DAL's single result for the whole list.
        /// </summary>
        public bool UpdateOpenListResultList(List<OpenListResultVM> openList)
        {
            return dal.UpdateOpenListResultList(openList);
        }
    }
}
