/*
 * Business-layer wrapper for method responses that hands each call to an IMethodResponseDAL,
 * injected or created as MethodResponseDAL by default. Insert and Update map the view model to a
 * MethodResponseModel with ToModel, and GetVM maps a found model back. Delete and MultiDelete
 * forward ids unchanged.
 */
using System;
using System.Collections.Generic;
using BridaLin.IDAL;
using BridaLin.ViewModel;
using BridaLin.DAL;
using BridaLin.Model;

namespace BridaLin.BLL
{

    public class MethodResponseBLL : BridaLin.IBLL.IMethodResponseBLL
    {
        private readonly IMethodResponseDAL dal;
        public MethodResponseBLL(IMethodResponseDAL _dal)
        {
            this.dal = _dal;
        }
        public MethodResponseBLL()
        {
            this.dal = new MethodResponseDAL();
        }
        public bool Insert(MethodResponseVM viewModel)
        {
            BridaLin.Model.MethodResponseModel model = viewModel.ToModel<BridaLin.ViewModel.MethodResponseVM, BridaLin.Model.MethodResponseModel>();
            return dal.Insert(model);
        }

        public bool Update(MethodResponseVM viewModel)
        {
            BridaLin.Model.MethodResponseModel model = viewModel.ToModel<BridaLin.ViewModel.MethodResponseVM, BridaLin.Model.MethodResponseModel>();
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
        public MethodResponseVM GetVM(Guid id)
        {
            BridaLin.Model.MethodResponseModel model = dal.GetModel(id);
            // If the DAL returns null for an unknown id, this returns null.
            if (model != null)
                return model.ToModel<BridaLin.Model.MethodResponseModel, BridaLin.ViewModel.MethodResponseVM>();
            return null;
        }
        /// <summary>
        /// Unlike GetVM, this does no model conversion: the DAL receives the view model as the
        /// filter and its sequence is returned as is, including a null if the DAL returns one.
        /// </summary>
        public IEnumerable<MethodResponseVM> PageList(MethodResponseVM vm)
        {
            return dal.PageList(vm);
        }
    }
}
