/*
 * Business-layer wrapper for open list templates that hands each call to an IOpenListTemplateDAL,
 * injected or created as OpenListTemplateDAL by default. Insert and Update map the view model to
 * an OpenListTemplateModel with ToModel, and GetVM and the counted PageList map models back. The
 * uncounted PageList and MultiInsert give view models straight to the DAL.
 */
using System;
using System.Collections.Generic;
using BridaLin.IDAL;
using BridaLin.ViewModel;
using BridaLin.DAL;
using BridaLin.Model;

namespace BridaLin.BLL
{

    public class OpenListTemplateBLL : BridaLin.IBLL.IOpenListTemplateBLL
    {
        private readonly IOpenListTemplateDAL dal;
        public OpenListTemplateBLL(IOpenListTemplateDAL _dal)
        {
            this.dal = _dal;
        }
        public OpenListTemplateBLL()
        {
            this.dal = new OpenListTemplateDAL();
        }
        public bool Insert(OpenListTemplateVM viewModel)
        {
            BridaLin.Model.OpenListTemplateModel model = viewModel.ToModel<BridaLin.ViewModel.OpenListTemplateVM, BridaLin.Model.OpenListTemplateModel>();
            return dal.Insert(model);
        }

        public bool Update(OpenListTemplateVM viewModel)
        {
            BridaLin.Model.OpenListTemplateModel model = viewModel.ToModel<BridaLin.ViewModel.OpenListTemplateVM, BridaLin.Model.OpenListTemplateModel>();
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
        public OpenListTemplateVM GetVM(Guid id)
        {
            BridaLin.Model.OpenListTemplateModel model = dal.GetModel(id);
            // When the DAL returns null for the id, this returns null rather than an empty view
            // model.
            if (model != null)
                return model.ToModel<BridaLin.Model.OpenListTemplateModel, BridaLin.ViewModel.OpenListTemplateVM>();
            return null;
        }
        public IEnumerable<OpenListTemplateVM> PageList(OpenListTemplateVM vm, ref int total)
        {
            // The DAL fills total through ref. If it yields null, an empty list is returned.
            // Otherwise the view models match the models one to one, in the same order.
            var lst = dal.PageList(vm, ref total);
            List<BridaLin.ViewModel.OpenListTemplateVM> localList = new List<BridaLin.ViewModel.OpenListTemplateVM>();
            if (lst != null)
            {
                foreach (BridaLin.Model.OpenListTemplateModel model in lst)
                {
                    localList.Add(model.ToModel<BridaLin.Model.OpenListTemplateModel, BridaLin.ViewModel.OpenListTemplateVM>());
                }
            }
            return localList;
        }
        /// <summary>
        /// The DAL's sequence is returned as is, so a null from the DAL reaches the caller.
        /// </summary>
        public IEnumerable<OpenListTemplateVM> PageList(OpenListTemplateVM vm)
        {
            return dal.PageList(vm);
        }

        /// <summary>
        /// Unlike Insert, the list is not converted with ToModel; the view models go to the DAL as
        /// they are, and its single result covers the whole batch.
        /// </summary>
        public bool MultiInsert(List<OpenListTemplateVM> lstForInsert)
        {
            return dal.MultiInsert(lstForInsert);
        }
    }
}
